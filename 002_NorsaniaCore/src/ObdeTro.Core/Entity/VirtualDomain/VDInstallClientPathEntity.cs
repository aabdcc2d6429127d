/*
 * Holds a path registered for a client, with a status and creation audit fields. The constructor
 * sets Path to an empty string and creates an empty Columns object. Copy is shallow, so a copy
 * shares that Columns instance.
 */
using System;
using System.Runtime.Serialization;

using ObdeTro.Core.Entity.Base;
using ObdeTro.Core.Security;

namespace ObdeTro.Core.Entity.VirtualDomain
{
    [Serializable, DataContract]
    public class VDInstallClientPathEntity : BaseEntity
    {
        [DataMember(EmitDefaultValue = false)]
        public int VDInstallClientPathID { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int ClientID { get; set; }
                
        [DataMember(EmitDefaultValue = false)]
        public string Path { get; set; }
                
        [DataMember(EmitDefaultValue = false)]
        public int StatusID { get; set; }
              
        [DataMember(EmitDefaultValue = false)]
        public DateTime CreatedDate { get; set; }
                
        [DataMember(EmitDefaultValue = false)]
        public int CreatedUserID { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public Columns ExtendedColumn { get; set; }

        /// <summary>
        /// Class constructor
        /// </summary>
        public VDInstallClientPathEntity()
        {
            Path = string.Empty;
            ExtendedColumn = new Columns();
        }

        /// <summary>
        /// Creates a copy of the current class.
        /// </summary>
        /// <returns>Returns a copy of the current class.</returns>
        public VDInstallClientPathEntity Copy()
        {
            return (VDInstallClientPathEntity)this.MemberwiseClone();
        }

        /// <summary>
        /// Columns has no members, so ExtendedColumn serializes as an empty element. It still gives
        /// this entity the same ExtendedColumn shape as the other VirtualDomain entities.
        /// </summary>
        [Serializable, DataContract]
        public class Columns
        {

        }        
    }
}
