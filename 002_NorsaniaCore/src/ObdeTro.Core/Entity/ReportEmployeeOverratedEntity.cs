/*
 * Describes one finding for an employee: two host names, each with its own start and end time,
 * plus a count of minutes. The second host and interval are flattened into HostName2, StartDate2
 * and EndDate2 rather than nested. Nothing here computes MinutesOverrated from the dates.
 */
using ObdeTro.Core.Entity.Base;
using System;

namespace ObdeTro.Core.Entity
{
    /// <summary>
    ///     Implementação da Entidade ReportEmployeeOverrated
    /// </summary>
    [Serializable]
    [System.Runtime.Serialization.DataContract]
    public class ReportEmployeeOverratedEntity : BaseEncryptReportEntity
    {
        #region Public Properties

        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        public int ActivityEmployeeID { get; set; }

        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        public string GroupName { get; set; }

        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        public string HostName { get; set; }

        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        public DateTime StartDate { get; set; }

        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        public DateTime EndDate { get; set; }

        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        public string HostName2 { get; set; }

        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        public DateTime StartDate2 { get; set; }

        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        public DateTime EndDate2 { get; set; }

        /// <summary>
        /// MinutesOverrated is stored as whole minutes in an int, so fractions cannot be held, and
        /// a zero count is omitted when serialized.
        /// </summary>
        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        public int MinutesOverrated { get; set; }

        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        public string GenericProperties { get; set; }
        
        #endregion
    }
}
