/*
 * Holds per-WorkDay input counters for a report: QtEmployee alongside KeyCount, MouseCount,
 * MouseDistance and MouseScrollCount, all Int32. Because EmitDefaultValue is false, zero counts
 * are left out of serialized output and read back as zero.
 */
using System;
using System.Runtime.Serialization;
using ObdeTro.Core.Entity.Base;

namespace ObdeTro.Core.Entity
{
    [Serializable]
    [DataContract]
    public class ReportTraceEntity : BaseEntity
    {
        [DataMember(EmitDefaultValue = false)]
        public DateTime WorkDay { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public Int32 QtEmployee { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public Int32 KeyCount { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public Int32 MouseCount { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public Int32 MouseDistance { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public Int32 MouseScrollCount { get; set; }
    }
}
