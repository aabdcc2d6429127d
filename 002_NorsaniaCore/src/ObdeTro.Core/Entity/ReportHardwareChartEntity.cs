/*
 * Holds one hardware sample for an employee ID, for a chart: a timestamp with a separate hour
 * string, CPU, memory, disk and network usage percentages, free disk space and system uptime. It
 * carries data only and has no logic.
 */
using ObdeTro.Core.Entity.Base;
using System;

namespace ObdeTro.Core.Entity
{
    /// <summary>
    ///     Implementação da Entidade ReportHardwareChart
    /// </summary>
    [Serializable]
    [System.Runtime.Serialization.DataContract]
    public class ReportHardwareChartEntity : BaseEncryptReportEntity
    {
        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        public int ActivityEmployeeID { get; set; }

        /// <summary>
        /// DateHour and Hour are both stored, and Hour is not derived from DateHour here, so
        /// whoever fills this object must set them consistently.
        /// </summary>
        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        public DateTime DateHour { get; set; }

        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        public string Hour { get; set; }

        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        public decimal CPUUsedPerc { get; set; }

        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        public decimal MemoryUsedPerc { get; set; }

        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        public decimal DiskUsedPerc { get; set; }

        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        public decimal DiskFreeSpace { get; set; }

        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        public decimal NetworkUsedPerc { get; set; }

        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        public decimal SystemUpTime { get; set; }
    }
}
