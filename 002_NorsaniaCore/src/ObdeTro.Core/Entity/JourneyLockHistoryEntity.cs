using ObdeTro.Core.Entity.Base;
using System;
using System.Runtime.Serialization;

namespace ObdeTro.Core.Entity
{
    /// <summary>
    /// Classe que representa os dados de bloqueio de jornada para o cliente/grupo/colaborador em um determinado período.
    /// </summary>
    [Serializable]
    [DataContract]
    public class JourneyLockHistory : BaseEntity
    {
        #region Propriedades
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
        /// Preenche o UpdatedDate.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public DateTime UpdatedDate
        { get; set; }
        /// <summary>
        /// Preenche o UpdatedUserID.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public int UpdatedUserID
        { get; set; }

        /// <summary>
        /// ExtendedColumn
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public JoinColumn ExtendedColumn { get; set; }
        #endregion

        #region Construtor
        /// <summary>
        /// Construtor - Inicia as classes extendidas.
        /// </summary>
        public JourneyLockHistory()
        {
            // ExtendedColumn is created unconditionally, so a new instance never has it null.
            // Deserialization through the data contract serializer skips constructors, so it may
            // be null there when it was omitted from the payload.
            ExtendedColumn = new JoinColumn();
        }
        #endregion
    }
}
