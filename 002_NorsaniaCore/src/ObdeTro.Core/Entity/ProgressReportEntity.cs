/*
 * Holds one progress-report row keyed by year, month and week, with decimal hour totals and
 * percentages. It has no behaviour, and because EmitDefaultValue is false, a zero in any member is
 * left out of DataContractSerializer output and read back as zero.
 */
using System;
using ObdeTro.Core.Entity.Base;

namespace ObdeTro.Core.Entity
{
    /// <summary>
    ///     Implementação da Entidade ProgressReport
    /// </summary>
    [Serializable]
    [System.Runtime.Serialization.DataContract]
    public class ProgressReportEntity : BaseEntity
    {
        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        public int WorkYear { get; set; }

        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        public int WorkMonth { get; set; }

        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        public int WorkWeek { get; set; }

        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        public decimal ActiveHours { get; set; }

        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        public decimal WorkDayHours { get; set; }

        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        public decimal EntertainmentHours { get; set; }

        /// <summary>
        /// No member is derived from another: AveragePercentWorkHour and EntertainmentPercent are
        /// stored as given, not computed from ActiveHours, WorkDayHours or EntertainmentHours.
        /// </summary>
        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        public decimal AveragePercentWorkHour { get; set; }

        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        public decimal EntertainmentPercent { get; set; }

    }
}
