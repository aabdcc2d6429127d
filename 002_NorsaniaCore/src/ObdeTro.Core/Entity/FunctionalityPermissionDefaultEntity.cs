using ObdeTro.Core.Entity.Base;
using System;
using System.Runtime.Serialization;

namespace ObdeTro.Core.Entity
{
    /// <summary>
    /// Classe que representa os dados de permissões de funcionalidade.
    /// </summary>
    [Serializable]
    [DataContract]
    public class FunctionalityPermissionDefaultEntity : BaseEntity
    {
        #region Propriedades

        /// <summary>
        /// Preenche o FunctionalityPermissionDefaultID.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public int FunctionalityPermissionDefaultID { get; set; }

        /// <summary>
        /// Preenche o FunctionalityGroupID.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public int FunctionalityGroupID { get; set; }

        /// <summary>
        /// Preenche o FunctionalityID.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public int FunctionalityID { get; set; }

        /// <summary>
        /// Preenche o CanSelect.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public bool CanSelect { get; set; }

        /// <summary>
        /// Preenche o CanInsert.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public bool CanInsert { get; set; }

        /// <summary>
        /// Preenche o CanUpdate.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public bool CanUpdate { get; set; }

        /// <summary>
        /// Preenche o CanDelete.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public bool CanDelete { get; set; }

        /// <summary>
        /// Preenche o MaxOvertimeHoursWeek.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public int MaxOvertimeHoursWeek { get; set; }

        /// <summary>
        /// Preenche o MaxHoursSaturday.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public int MaxHoursSaturday { get; set; }

        /// <summary>
        /// Preenche o MaxHoursSunday.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public int MaxHoursSunday { get; set; }

        /// <summary>
        /// Preenche o HasLunchRelease.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public bool HasLunchRelease { get; set; }

        /// <summary>
        /// Preenche o HasRestRelease.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public bool HasRestRelease { get; set; }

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
                // This mirrors FunctionalityGroupEntity for IDs 1 to 5. For any other ID the label
                // comes from ExtendedColumn.FunctionalityGroupOriginal, so ExtendedColumn must be
                // non-null there. It is non-null after construction, but may be null after
                // deserialization if it was omitted.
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
                        return ExtendedColumn.FunctionalityGroupOriginal;
                }
            }
        }
        #endregion

        #region Construtor e Destrutor
        /// <summary>
        /// Construtor - Inicia as classes extendidas.
        /// </summary>
        public FunctionalityPermissionDefaultEntity()
        {
            // Creating ExtendedColumn here is what lets the default branch of FunctionalityGroup
            // read FunctionalityGroupOriginal on a new instance without throwing.
            ExtendedFilter = new Filters();
            ExtendedColumn = new Columns();
        }
        #endregion
        #region Métodos Públicos
        /// <summary>
        /// Retorna status de acordo com o enum.
        /// </summary>
        /// <param name="eFunctPerm">The e funct perm.</param>
        /// <returns></returns>
        public bool GetPermission(List eFunctPerm)
        {
            // Only Insert, Update and Delete have their own case. CanSelect and any other value,
            // including an undefined integer cast to List, return CanSelect. A new enum member
            // will read CanSelect until a case is added.
            switch (eFunctPerm)
            {
                case List.CanInsert: return CanInsert;
                case List.CanUpdate: return CanUpdate;
                case List.CanDelete: return CanDelete;
                default: return CanSelect;
            }
        }

        /// <summary>
        /// Copia a instancia da classe.
        /// </summary>
        /// <returns></returns>
        public FunctionalityPermissionDefaultEntity Copy()
        {
            // The copy is shallow. It shares ExtendedFilter and ExtendedColumn with the original,
            // so changing FunctionalityDescription or FunctionalityGroupOriginal on one changes
            // both.
            return (FunctionalityPermissionDefaultEntity)this.MemberwiseClone();
        }
        #endregion

        #region Enum
        /// <summary>
        /// Enumerador com funcionalidades do sistema.
        /// </summary>
        public enum List
        {
            /// <summary>
            /// Mode Select
            /// </summary>
            CanSelect,
            /// <summary>
            /// Mode Insert
            /// </summary>
            CanInsert,
            /// <summary>
            /// Mode Update
            /// </summary>
            CanUpdate,
            /// <summary>
            /// Mode Delete
            /// </summary>
            CanDelete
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
            /// Preenche o FunctionalityDescription.
            /// </summary>
            [DataMember(EmitDefaultValue = false)]
            public string FunctionalityDescription { get; set; }

            /// <summary>
            /// Preenche o FunctionalityGroupOriginal.
            /// </summary>
            [DataMember(EmitDefaultValue = false)]
            public string FunctionalityGroupOriginal { get; set; }
            #endregion
        }

        #endregion
    }
}
