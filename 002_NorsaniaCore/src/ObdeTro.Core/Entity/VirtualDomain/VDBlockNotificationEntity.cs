/*
 * Holds one notification record: its creation time, the employee, machine and process involved,
 * and client and group details in a nested Columns object. The constructor sets MachineName and
 * ProcessName to empty strings and creates Columns, and Copy is shallow, so a copy shares that
 * Columns instance. Columns normalizes its two ID-list strings on read, the same way the block
 * entity's Columns does.
 */
using System;
using System.Runtime.Serialization;

using ObdeTro.Core.Entity.Base;

namespace ObdeTro.Core.Entity.VirtualDomain
{
    [Serializable, DataContract]
    public class VDBlockNotificationEntity : BaseEntity
    {
        [DataMember(EmitDefaultValue = false)]
        public DateTime CreatedDate { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int ActivityEmployeeID { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string MachineName { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string ProcessName { get; set; }

        /// <summary>
        /// Its type is this class's own nested Columns, which holds ClientID; that differs from the
        /// block entity's Columns, which has StatusName instead.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Columns ExtendedColumn { get; set; }

        /// <summary>
        /// Class constructor
        /// </summary>
        public VDBlockNotificationEntity()
        {
            MachineName = string.Empty;
            ProcessName = string.Empty;
            ExtendedColumn = new Columns();
        }

        /// <summary>
        /// Creates a copy of the current class.
        /// </summary>
        /// <returns>Returns a copy of the current class.</returns>
        public VDBlockNotificationEntity Copy()
        {
            // MemberwiseClone shares ExtendedColumn between the copy and the original, so changes
            // to the list strings through one are seen by the other.
            return (VDBlockNotificationEntity)this.MemberwiseClone();
        }

        [Serializable, DataContract]
        public class Columns
        {
            [DataMember(EmitDefaultValue = false)]
            public int ClientID { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public string ClientGroupName { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public string GenericProperties { get; set; }
                        
            [DataMember(EmitDefaultValue = false)]
            public bool SearchSubgroups { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public string ClientGroupIDList 
            { 
                get 
                {
                    // Null, empty or "0" reads back as "". The getter stores that result in the
                    // field, so the next read skips the conversion.
                    if (string.IsNullOrEmpty(_ClientGroupIDList) || _ClientGroupIDList == "0")
                    {
                        _ClientGroupIDList = string.Empty;
                    }

                    return _ClientGroupIDList;
                } 
                set 
                {
                    _ClientGroupIDList = value;
                } 
            }

            /// <summary>
            /// No DataMember attribute here, so this list is not part of the serialized contract,
            /// while ClientGroupIDList is.
            /// </summary>
            public string ActivityEmployeeIDList 
            { 
                get 
                {
                    // Only the literal "null" and null/empty values are cleared; for example,
                    // "7,9" is returned as given.
                    if (string.IsNullOrEmpty(_ActivityEmployeeIDList) || _ActivityEmployeeIDList == "null")
                    {
                        _ActivityEmployeeIDList = string.Empty;
                    }

                    return _ActivityEmployeeIDList;
                } 
                set 
                {
                    _ActivityEmployeeIDList = value;
                } 
            }

            private string _ClientGroupIDList = string.Empty;
            private string _ActivityEmployeeIDList = string.Empty;
        }       
    }
}
