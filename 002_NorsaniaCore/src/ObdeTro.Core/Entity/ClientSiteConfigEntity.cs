/*
 * Holds one site URL configured for a client, with its category, client group, employee, user and
 * audit fields, and maps coded numbers to display text. CategorySitesName turns CategoryEntryID
 * into a CoreResource label. SearchTypeName and SetSearchType convert SearchType between its short
 * code and a name. ClientGroupIDList falls back to ClientGroupID when no list was set. Nested
 * Columns adds display and count data, and MLInput/MLOutput pair a client id and URL domain with a
 * float prediction.
 */
using ObdeTro.Core.Entity.Base;
using System;
using System.Runtime.Serialization;

namespace ObdeTro.Core.Entity {

    [Serializable()]
    [DataContract()]
    public class ClientSiteConfigEntity : BaseEntity {

        [DataMember(EmitDefaultValue = false)]
        public int ClientSiteConfigID { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int ClientID { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string Url { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int CategoryEntryID { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int ClientGroupID { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int ActivityEmployeeID { get; set; }

        /// <summary>
        /// Ids 1 through 9 each select a CoreResource label. An unset 0 or any other id yields an
        /// empty string.
        /// </summary>
        public string CategorySitesName {
            get {
                switch(CategoryEntryID) {
                    case 1: return CoreResource.lblTrabalho;
                    case 2: return CoreResource.lblEstudo;
                    case 3: return CoreResource.lblBancos;
                    case 4: return CoreResource.lblPesquisaInternet;
                    case 5: return CoreResource.lblSistema;
                    case 6: return CoreResource.lblFerramentasGoogle;
                    case 7: return CoreResource.lblComunicacao;
                    case 8: return CoreResource.lblEntretenimento;
                    case 9: return CoreResource.lblNavegadorInternet;
                    default: return String.Empty;
                }
            }
        }

        [DataMember(EmitDefaultValue = false)]
        public DateTime UpdatedDate { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public short SearchType { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int UpdatedUserID { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public DateTime CreatedDate { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int CreatedUserID { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int UserID { get; set; }

        /// <summary>
        /// Codes 2, 3 and 4 have their own names. Code 1, an unset 0 and any other value all read
        /// as "Exato".
        /// </summary>
        public string SearchTypeName {
            get {
                switch(SearchType) {
                    case 2: return "AproximadoInicio";
                    case 3: return "AproximadoFinal";
                    case 4: return "AproximadoInicioFinal";
                    default: return "Exato";
                }
            }
        }

        [DataMember(EmitDefaultValue = false)]
        private String _ClientGroupIDList = String.Empty;

        [DataMember(EmitDefaultValue = false)]
        public String ClientGroupIDList {
            get {
                // The getter writes back into the field. If the field is empty and ClientGroupID
                // is 7, it stores and returns "7". A field of "0" is cleared to empty whatever
                // ClientGroupID is. A null or empty field with ClientGroupID 0 becomes empty, so
                // null is never returned. A set list such as "3,5" is returned unchanged. Once
                // filled, the field no longer follows later changes to ClientGroupID.
                if(String.IsNullOrEmpty(_ClientGroupIDList) && ClientGroupID > 0)
                    _ClientGroupIDList = ClientGroupID.ToString();
                else if(String.IsNullOrEmpty(_ClientGroupIDList) || _ClientGroupIDList == "0")
                    _ClientGroupIDList = String.Empty;
                return _ClientGroupIDList;
            }
            set { _ClientGroupIDList = value; }
        }

        [DataMember(EmitDefaultValue = false)]
        public Columns ExtendedColumn { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public Filters ExtendedFilter { get; set; }

        #region ClientSiteConfig

        public ClientSiteConfigEntity() {
            ExtendedColumn = new Columns();
            ExtendedFilter = new Filters();
        }

        public ClientSiteConfigEntity Copy() {
            // Shallow copy: value members are duplicated, but the copy shares the same
            // ExtendedColumn and ExtendedFilter instances. Changing a nested holder through one
            // object therefore affects the other.
            return (ClientSiteConfigEntity)this.MemberwiseClone();
        }

        /// <summary>
        /// Reverses SearchTypeName, with two differences. "Aproximado" also maps to 4, which reads
        /// back as "AproximadoInicioFinal". Any unknown name, null or "Exato" sets 1.
        /// </summary>
        public void SetSearchType(string searchTypeName) {
            switch(searchTypeName) {
                case "AproximadoInicio": SearchType = 2; break;
                case "AproximadoFinal": SearchType = 3; break;
                case "AproximadoInicioFinal": SearchType = 4; break;
                case "Aproximado": SearchType = 4; break;
                default: SearchType = 1; break;
            }
        }

        #endregion ClientSiteConfig

        #region Filters

        [Serializable(), DataContract()]
        public class Filters {
        }

        #endregion Filters

        #region Columns

        [Serializable(), DataContract()]
        public class Columns : BaseEncryptColumnEntity {

            [DataMember(EmitDefaultValue = false)]
            public string CategoryEntryName { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public long Count { get; set; }

            /// <summary>
            /// Treats Count as minutes and casts TotalHours, so whole days roll into the hour
            /// figure. For example, 125 gives "02h:05m" and 1500 gives "25h:00m". Zero or negative
            /// counts give an empty string.
            /// </summary>
            public string Hours {
                get {
                    if(Count <= 0) return String.Empty;
                    TimeSpan ts = TimeSpan.FromMinutes(Count);
                    return String.Format("{0:00}h:{1:00}m", (int)ts.TotalHours, ts.Minutes);
                }
            }

            [DataMember(EmitDefaultValue = false)]
            public string ClientGroupName { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public bool IsNew { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public short Error { get; set; }

        }

        #endregion Columns

        #region MLNet

        public class MLInput {

            [DataMember(EmitDefaultValue = false)]
            public int ClientID { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public string UrlDomain { get; set; }
        }

        /// <summary>
        /// PredictedLabel matches the column name ML.NET uses by default for a model's predicted
        /// label.
        /// </summary>
        public class MLOutput {
            public float PredictedLabel { get; set; }
        }

        #endregion MLNet
    }
}
