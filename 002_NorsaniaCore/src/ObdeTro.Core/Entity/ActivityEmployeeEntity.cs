/*
 * Holds one monitored employee record: identity and status fields, a nested Columns object of
 * joined values, and encrypted twins of Name, Email and Login. Name, Email and Login carry no
 * DataMember, so data-contract and Json.NET serialization move them only through the Encrypt*
 * properties. Each Encrypt* getter encrypts lazily into a cached field, and each setter decrypts
 * back into the plain property. UpdateCrypt must run after a plain value changes, because the
 * getters only fill an empty cache. Save and Load persist the entity under a local aee folder, and
 * Copy clones it through a JSON round trip.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.IO;
using ObdeTro.Core.Utils;
using Newtonsoft.Json;
using ObdeTro.Core.Entity.Base;
using ObdeTro.Core.Security;
using ObdeTro.Core.Log;


namespace ObdeTro.Core.Entity
{
    [Serializable]
    [DataContract()]
    public class ActivityEmployeeEntity : BaseEntity
    {
        /// <summary>
        /// Created on first use by the Crypt property, so an entity that never touches the
        /// instance-encrypted values creates none.
        /// </summary>
        private Cryptography crypt;
        /// <summary>
        /// Cache for EncryptEmail, starting null; the getter treats null and empty alike as not yet
        /// computed.
        /// </summary>
        private string encryptEmail;

        [DataMember(EmitDefaultValue = false)]
        public int ActivityEmployeeID { get; set; }


        /// <summary>
        /// Name and Email have no DataMember, so contract serialization carries them only in their
        /// Encrypt* twins, and those setters rebuild them.
        /// </summary>
        [System.ComponentModel.DefaultValue("")]
        public string Name { get; set; }

        [System.ComponentModel.DefaultValue("")]
        public string Email { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [System.ComponentModel.DefaultValue("")]
        public string Login { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int StatusID { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public DateTime CreatedDate { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public DateTime UpdateDate { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public DateTime? LastRegisterDate { get; set; }


        /// <summary>
        /// Compares LastRegisterDate with local DateTime.Now. With no date it returns "Sem Registro
        /// de Coleta"; a date later than Now minus 7 days returns "Coletando"; anything older
        /// returns "Verificar Instalação". For example, a register 3 days ago reads as "Coletando",
        /// while one 8 days ago does not. This property is never serialized.
        /// </summary>
        public string LastRegisterDateStatus { get {
                if (!LastRegisterDate.HasValue ) return "Sem Registro de Coleta";
                if (LastRegisterDate.Value > DateTime.Now.AddDays(-7)) return "Coletando";

                return "Verificar Instalação";
            }
        }

        [DataMember(EmitDefaultValue = false)]
        public string DomainID { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public string DomainUserID { get; set; }  


        /// <summary>
        /// The constructor creates an empty instance, but the setter accepts null, which is why
        /// every passthrough below checks it.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Columns ExtendedColumn { get; set; }

        /// <summary>
        /// Lazily creates one Cryptography per entity and reuses it for every instance-method
        /// encrypt and decrypt call in this class.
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

        /// <summary>
        /// The getter encrypts Name only when the cache is empty and Name is not, then keeps
        /// returning that cache even if Name later changes; UpdateCrypt refreshes it. The setter
        /// decrypts the given text into Name and caches the text itself, which is how
        /// deserialization restores Name.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string EncryptName {
            get
            {
                if (String.IsNullOrEmpty(encryptName) && !String.IsNullOrEmpty(Name))
                {
                    encryptName = Crypt.ContentEncrypt(Name);   
                }
                
                return encryptName;
            }
            set
            {
                this.Name = Crypt.ContentDecrypt(value);
                this.encryptName = value;
            }
        }


        [DataMember(EmitDefaultValue = false)]
        public string EncryptEmail
        {
            get
            {
                if (String.IsNullOrEmpty(encryptEmail) && !String.IsNullOrEmpty(Email))
                {
                    encryptEmail = Crypt.ContentEncrypt(Email);   
                }
                
                return encryptEmail;
            }
            set
            {
                this.Email = Crypt.ContentDecrypt(value);
                this.encryptEmail = value;
            }
        }


        [DataMember(EmitDefaultValue = false)]
        public string EncryptLogin {
            get
            {
                if (String.IsNullOrEmpty(encryptLogin) && !String.IsNullOrEmpty(Login))
                {
                    encryptLogin = Crypt.ContentEncrypt(Login.ToUpper());   
                }
                
                return encryptLogin;
            }
            set
            {
                this.Login = Crypt.ContentDecrypt(value);
                this.encryptLogin = value;
            }
        }
       
        
        
        /// <summary>
        /// Uses the static Core methods of Cryptography instead of the Crypt instance. The setter
        /// always caches the value but fills Name only while Name is still empty, so a Name already
        /// set directly or by EncryptName is kept.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string EncryptNameCore {
            get
            {
                if (String.IsNullOrEmpty(encryptNameCore) && !String.IsNullOrEmpty(Name))
                {
                    encryptNameCore = Cryptography.ContentEncryptCore(Name);   
                }
                
                return encryptNameCore;
            }
            set
            {
                encryptNameCore = value;
                if (String.IsNullOrEmpty(Name))
                {
                    Name = Cryptography.ContentDecryptCore(value);
                }
            }
        }

        /// <summary>
        /// Same rule as EncryptNameCore, applied to Email with the static Core methods.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string EncryptEmailCore
        {
            get
            {
                if (String.IsNullOrEmpty(encryptEmailCore) && !String.IsNullOrEmpty(Email))
                {
                    encryptEmailCore = Cryptography.ContentEncryptCore(Email);   
                }
                
                return encryptEmailCore;
            }
            set
            {
                encryptEmailCore = value;
                if (String.IsNullOrEmpty(Email))
                {
                    Email = Cryptography.ContentDecryptCore(value);
                }
            }
        }

        [DataMember(EmitDefaultValue = false)]
        public string TokenID { get; set; }

        /// <summary>
        /// Splits Login at its first backslash: "DOM\USER1" gives "DOM" here and "USER1" from
        /// UserName. A login with no backslash, or with one at index 0, yields an empty string from
        /// both.
        /// </summary>
        public string DomainName
        {
            get
            {
                if (String.IsNullOrEmpty(Login))
                    return String.Empty;
                int ind = Login.IndexOf("\\");
                if (ind > 0)
                    return Login.Substring(0, ind);
                return String.Empty;

            }
        }
        public string UserName
        {
            get
            {
                if (String.IsNullOrEmpty(Login))
                    return String.Empty;


                int ind = Login.IndexOf("\\");
                if (ind > 0)
                    return Login.Substring(ind + 1);
                return String.Empty;
            }
        }

        /// <summary>
        /// The getter maps 1 to the active label, 2 to inactive, both 3 and 10 to new, and anything
        /// else to unknown. The setter compares the fixed strings "Ativo", "Inativo" and "Novo"
        /// instead, and "Novo" stores 10. So StatusID 3, read and written back through this
        /// property, ends as 10, and any other text stores 0.
        /// </summary>
        public string StatusName
        {
            get
            {
                switch (StatusID)
                {
                    case 1:
                        return CoreResource.lblAtivo;
                    case 2:
                        return CoreResource.lblInativo;
                    case 3:
                        return CoreResource.lblNovo;
                    case 10:
                        return CoreResource.lblNovo;
                    default:
                        return CoreResource.lblDesconhecido;
                }
            }
            set
            {
                switch (value)
                {
                    case "Ativo":
                        StatusID = 1;
                        break;
                    case "Inativo":
                        StatusID = 2;
                        break;
                    case "Novo":
                        StatusID = 10;
                        break;
                    default:
                        StatusID = 0;
                        break;
                }
            }
        }

        /// <summary>
        /// This passthrough and the ones that follow read from ExtendedColumn, returning 0 or an
        /// empty string when it is null.
        /// </summary>
        public int ClientGroupID
        {
            get
            {
                if (ExtendedColumn != null)
                    return ExtendedColumn.ClientGroupID;

                return 0;
            }
        }
        /// <summary>
        /// Returns the Columns getter result, which may itself build the list from ClientGroupID.
        /// </summary>
        public string ClientGroupIDList
        {
            get
            {
                if (ExtendedColumn != null)
                    return ExtendedColumn.ClientGroupIDList;

                return "";
            }
        }
        public int ClientID
        {
            get
            {
                if (ExtendedColumn != null)
                    return ExtendedColumn.ClientID;

                return 0;
            }
        }
        public int UserID
        {
            get
            {
                if (ExtendedColumn != null)
                    return ExtendedColumn.UserID;

                return 0;
            }
        }

        public bool OffLine { get; set; }

        /// <summary>
        /// True when StatusID is anything but 1. Otherwise it is true only if ExtendedColumn has
        /// ClientEmployeeStatusID or ClientStatusID above 1. Example: StatusID 1 with
        /// ClientStatusID 2 gives true, and StatusID 1 with ExtendedColumn null gives false.
        /// </summary>
        public bool IsMonitorInative
        {
            get
            {
                if (this.StatusID != 1)
                    return true;

                if (ExtendedColumn == null)
                    return false;

                if (ExtendedColumn.ClientEmployeeStatusID > 1)
                    return true;

                if (ExtendedColumn.ClientStatusID > 1)
                    return true;

                return false;
            }
        }
        public string MachineName
        {
            get
            {
                if (ExtendedColumn != null)
                    return ExtendedColumn.MachineName;

                return "";
            }
        }
        public int EmployeeAgreementID
        {
            get
            {
                if (ExtendedColumn != null)
                    return ExtendedColumn.EmployeeAgreementID;

                return 0;
            }
        }
        
        /// <summary>
        /// An empty string marks a cache as not yet computed; the Encrypt* getters test for null or
        /// empty before encrypting.
        /// </summary>
        private string encryptName = String.Empty;
        private string encryptLogin = String.Empty;
        private string encryptNameCore = String.Empty;
        private string encryptEmailCore = String.Empty;

        /// <summary>
        /// Gives each new entity a non-null ExtendedColumn, so the passthroughs return its zero
        /// values instead of the null fallbacks.
        /// </summary>
        public ActivityEmployeeEntity()
        {
            if (ExtendedColumn == null)
                ExtendedColumn = new Columns();
        }

        /// <summary>
        /// Recomputes every cache whose plain value is set, and upper-cases Login in place first so
        /// the stored login and its cipher agree. It is needed after Name, Email or Login change,
        /// because the getters never replace a non-empty cache. A null or empty plain value leaves
        /// its cache as it was.
        /// </summary>
        public void UpdateCrypt()
        {
            if(!string.IsNullOrEmpty(Login))
            {
                Login = Login.ToUpper();
                encryptLogin = Crypt.ContentEncrypt(Login);   
            }
            if (!string.IsNullOrEmpty(Name))
            {
                encryptName = Crypt.ContentEncrypt(Name);  
                encryptNameCore = Cryptography.ContentEncryptCore(Name);
            }
            if (!string.IsNullOrEmpty(Email))
            {
                encryptEmail = Crypt.ContentEncrypt(Email);
                encryptEmailCore = Cryptography.ContentEncryptCore(Email);
            }
        }
        
        /// <summary>
        /// Clones through Json.NET, which honors the DataContract opt-in, so only DataMember
        /// members travel. Plain Name, Email and Login are rebuilt by the Encrypt* setters, Login
        /// comes back upper-cased, and non-contract members such as OffLine reset to their
        /// defaults.
        /// </summary>
        public ActivityEmployeeEntity Copy()
        {
            return JsonConvert.DeserializeObject<ActivityEmployeeEntity>(JsonConvert.SerializeObject(this));
        }

        /// <summary>
        /// Serializes the entity and writes the text to aee/emp.xml, creating the aee folder first
        /// so the write has a target. An empty serialization result writes nothing.
        /// </summary>
        public void Save()
        {
                      
            string xml =  SerializeController.SerializeObject(this);

            if (String.IsNullOrEmpty(xml))
                return;

            DiretoryController.Create("aee");

            FileController.Create("aee/emp.xml", xml);
        }

        /// <summary>
        /// Returns the entity deserialized from aee/emp.xml.pt. The caller's retVal comes back
        /// unchanged when that file is absent or reading throws; the exception is logged, not
        /// rethrown.
        /// </summary>
        public static ActivityEmployeeEntity Load(ActivityEmployeeEntity retVal)
        {
            try
            {
                FileInfo fi = new FileInfo("aee/emp.xml.pt");

                if (!fi.Exists)
                    return retVal;

                retVal = SerializeController.DeSerializeObject<ActivityEmployeeEntity>(fi);
            }
            catch (Exception e)
            {
                LogController.Write(e);
            }

            return retVal;
        }

        /// <summary>
        /// The XmlType attribute gives this nested class the XML type name ActivityEmployeeColumns
        /// instead of Columns.
        /// </summary>
        [Serializable()]
        [DataContract()]
        [System.Xml.Serialization.XmlType("ActivityEmployeeColumns")]
        public class Columns
        {
            [DataMember(EmitDefaultValue = false)]
            public int ClientID { get; set; }
            [DataMember(EmitDefaultValue = false)]
            public int UserID { get; set; }
            [DataMember(EmitDefaultValue = false)]
            public int ProjectID { get; set; }
            [DataMember(EmitDefaultValue = false)]
            public int ProjectActivityID { get; set; }
            [DataMember(EmitDefaultValue = false)]
            public bool HasActivityEntry { get; set; }
            [DataMember(EmitDefaultValue = false)]
            public int ClientGroupID { get; set; }
            /// <summary>
            /// The getter normalizes and caches the backing field. Empty with ClientGroupID 7
            /// becomes "7"; empty with ClientGroupID 0, or exactly "0", becomes empty; any other
            /// stored text is returned as is.
            /// </summary>
            [DataMember(EmitDefaultValue = false)]
            public String ClientGroupIDList
            {
                get {

                    if(String.IsNullOrEmpty(_ClientGroupIDList) && ClientGroupID > 0)
                    {
                        _ClientGroupIDList = ClientGroupID.ToString();
                    }else if(String.IsNullOrEmpty(_ClientGroupIDList) || _ClientGroupIDList == "0")
                    {
                        _ClientGroupIDList = String.Empty;
                    }
                    
                    return _ClientGroupIDList;
                }
                set { _ClientGroupIDList = value; }
            }
            [DataMember(EmitDefaultValue = false)]
            public string ClientGroupName { get; set; }
            [DataMember(EmitDefaultValue = false)]
            public int ClientEmployeeStatusID { get; set; }
            [DataMember(EmitDefaultValue = false)]
            public int ClientStatusID { get; set; }
             [DataMember(EmitDefaultValue = false)]
            public List<ActivityEmployeeLanguageEntity> Language { get; set; }
            [DataMember(EmitDefaultValue = false)]
            public JourneyEntity Journey { get; set; }
            [DataMember(EmitDefaultValue = false)]
            public bool SearchInSubGroup { get; set; }
            [DataMember(EmitDefaultValue = false)]
            public bool SearchWithoutJourney {get;set;}
            [DataMember(EmitDefaultValue = false)]
            public List<SurveyEntity> Surveys { get; set; }
            [DataMember(EmitDefaultValue = false)]
            public bool HasAllTimeProjectControl { get; set; }
            
            [DataMember(EmitDefaultValue = false)]
            public string MachineName { get; set; }
            [DataMember(EmitDefaultValue = false)]
            public int EmployeeAgreementID { get; set; }
            
            [DataMember(EmitDefaultValue = false)]
            public string EmployeeAgreementName { get; set; }
            [DataMember(EmitDefaultValue = false)]
            public List<ObdeTro.Core.Entity.VirtualDomain.VDBlockEntity> Block { get; set; }
            
            [DataMember(EmitDefaultValue = false)]
            public bool ChangeJourneyDefault { get; set; }
            
            [DataMember(EmitDefaultValue = false)]
            public string ClientFantasyName { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public int QtnActiveEmployees { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public int QtnLicenses { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public int ActivedEmployeeWithEntry { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public List<ActivityEmployeeDataEntity> ActivityEmployeeDataList { get; set; }

            /// <summary>
            /// System.Version values; EmitDefaultValue false leaves them out of contract output
            /// when they are null.
            /// </summary>
            [DataMember(EmitDefaultValue = false)]
            public Version CoreVersion { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public Version MonitorVersion { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public List<ClientADFieldEntity> ClientADFields { get; set; }
            
            /// <summary>
            /// The DataMember on this private field lets contract serialization carry the stored
            /// list itself, apart from the normalizing property.
            /// </summary>
            [DataMember(EmitDefaultValue = false)]
             private string _ClientGroupIDList = String.Empty;

        }
    }
}
