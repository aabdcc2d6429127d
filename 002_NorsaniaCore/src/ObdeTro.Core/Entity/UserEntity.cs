/*
 * Holds a platform user's account data plus a nested Columns object of related client, login,
 * group and sign-on information, all marked for data contract serialization with default values
 * omitted. Computed properties turn numeric status, anonymization and functionality group codes
 * into localized labels from CoreResource, and SetStatusName does the reverse for status. The
 * constructor creates ExtendedColumn, and IsJourneyAdmin reads and writes through it, so that
 * object must stay non-null. Copy returns a shallow clone, and EncryptPasswd replaces the stored
 * password in place.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using ObdeTro.Core.Entity.Base;
using ObdeTro.Core.Security;

namespace ObdeTro.Core.Entity
{
    [Serializable]
    [DataContract]
    public class UserEntity : BaseEntity
    {
        #region Propriedades

        [DataMember(EmitDefaultValue = false)]
        public int UserID { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string Name { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string Email { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string Passwd { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int StatusID { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public DateTime CreatedDate { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public DateTime UpdatedDate { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string ResetToken { get; set; }

        /// <summary>
        /// Nullable, unlike the other dates, so a missing expiration is null rather than
        /// DateTime.MinValue and is omitted when serialized.
        /// </summary>
        [DataMember(EmitDefaultValue = false)] //is nullable
        public DateTime? ExpirationDate { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public DateTime LastResetDate { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int AnonymizationTypeID { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public bool IgnoreReset { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public bool BlockActivityEmployeeID { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string SessionID { get; set; }

        /// <summary>
        /// Has no backing field: it reads and writes ExtendedColumn.IsJourneyAdmin, so it throws if
        /// ExtendedColumn has been set to null.
        /// </summary>
        public bool IsJourneyAdmin
        {
            get { return ExtendedColumn.IsJourneyAdmin; }
            set { ExtendedColumn.IsJourneyAdmin = value; }
        }

        /// <summary>
        /// Codes 1, 2, 9 and 12 have their own labels. Any other code, including an unset 0,
        /// returns the unknown label.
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
                    case 9:
                        return CoreResource.lblBloqueadoSenha;
                    case 12:
                        return CoreResource.lblBloqueadoInatividade;
                }

                return CoreResource.lblDesconhecido;
            }
        }

        /// <summary>
        /// Only codes 1 and 2 are labelled; every other value, including 0, gets the unknown label.
        /// </summary>
        public string AnonymizationTypeName
        {
            get
            {
                switch (AnonymizationTypeID)
                {
                    case 1:
                        return CoreResource.lblAnonContrUsuario;
                    case 2:
                        return CoreResource.lblAnonNegado;
                    default:
                        return CoreResource.lblDesconhecido;
                }
            }
        }

        [DefaultValue(typeof(Columns), "Default")]
        [DataMember(EmitDefaultValue = false)]
        public Columns ExtendedColumn { get; set; }
        #endregion

        #region Construtores

        /// <summary>
        /// A fresh object never has ExtendedColumn set, so this check always creates one before
        /// IsJourneyAdmin can be used.
        /// </summary>
        public UserEntity()
        {
            if (ExtendedColumn == null)
                ExtendedColumn = new Columns();
        }

        #endregion

        #region Members

        /// <summary>
        /// Replaces Passwd with Encrypt applied to its current value. Each call works on whatever
        /// is stored, so a second call transforms text that is already encrypted.
        /// </summary>
        public void EncryptPasswd()
        {
            Passwd = Cryptography.Encrypt(Passwd);
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Método responsável por realizar copia dos dados da entity
        /// </summary>
        /// <returns>Nova Entity</returns>
        public UserEntity Copy()
        {
            // MemberwiseClone is shallow: the copy shares the same ExtendedColumn instance and,
            // through it, the same lists, so changes made there show in both entities.
            return (UserEntity)this.MemberwiseClone();
        }
       
        #endregion

        #region Métodos Auxiliar
        
        /// <summary>
        /// Accepts either the literal labels or the current resource labels. Any other input,
        /// including null, sets status 1, the same result as the first case.
        /// </summary>
        public void SetStatusName(string statusName)
        {
            if (statusName == "Ativo" || statusName == CoreResource.lblAtivo)
                StatusID = 1;
            else if (statusName == "Inativo" || statusName == CoreResource.lblInativo)
                StatusID = 2;
            else
                StatusID = 1;

        }
        #endregion

        #region Class Columns

        [Serializable]
        [DataContract]
        public class Columns
        {
            /// <summary>
            /// Starting with an empty list lets ClientGroupName iterate without a null check on
            /// objects built through this constructor.
            /// </summary>
            public Columns()
            {
                ClientUserGroupList = new List<ClientUserGroup>();
            }
            [DataMember(EmitDefaultValue = false)]
            public int ClientID { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public string ClientFantasyName { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public int UserResetDays { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public List<ClientUserGroup> ClientUserGroupList
            {
                get;
                set;
            }

            /// <summary>
            /// Cache for ClientGroupName. Once it holds a non-empty value, it is returned on every
            /// later read and no longer reflects changes to ClientUserGroupList.
            /// </summary>
            private string clientGroupName;

            public string ClientGroupName
            {
                get
                {
                    if (!string.IsNullOrEmpty(clientGroupName))
                        return clientGroupName;

                    // Collects distinct names and joins them with a comma and space, then drops
                    // the trailing separator. For example, groups named A, B, A give "A, B". With
                    // no groups the result is a single space, which is non-empty and so is cached
                    // as well.
                    HashSet<string> groupSet = new HashSet<string>();
                    foreach (ClientUserGroup clientUserGroup in ClientUserGroupList)
                    {
                        groupSet.Add(clientUserGroup.ClientGroupName);
                    }

                    foreach (string groupName in groupSet)
                    {
                        clientGroupName = clientGroupName + groupName + ", ";
                    }

                    if (!string.IsNullOrEmpty(clientGroupName))
                        clientGroupName = clientGroupName.Remove(clientGroupName.Length - 2);
                    else
                        clientGroupName = " ";

                    return clientGroupName;
                }
            }

            [DataMember(EmitDefaultValue = false)]
            public bool SearchSubgroups { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public string Login { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public string ADServer { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public string AzureTenet { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public string AzureClient { get; set; }

            /// <summary>
            /// Null until assigned; the constructor initializes only ClientUserGroupList.
            /// </summary>
            [DataMember(EmitDefaultValue = false)]
            public ClientSaml ClientSamlData { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public DateTime LastLoginSucess { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public int FailureQuatity { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public int FunctionalityGroupID { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public bool IsJourneyAdmin { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public DateTime LastAcessDate { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public string LastAcessPage { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public string FunctionalityGroupName { get; set; }

            /// <summary>
            /// Codes 1 to 5 map to localized labels. Any other ID falls back to the stored
            /// FunctionalityGroupName, which may be null.
            /// </summary>
            public string FunctionalityGroupTranslate
            {
                get
                {
                    switch (FunctionalityGroupID)
                    {
                        case 1:
                            return CoreResource.lblAdministradorObdetro;
                        case 2:
                            return CoreResource.lblAdministradorEmpresa;
                        case 3:
                            return CoreResource.lblUsuarioPadrao;
                        case 4:
                            return CoreResource.lblGestor;
                        case 5:
                            return CoreResource.lblTecnico;
                        default:
                            return FunctionalityGroupName;
                    }
                }
            }

            [DataMember(EmitDefaultValue = false)]
            public bool IgnoreCustomer { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public bool HideEntertainment { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public int AnonymizationTypeID { get; set; }

            /// <summary>
            /// Unlike ClientUserGroupList, this list is not created by the constructor and stays
            /// null until assigned.
            /// </summary>
            [DataMember(EmitDefaultValue = false)]
            public List<MailConfigEntity> MailConfigList { get; set; }

            /// <summary>
            /// Id do login de avaliação
            /// </summary>
            [DataMember(EmitDefaultValue = false)]
            public int ActivityEmployeeID { get; set; }

            /// <summary>
            /// Indica que a resposta foi proveniente de um login novo
            /// </summary>
            [DataMember(EmitDefaultValue = false)]
            public bool IsNew { get; set; }

            #region Class ClientUserGroup

            /// <summary>
            /// One group membership of the user within the client; ClientGroupName builds its text
            /// from these names.
            /// </summary>
            [Serializable]
            [DataContract]
            public class ClientUserGroup
            {
                [DataMember(EmitDefaultValue = false)]
                public int ClientGroupID { get; set; }

                [DataMember(EmitDefaultValue = false)]
                public string ClientGroupName { get; set; }
            }

            #endregion

            #region Class ClientSaml

            /// <summary>
            /// Per-client SAML sign-on settings, including signing certificate data, held as plain
            /// strings plus one flag.
            /// </summary>
            [Serializable]
            [DataContract]
            public class ClientSaml
            {
                [DataMember(EmitDefaultValue = false)]
                public int ClientID { get; set; }

                [DataMember(EmitDefaultValue = false)]
                public string Issuer { get; set; }

                [DataMember(EmitDefaultValue = false)]
                public string SignatureAlgorithm { get; set; }

                [DataMember(EmitDefaultValue = false)]
                public string SigningCertificatePrivate { get; set; }

                [DataMember(EmitDefaultValue = false)]
                public string SigningCertificatePublic { get; set; }

                [DataMember(EmitDefaultValue = false)]
                public string SigningCertificatePassword { get; set; }

                [DataMember(EmitDefaultValue = false)]
                public string CertificateValidationMode { get; set; }

                [DataMember(EmitDefaultValue = false)]
                public string RevocationMode { get; set; }

                [DataMember(EmitDefaultValue = false)]
                public string IdPMetadata { get; set; }

                [DataMember(EmitDefaultValue = false)]
                public string EntityId { get; set; }

                [DataMember(EmitDefaultValue = false)]
                public string SingleSignOnDestination { get; set; }

                [DataMember(EmitDefaultValue = false)]
                public string SingleLogoutDestination { get; set; }

                [DataMember(EmitDefaultValue = false)]
                public bool SignAuthnRequest { get; set; }
            }

            #endregion
        }

        #endregion
    }
}
