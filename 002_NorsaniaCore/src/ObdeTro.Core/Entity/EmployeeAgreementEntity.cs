using ObdeTro.Core.Entity.Base;
using System;
using System.Runtime.Serialization;

namespace ObdeTro.Core.Entity
{
    /// <summary>
    /// Classe que representa dados do vínculo do colaborador respectivo.
    /// </summary>
    [Serializable]
    [DataContract]
    public class EmployeeAgreementEntity : BaseEntity
    {
        #region Construtor e Destrutor
        /// <summary>
        /// Construtor - Inicia as classes extendidas.
        /// </summary>
        public EmployeeAgreementEntity()
        {
            // A new instance always gets a ColumnsFilter. A deserialized instance skips this
            // constructor and keeps whatever the payload carried, which may be null when
            // ExtendedFilter was omitted.
            if (ExtendedFilter == null) { ExtendedFilter = new ColumnsFilter(); }
        }
        #endregion
        #region Propriedades

        /// <summary>
        /// Preenche o EmployeeAgreementID.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public int EmployeeAgreementID { get; set; }

        /// <summary>
        /// Preenche o Name.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string Name
        { get; set; }

        /// <summary>
        /// Preenche o NameResource.
        /// </summary>
        public string NameResource
        {
            get
            {
                // IDs 1 to 4 use fixed localized labels and ignore Name. Any other ID, including
                // 0, returns Name as stored, which may be null. This property is not serialized,
                // so the label is resolved in the reader's culture.
                switch (EmployeeAgreementID)
                {
                    case 1:
                        return CoreResource.lblCLT;
                    case 2:
                        return CoreResource.lblEstagio;
                    case 3:
                        return CoreResource.lblTerceiro;
                    case 4:
                        return CoreResource.lblPJ;

                    default:
                        return Name;
                }
            }
        }
        /// <summary>
        /// Preenche o StatusID.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public int StatusID
        { get; set; }

        /// <summary>
        /// ExtendedFilter
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public ColumnsFilter ExtendedFilter { get; set; }
        #endregion

        #region Sub Classes

        /// <summary>
        /// Sub-classe que armazena informações de colunas de filtro relacionadas através de outras entidades.
        /// </summary>
        [Serializable]
        [DataContract]
        public class ColumnsFilter
        {
            #region Propriedades

            /// <summary>
            /// Preenche o ClientID.
            /// </summary>
            [DataMember(EmitDefaultValue = false)]
            public int ClientID { get; set; }

            /// <summary>
            /// Preenche o UserID.
            /// </summary>
            [DataMember(EmitDefaultValue = false)]
            public int UserID { get; set; }
            #endregion
        }

        #endregion
    }
}
