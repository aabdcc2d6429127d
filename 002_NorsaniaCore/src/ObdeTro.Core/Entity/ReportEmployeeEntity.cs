/*
 * Holds per-employee status for a report: whether the machine is locked, whether a service is
 * present, the version, and the dates of the current journey.
 */
using System;
using System.Runtime.Serialization;
using ObdeTro.Core.Entity.Base;

namespace ObdeTro.Core.Entity
{
    [Serializable]
    [DataContract]
    public class ReportEmployeeEntity : BaseEntity
    {
        [DataMember(EmitDefaultValue = false)]
        public int ActivityEmployeeID { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public bool LockedMachine { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public bool HasService { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string Version { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public bool JornadaAtiva { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public bool MaquinaBloqueada { get; set; }

        /// <summary>
        /// An unset journey date stays DateTime.MinValue and is omitted when serialized, because
        /// EmitDefaultValue is false.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public DateTime CurrJourneyDate { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public DateTime CurrJourneyDateEnd { get; set; }
    }
}
