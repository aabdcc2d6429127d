/*
 * Describes a project with its activities and, under each activity, the employees assigned to it,
 * all as DataContract types that leave default values out of serialized output. Every constructor
 * starts its child list empty, and the comma-joined ActivityList and EmployeeList views also
 * handle a null list, so they return an empty string rather than throwing. Copy is shallow, so a
 * copy shares its activity list with the original. Employee names pass through a Cryptography
 * helper that each employee object creates on first use: reading EncryptName encrypts the plain
 * name, and setting it decrypts back into ActivityEmployeeName.
 */
using ObdeTro.Core.Entity.Base;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace ObdeTro.Core.Entity
{
    [Serializable, DataContract]
    public class ProjectEntity : BaseEntity
    {
        /// <summary>
        /// EmitDefaultValue = false leaves out zero ints, null strings, false bools and
        /// DateTime.MinValue, so a new project with ProjectID 0 serializes without that member.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public int ProjectID { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int ClientID { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int ClientGroupID { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string Name { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int StatusID { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public DateTime CreatedDate { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public DateTime UpdatedDate { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string ClientGroupName { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int UserID { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public List<ProjectActivityEntity> ProjectActivityList { get; set; }

        /// <summary>
        /// Get a string list of Activities.
        /// </summary>
        public string ActivityList
        {
            get
            {
                // A null list and an empty list both give an empty string. A list can be null
                // after deserialization or when a caller assigns null.
                if (ProjectActivityList == null || ProjectActivityList.Count == 0)
                {
                    return string.Empty;
                }

                // Joins with a bare comma and no space: activities named A and B give "A,B".
                // String.Join treats a null name as empty, so A and null give "A,".
                return String.Join(",", ProjectActivityList.Select(x => x.Name));
            }
        }

        /// <summary>
        /// Class constructor.
        /// </summary>
        public ProjectEntity()
        {
            // DataContractSerializer builds objects without running constructors, so this empty
            // list is not guaranteed after deserialization; the null check in ActivityList covers
            // that case.
            ProjectActivityList = new List<ProjectActivityEntity>();            
        }

        /// <summary>
        /// Make a shadow copy of current class.
        /// </summary>
        /// <returns></returns>
        public ProjectEntity Copy()
        {
            // MemberwiseClone copies only the field values, so the copy and the original point to
            // the same ProjectActivityList, and adding an activity through one shows in both.
            return (ProjectEntity)this.MemberwiseClone();
        }

        #region ProjectActivity Class

        /// <summary>
        /// Class ProjectActivity.
        /// </summary>
        [Serializable, DataContract]
        public class ProjectActivityEntity : BaseEntity
        {
            [DataMember(EmitDefaultValue = false)]
            public int ProjectActivityID { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public int ProjectID { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public string Name { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public int StatusID { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public DateTime CreatedDate { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public DateTime UpdatedDate { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public bool Exclude { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public List<ProjectActivityEmployeeEntity> ProjectActivityEmployeeList { get; set; }

            /// <summary>
            /// Return a string list of employees separated by comma.
            /// </summary>
            public string EmployeeList
            {
                get
                {
                    // Same null-or-empty rule as ActivityList: either case returns an empty
                    // string.
                    if (ProjectActivityEmployeeList == null || ProjectActivityEmployeeList.Count == 0)
                    {
                        return string.Empty;
                    }

                    // Joins each employee's plain ActivityEmployeeName, not EncryptName. Employees
                    // with names X and Y give "X,Y".
                    return String.Join(",", ProjectActivityEmployeeList.Select(x => x.ActivityEmployeeName));
                }
            }

            /// <summary>
            /// Class constructor.
            /// </summary>
            public ProjectActivityEntity()
            {
                ProjectActivityEmployeeList = new List<ProjectActivityEmployeeEntity>();
            }
        }

        #endregion

        #region ProjectActivityEmployee Class

        /// <summary>
        /// Class ProjectActivityEmployee.
        /// </summary>
        [Serializable, DataContract]
        public class ProjectActivityEmployeeEntity : BaseEntity
        {
            /// <summary>
            /// Created only on first use through the Crypt property and then reused for this
            /// object. It is not a data member, so it is never serialized.
            /// </summary>
            private Security.Cryptography crypt;
            /// <summary>
            /// Caches the last encrypted or assigned value. It is returned unchanged when
            /// ActivityEmployeeName is empty.
            /// </summary>
            private string encryptName = String.Empty;
    
            [DataMember(EmitDefaultValue = false)]
            public int ProjectActivityEmployeeID { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public int ProjectActivityID { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public int ActivityEmployeeID { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public int StatusID { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public DateTime CreatedDate { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public DateTime UpdatedDate { get; set; }
            
            [DataMember(EmitDefaultValue = false)]
            public string ExtendActivityName { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public int ExtendProjectID { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public bool Exclude { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public string ActivityEmployeeName { get; set; }

            /// <summary>
            /// Serialization reads this getter, so the output carries an encrypted copy of the
            /// name. Deserialization calls the setter, which fills ActivityEmployeeName from it.
            /// </summary>
            [DataMember(EmitDefaultValue = false)]
            public string EncryptName
            {
                get
                {
                    // Encrypts again on every read while a name is present, so a changed
                    // ActivityEmployeeName shows up on the next read. With no name, the value from
                    // the last set or read is returned.
                    if (!String.IsNullOrEmpty(ActivityEmployeeName))
                    {
                        encryptName = Crypt.ContentEncrypt(ActivityEmployeeName);
                    }

                    return encryptName;
                }
                set
                {
                    // Decrypts before either field is assigned, so if ContentDecrypt throws, both
                    // ActivityEmployeeName and encryptName keep their old values.
                    ActivityEmployeeName = Crypt.ContentDecrypt(value);
                    encryptName = value;
                }
            }

            /// <summary>
            /// Lazy getter used by both EncryptName accessors. After constructor-less
            /// deserialization crypt starts null, and this getter creates the helper when the
            /// setter first needs it.
            /// </summary>
            protected Security.Cryptography Crypt
            {
                get
                {
                    if (crypt == null)
                    {
                        crypt = new Security.Cryptography();
                    }

                    return crypt;
                }
            }         
        }

        #endregion
    }
}
