/*
 * Holds mail recipient data in which the employee name and email may arrive encrypted in cName and
 * cEmail. Reading EmployeeName or EmployeeEmail decrypts the matching field through a Cryptography
 * instance that is created on first use, and keeps the plain text in a backing field.
 * GuardianMailUser is a plain holder of client and user identifiers with a name and email.
 */
using System;
using System.Runtime.Serialization;
using ObdeTro.Core.Security;
using ObdeTro.Core.Entity.Base;

namespace ObdeTro.Core.Entity
{
    public class GuardianMail
    {
        private string employeeName = string.Empty;

        private string employeeEmail = string.Empty;

        private Cryptography crypt;

        public string HostName { get; set; }
        public string GroupName { get; set; }
        public string cName { get; set; }

        public string cEmail { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string EmployeeName
        {
            // When cName is non-empty, every read decrypts it again and overwrites employeeName,
            // so a value given to the setter is returned only while cName is null or empty.
            get
            {
                if (!String.IsNullOrEmpty(cName))
                {
                    employeeName = Crypt.ContentDecrypt(cName);
                }
                return employeeName;
            }
            set { employeeName = value; }
        }

        [DataMember(EmitDefaultValue = false)]
        public string EmployeeEmail
        {
            get
            {
                if (!String.IsNullOrEmpty(cEmail))
                {
                    employeeEmail = Crypt.ContentDecrypt(cEmail);
                }
                return employeeEmail;
            }
            set { employeeEmail = value; }
        }

        public string LastDate { get; set; }

        /// <summary>
        /// The instance is built on the first read and then reused by both getters.
        /// </summary>
        protected Cryptography Crypt
        {
            get
            {
                if (crypt == null)
                {
                    crypt = new Cryptography();
                }
                return crypt;
            }
        }
    }

    public class GuardianMailUser
    {
        public int ClientID { get; set; }
        public string FantasyName { get; set; }
        public int UserID { get; set; }
        public string Name { get; set; }
        public string Email { get; set; }
    }
}
