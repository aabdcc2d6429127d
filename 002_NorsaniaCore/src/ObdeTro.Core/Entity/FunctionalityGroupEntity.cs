using ObdeTro.Core.Entity.Base;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ObdeTro.Core.Entity
{
    /// <summary>
    /// Classe que representa dados do grupo de funcionalidade.
    /// </summary>
    [Serializable]
    [DataContract]
    public class FunctionalityGroupEntity : BaseEntity
    {
        #region Propriedades

        /// <summary>
        /// Preenche o FunctionalityGroupID.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public int FunctionalityGroupID { get; set; }

        /// <summary>
        /// Preenche o Name.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string Name { get; set; }

        /// <summary>
        /// Preenche o Description.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string Description { get; set; }

        /// <summary>
        /// Preenche o ClientID.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public int ClientID { get; set; }

        /// <summary>
        /// ExtendedFilter
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Filters ExtendedFilter { get; set; }

        /// <summary>
        /// ExtendedColumn
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Columns ExtendedColumn { get; set; }

        /// <summary>
        /// Propriedade com label formatado de um Grupo de rede
        /// </summary>
        public string FunctionalityGroup
        {
            get
            {
                // IDs 1 to 5 are the built-in groups and always show a localized label. Any other
                // ID is a custom group and shows its stored Name, which may be null. The same
                // mapping exists in FunctionalityPermissionDefaultEntity, so a new built-in ID
                // needs a case in both.
                switch (FunctionalityGroupID)
                {
                    case 1://ObdeTroAdmin.
                        return CoreResource.lblAdministradorObdetro;
                    case 2://ClientAdmin.
                        return CoreResource.lblAdministradorEmpresa;
                    case 3://User.
                        return CoreResource.lblUsuarioPadrao;
                    case 4://Manager
                        return CoreResource.lblGestor;
                    case 5://Technician
                        return CoreResource.lblTecnico;

                    default:
                        return Name;
                }
            }
        }
        #endregion

        #region Construtor e Destrutor
        /// <summary>
        /// Construtor - Inicia as classes extendidas.
        /// </summary>
        public FunctionalityGroupEntity()
        {
            // Both extended objects are created unconditionally, so code can use them on a new
            // instance without null checks. Deserialization skips this, leaving them null when
            // they were not sent.
            ExtendedFilter = new Filters();
            ExtendedColumn = new Columns();
        }
        #endregion
        #region Métodos Públicos
        /// <summary>
        /// Copia a instancia da classe.
        /// </summary>
        /// <returns></returns>
        public FunctionalityGroupEntity Copy()
        {
            // The copy is shallow. ExtendedFilter, ExtendedColumn and PermissionList are shared
            // with the original, so adding a permission to the copy's list also changes the
            // original's.
            return (FunctionalityGroupEntity)this.MemberwiseClone();
        }
        #endregion
        #region Sub Classes

        /// <summary>
        /// Sub-classe que armazena informações de colunas de filtro relacionadas através de outras entidades.
        /// </summary>
        [Serializable]
        [DataContract]
        public class Filters
        {
        }
        /// <summary>
        /// Sub-classe que armazena informações de colunas relacionadas através de outras entidades.
        /// </summary>
        [Serializable]
        [DataContract]
        public class Columns
        {
            #region Propriedades

            /// <summary>
            /// Preenche o ClientName.
            /// </summary>
            [DataMember(EmitDefaultValue = false)]
            public string ClientName { get; set; }

            /// <summary>
            /// Preenche o PermissionList.
            /// </summary>
            [DataMember(EmitDefaultValue = false)]
            public List<FunctionalityPermissionDefaultEntity> PermissionList { get; set; }

            /// <summary>
            /// Preenche o FunctionalityGroupDuplicateID.
            /// </summary>
            [DataMember(EmitDefaultValue = false)]
            public int FunctionalityGroupDuplicateID { get; set; }

            #endregion
        }

        #endregion
    }
}
