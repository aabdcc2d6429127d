using ObdeTro.Core.Entity.Base;
using System;
using System.Runtime.Serialization;

namespace ObdeTro.Core.Entity
{
    /// <summary>
    /// Classe que representa os dados de delegação de grupos, para um determinado colaborador
    /// </summary>
    [Serializable]
    [DataContract]
    public class ClientUserGroupDelegateEntity : BaseEntity
    {
        #region Propriedades
        /// <summary>
        /// Preenche o ClientUserGroupDelegateID.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public int ClientUserGroupDelegateID
        { get; set; }
        /// <summary>
        /// Preenche o ClientGroupID.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public int ClientGroupID
        { get; set; }
        /// <summary>
        /// Preenche o ClientID.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public int ClientID
        { get; set; }
        /// <summary>
        /// Preenche o UserID.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public int UserID
        { get; set; }
        /// <summary>
        /// Preenche o StartDate.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public DateTime StartDate
        { get; set; }
        /// <summary>
        /// Preenche o EndDate.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public DateTime EndDate
        { get; set; }
        /// <summary>
        /// Preenche o CreatedDate.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public DateTime CreatedDate
        { get; set; }
        /// <summary>
        /// Preenche o CreatedUserID.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public int CreatedUserID
        { get; set; }
        /// <summary>
        /// Preenche o StatusID.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public int StatusID
        { get; set; }
        /// <summary>
        /// Preenche o StatusName.
        /// </summary>
        public string StatusName
        {
            get
            {
                // Only StatusID 1 reads as "Ativo". Every other value reads as "Inativo",
                // including 0, which is what an unset or omitted StatusID holds. This property is
                // not a DataMember, so it is never sent and is always recomputed from StatusID.
                switch (StatusID)
                {
                    case 1:
                        return "Ativo";
                    default:
                        return "Inativo";
                }

            }
        }
        /// <summary>
        /// ExtendedColumn
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Columns ExtendedColumn { get; set; }
        #endregion

        #region Construtor
        /// <summary>
        /// Construtor - Inicia as classes extendidas.
        /// </summary>
        public ClientUserGroupDelegateEntity()
        {
            // In a new instance the check always passes, so ExtendedColumn is never null after
            // construction. The data contract serializer does not run constructors, and a null
            // ExtendedColumn is not emitted. A deserialized instance can therefore still have it
            // null.
            if (ExtendedColumn == null) { ExtendedColumn = new Columns(); }
        }
        #endregion

        /// <summary>
        /// Copia a instancia da classe.
        /// </summary>
        /// <returns></returns>
        public ClientUserGroupDelegateEntity Copy()
        {
            // MemberwiseClone is shallow. The copy and the original share the same ExtendedColumn
            // object, so setting a name through one is visible through the other. Only the
            // value-type fields are independent.
            return (ClientUserGroupDelegateEntity)this.MemberwiseClone();
        }

        #region Sub Classes

        /// <summary>
        /// Sub-classe que armazena informações de colunas relacionadas através de outras entidades.
        /// </summary>
        [Serializable]
        [DataContract]
        public class Columns
        {
            #region Propriedades

            /// <summary>
            /// Preenche o ClientGroupName.
            /// </summary>
            [DataMember(EmitDefaultValue = false)]
            public string ClientGroupName { get; set; }
            /// <summary>
            /// Preenche o UserName.
            /// </summary>
            [DataMember(EmitDefaultValue = false)]
            public string UserName { get; set; }
            /// <summary>
            /// Preenche o CreatedUserName.
            /// </summary>
            [DataMember(EmitDefaultValue = false)]
            public string CreatedUserName { get; set; }
            #endregion
        }
        #endregion
    }
}
