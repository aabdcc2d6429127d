/*
 * Holds a status row (its ID, name, domain and an active flag) as a DataContract type. Members
 * with default values, such as a zero ID or a false flag, are left out of serialized output.
 */
using System;
using System.Runtime.Serialization;

using ObdeTro.Core.Entity.Base;

namespace ObdeTro.Core.Entity
{
    /// <summary>
    /// Summary description for StatusEntity
    /// </summary>
    [Serializable, DataContract]
    public class StatusEntity : BaseEntity
    {
        [DataMember(EmitDefaultValue = false)]
        public int StatusID { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string Name { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string Domain { get; set; }
        
        [DataMember(EmitDefaultValue = false)]
        public bool Actived { get; set; }

        public StatusEntity()
        {
        }
    }
}
