/*
 * Describes one employee's work day for a first/last-activity report: first and last active
 * entries as strings, total and active hours, percentages, expected journey start and end, and
 * flags for weekend, flexible schedule and changed day. WorkDayString is the only derived member
 * and formats WorkDay for display.
 */
using ObdeTro.Core.Entity.Base;
using System;

namespace ObdeTro.Core.Entity
{
    /// <summary>
    ///     Implementação da Entidade ReportFirstLastActiveHours
    /// </summary>
    [Serializable]
    [System.Runtime.Serialization.DataContract]
    public class ReportFirstLastActiveHoursEntity : BaseEncryptReportEntity
    {
        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        public int ActivityEmployeeID { get; set; }

        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        public DateTime WorkDay { get; set; }

        /// <summary>
        /// WorkDayString is computed from WorkDay with the fixed pattern dd/MM/yyyy and is not a
        /// DataMember. The slash follows the current culture's date separator, and a default
        /// WorkDay gives 01/01/0001.
        /// </summary>
        public string WorkDayString
        {
            get
            {
                return WorkDay.ToString("dd/MM/yyyy");
            }
        }

        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        public string FirstActiveEntry { get; set; }

        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        public string LastActiveEntry { get; set; }

        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        public decimal TotalHours { get; set; }

        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        public decimal TotalActiveHours { get; set; }

        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        public decimal PercentActive { get; set; }

        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        public decimal PercentWorkHour { get; set; }

        /// <summary>
        /// Every bool flag here defaults to false and is omitted from output when false, so a
        /// reader treats a missing flag and false alike.
        /// </summary>
        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        public bool IsWeekend { get; set; }

        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        public decimal AvgVariationStartEndHour { get; set; }

        /// <summary>
        /// Journey times and the first and last entries are strings while WorkDay is a DateTime, so
        /// comparing journey times with entries needs parsing by the caller.
        /// </summary>
        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        public string JourneyStartTime { get; set; }

        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        public string JourneyEndTime { get; set; }

        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        public decimal WorkDayHours { get; set; }

        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        public bool FlexibleSchedule { get; set; }

        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        public bool IsChangeDay { get; set; }
    }
}
