/*
 * Records one reboot of a user's machine, identified by the user, the machine name and the
 * collector record, with its creation and reboot dates.
 */
using System;
using System.Runtime.Serialization;
using ObdeTro.Core.Entity.Base;

namespace ObdeTro.Core.Entity
{
    [Serializable]
    [DataContract]
    public class RebootCollectorEntity : BaseEntity
    {
        /// <summary>
        /// A zero id or a DateTime.MinValue date is left out of the serialized output.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public int UserID { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public string MachineName { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public DateTime CreatedDate { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public DateTime RebootDate { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public int RebootCollectorID { get; set; }
    }
}
