using ObdeTro.Core.Entity.Base;
using ObdeTro.Core.Security;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ObdeTro.Core.Entity
{
    /// <summary>
    /// Classe que representa os dados de feriados para o cliente/grupo/colaborador em um determinado período.
    /// </summary>
    [Serializable]
    [DataContract]
    public class HolidayEntity : BaseEntity
    {
        #region Propriedades
        /// <summary>
        /// Preenche o HolidayID.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public int HolidayID { get; set; }
        /// <summary>
        /// Preenche o Name.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string Name
        { get; set; }
        /// <summary>
        /// Preenche o Description.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string Description
        { get; set; }
        /// <summary>
        /// Preenche o Day.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public DateTime Day
        { get; set; }
        /// <summary>
        /// Preenche o Day com formula.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public DateTime DayFormula
        { get; set; }
        /// <summary>
        /// Preenche o IsYearly.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public bool IsYearly
        { get; set; }
        /// <summary>
        /// Preenche o Formula.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string Formula
        { get; set; }
        /// <summary>
        /// Preenche o DayFormat.
        /// </summary>
        public string DayFormat
        {
            get
            {
                // A non-empty Formula takes precedence. The display is then the formula label,
                // whatever Day holds. Without a formula, a yearly holiday shows day and month
                // only, and a one-off holiday also shows the year. The "/" in the format is
                // replaced by the current culture's date separator.
                if (string.IsNullOrEmpty(Formula))
                {
                    if (IsYearly)
                        return Day.ToString("dd/MM");
                    else
                        return Day.ToString("dd/MM/yyyy");
                }
                else
                    return CoreResource.lblFormula;
            }
        }
        /// <summary>
        /// Preenche o DayDB.
        /// </summary>
        public DateTime? DayDB
        {
            get
            {
                // DateTime.MinValue is the value of an unset Day, and also what an omitted Day
                // deserializes to. It is reported as null so that it is not passed on as a real
                // date.
                if (Day == DateTime.MinValue)
                    return null;
                else
                    return Day;
            }
        }
        /// <summary>
        /// Propriedade que armazena a lista de Cliente/Grupo/Colaborador relacionados ao feriado.
        /// </summary>
        [DataMember]
        public List<ClientHoliday> Clients
        { get; set; }
        #endregion

        #region Construtor e Destrutor
        /// <summary>
        /// Construtor - Inicia as classes extendidas.
        /// </summary>
        public HolidayEntity()
        {
            // Clients starts empty so that relations can be added straight away. The list is
            // always written on serialization, even when empty.
            Clients = new List<ClientHoliday>();
        }

        #endregion
        /// <summary>
        /// Copia a instancia da classe.
        /// </summary>
        /// <returns></returns>
        public HolidayEntity Copy()
        {
            // The copy is shallow. It shares the Clients list and its ClientHoliday objects with
            // the original, so adding, removing or editing a relation affects both.
            return (HolidayEntity)this.MemberwiseClone();
        }

        #region Entidade De Escop Relacionado
        /// <summary>
        /// Entidade responsável por armazenar os dados dos clientes/grupos/colaboradores aos quais um feriado está relacionado.
        /// </summary>
        [Serializable]
        [DataContract]
        public class ClientHoliday
        {
            #region Propriedades
            /// <summary>
            /// Preenche o HolidayID.
            /// </summary>
            [DataMember(EmitDefaultValue = false)]
            public int HolidayID { get; set; }
            /// <summary>
            /// Preenche o ClientID.
            /// </summary>
            [DataMember(EmitDefaultValue = false)]
            public int ClientID
            { get; set; }
            /// <summary>
            /// Preenche o ClientGroupID.
            /// </summary>
            [DataMember(EmitDefaultValue = false)]
            public int ClientGroupID
            { get; set; }
            /// <summary>
            /// Preenche o ActivityEmployeeID.
            /// </summary>
            [DataMember(EmitDefaultValue = false)]
            public int ActivityEmployeeID
            { get; set; }
            /// <summary>
            /// Preenche o Exclude.
            /// </summary>
            [DataMember(EmitDefaultValue = false)]
            public bool Exclude { get; set; }
            /// <summary>
            /// ExtendedColumn
            /// </summary>
            [DataMember(EmitDefaultValue = false)]
            public Columns ExtendedColumn { get; set; }
            #endregion

            #region Construtor e Destrutor
            /// <summary>
            /// Construtor - Inicia as classes extendidas.
            /// </summary>
            public ClientHoliday()
            {
                // A new instance always has Columns. The data contract serializer skips this
                // constructor, so ExtendedColumn may be null after deserialization if it was not
                // sent.
                ExtendedColumn = new Columns();
            }
            #endregion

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
                /// Preenche o ClientName.
                /// </summary>
                [DataMember(EmitDefaultValue = false)]
                public string ClientName { get; set; }
                /// <summary>
                /// Preenche o ClientGroupName.
                /// </summary>
                [DataMember(EmitDefaultValue = false)]
                public string ClientGroupName { get; set; }
                /// <summary>
                /// Preenche o ActivityEmployeeName.
                /// </summary>
                [DataMember(EmitDefaultValue = false)]
                public string ActivityEmployeeName { get; set; }
                /// <summary>
                /// Preenche o EncryptName.
                /// </summary>
                [DataMember(EmitDefaultValue = false)]
                public string EncryptName
                {
                    get
                    {
                        // The ciphertext is built once from ActivityEmployeeName and then cached.
                        // Once encryptName is non-empty, later changes to ActivityEmployeeName are
                        // not reflected here. While both are empty, the getter returns the empty
                        // or null cache unchanged.
                        if(String.IsNullOrEmpty(encryptName) && !String.IsNullOrEmpty(ActivityEmployeeName))
                            encryptName = Crypt.ContentEncrypt(ActivityEmployeeName);
                        return encryptName;
                    }
                    set
                    {
                        // Decryption runs before either field is assigned. If ContentDecrypt
                        // throws, both ActivityEmployeeName and the cached ciphertext keep their
                        // previous values. On deserialization this setter is what restores the
                        // plain name from the transmitted EncryptName.
                        ActivityEmployeeName = Crypt.ContentDecrypt(value);
                        encryptName = value;
                    }
                }
                protected Cryptography Crypt
                {
                    get
                    {
                        // The Cryptography instance is created on first use and kept per Columns
                        // object. It is not a DataMember, so a deserialized object starts without
                        // one and builds it lazily here.
                        if (crypt == null)
                            crypt = new Cryptography();
                        return crypt;
                    }
                }
                private Cryptography crypt;
                /// <summary>
                /// The data contract serializer does not run field initializers, so after
                /// deserialization this can be null rather than empty. Both accessors test with
                /// IsNullOrEmpty, so either value counts as "not cached".
                /// </summary>
                private string encryptName = string.Empty;
                #endregion
            }
            #endregion
        }
        #endregion
    }
}
