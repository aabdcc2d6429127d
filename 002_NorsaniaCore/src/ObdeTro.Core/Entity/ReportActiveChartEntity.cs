/*
 * Holds one day's row for an activity chart: the WorkDay, the QtEmployee count, and decimal
 * ActiveTime, InactiveTime and TotalTime; TotalTime is stored as given and is not derived here
 * from the other two.
 */
using System;
using System.Runtime.Serialization;
using ObdeTro.Core.Entity.Base;

namespace ObdeTro.Core.Entity
{
    [Serializable]
    [DataContract]
    public class ReportActiveChartEntity : BaseEntity
    {
        [DataMember(EmitDefaultValue = false)]
        public DateTime WorkDay { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public Int32 QtEmployee { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public decimal ActiveTime { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public decimal InactiveTime { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public decimal TotalTime { get; set; }
    }
}
