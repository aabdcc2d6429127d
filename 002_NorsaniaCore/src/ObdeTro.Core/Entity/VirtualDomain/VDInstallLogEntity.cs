/*
 * Records one outcome of an install: which install and employee, the machine name, an info text
 * and a success flag, with a creation time. The constructor sets both strings to empty and creates
 * an empty Columns object. Copy is shallow, so a copy shares that Columns instance.
 */
using System;
using System.Runtime.Serialization;

using ObdeTro.Core.Entity.Base;
using ObdeTro.Core.Entity.VirtualDomain;

namespace ObdeTro.Core.Entity.VirtualDomain
{
    [Serializable, DataContract]
    public class VDInstallLogEntity : BaseEntity
    {
        [DataMember(EmitDefaultValue = false)]
        public int VDInstallLogID { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int VDInstallID { get; set; }
                
        [DataMember(EmitDefaultValue = false)]
        public int ActivityEmployeeID { get; set; }
                
        /// <summary>
        /// With no Name on DataMember, the property name as spelled here is the serialized member
        /// name, so renaming it changes the contract.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string MachihneName { get; set; }
                
        [DataMember(EmitDefaultValue = false)]
        public DateTime CreatedDate { get; set; }
                
        [DataMember(EmitDefaultValue = false)]
        public string Info { get; set; }
                
        /// <summary>
        /// False is a default value, so with EmitDefaultValue = false a failed result is left out
        /// of output and reads back as false anyway.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public bool Sucess { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public Columns ExtendedColumn { get; set; }

        /// <summary>
        /// Class constructor
        /// </summary>
        public VDInstallLogEntity()
        {
            MachihneName = string.Empty;
            Info = string.Empty;
            ExtendedColumn = new Columns();
        }

        /// <summary>
        /// Creates a copy of the current class.
        /// </summary>
        /// <returns>Returns a copy of the current class.</returns>
        public VDInstallLogEntity Copy()
        {
            return (VDInstallLogEntity)this.MemberwiseClone();
        }

        /// <summary>
        /// Columns has no members, so ExtendedColumn serializes as an empty element.
        /// </summary>
        [Serializable, DataContract]
        public class Columns 
        {

        }    
    }
}
