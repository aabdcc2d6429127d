using Newtonsoft.Json;
using ObdeTro.Core.Entity.Base;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ObdeTro.Core.Entity
{
    /// <summary>
    /// Classe que representa os dados de relatório processo.
    /// </summary>
    [Serializable]
    [DataContract]
    public class ProcessMapsLinkEntity : BaseEntity
    {
        #region Construtor e Destrutor
        /// <summary>
        /// Construtor - Inicia as classes extendidas.
        /// </summary>
        public ProcessMapsLinkEntity()
        {
            // In a new instance the check always passes. Json.NET runs this constructor during
            // Copy, so ExtendedColumn exists before the payload is applied. The data contract
            // serializer does not run it.
            if (ExtendedColumn == null) { ExtendedColumn = new Columns(); }
        }
        #endregion
        #region Propriedades

        /// <summary>
        /// Preenche o ProcessMapsLinkID.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public int ProcessMapsLinkID { get; set; }

        /// <summary>
        /// Preenche o ClientID.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public int ClientID { get; set; }

        /// <summary>
        /// Preenche o ClientGroupID.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public int ClientGroupID { get; set; }

        /// <summary>
        /// Preenche o Name.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string Name { get; set; }

        /// <summary>
        /// Preenche o JsonData.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string JsonData { get; set; }

        /// <summary>
        /// Preenche o CreatedUserID.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public int CreatedUserID { get; set; }

        /// <summary>
        /// Preenche o CreatedDate.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public DateTime CreatedDate { get; set; }

        /// <summary>
        /// Preenche o UpdatedDate.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public DateTime UpdatedDate { get; set; }

        /// <summary>
        /// Preenche o StatusID.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public int StatusID { get; set; }

        /// <summary>
        /// ExtendedColumn
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Columns ExtendedColumn { get; set; }

        #endregion

        #region Métodos Públicos
        /// <summary>
        /// Metodo responsavel converter os campos em json.
        /// </summary>
        /// <param name="ett">The ett.</param>
        public void SetJsonData(AdvancedFilter ett)
        {
            // AdvancedFilter has no data contract attributes, so Json.NET writes every public
            // property, including the read-only FuncoesLista, using default settings. Any previous
            // JsonData is overwritten. A null argument stores the text "null".
            this.JsonData = JsonConvert.SerializeObject(ett);
        }

        /// <summary>
        /// Copia a instancia da classe.
        /// </summary>
        /// <returns></returns>
        public ProcessMapsLinkEntity Copy()
        {
            // Unlike the MemberwiseClone copies elsewhere, this is a deep copy through a JSON
            // round trip, so ExtendedColumn is not shared. Json.NET honours [DataContract] as
            // opt-in, so only members marked [DataMember] are carried over. Anything else comes
            // back at its default value.
            return JsonConvert.DeserializeObject<ProcessMapsLinkEntity>(JsonConvert.SerializeObject(this));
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
            /// Preenche o UserID.
            /// </summary>
            [DataMember(EmitDefaultValue = false)]
            public int UserID { get; set; }

            /// <summary>
            /// Preenche o ClientGroupName.
            /// </summary>
            [DataMember(EmitDefaultValue = false)]
            public string ClientGroupName { get; set; }

            #endregion
        }

        /// <summary>
        /// Filtro avançado para a tela de criação de processo.
        /// </summary>
        public class AdvancedFilter
        {
            /// <summary>
            /// Construtor - Inicia as classes extendidas.
            /// </summary>
            public AdvancedFilter()
            {
                // FuncoesLista has no setter, so this constructor is the only place the list is
                // created. Json.NET fills an existing get-only list by adding items to it, so
                // readers add entries rather than replace the list.
                FuncoesLista = new List<Funcao>();
            }

            /// <summary>
            /// Preenche o DataInicial.
            /// </summary>
            public DateTime DataInicial { get; set; }

            /// <summary>
            /// Preenche o DataFinal.
            /// </summary>
            public DateTime DataFinal { get; set; }

            /// <summary>
            /// Preenche o Grupo.
            /// </summary>
            public string Grupo { get; set; }

            /// <summary>
            /// Preenche o Colaborador.
            /// </summary>
            public string Colaborador { get; set; }

            /// <summary>
            /// Preenche o OcultarCominicacao.
            /// </summary>
            public bool OcultarCominicacao { get; set; }

            /// <summary>
            /// Preenche o OcultarEntretenimento.
            /// </summary>
            public bool OcultarEntretenimento { get; set; }

            /// <summary>
            /// Preenche o Relatorio.
            /// </summary>
            public int Relatorio { get; set; }

            /// <summary>
            /// Preenche o Funcoes.
            /// </summary>
            public int Funcoes { get; set; }

            /// <summary>
            /// Preenche o Caminhos.
            /// </summary>
            public int Caminhos { get; set; }

            /// <summary>
            /// Preenche o ProcessoReferencia.
            /// </summary>
            public int ProcessoReferencia { get; set; }

            /// <summary>
            /// Preenche o AcaoReferencia.
            /// </summary>
            public int AcaoReferencia { get; set; }

            /// <summary>
            /// Preenche o Projeto.
            /// </summary>
            public int Projeto { get; set; }

            /// <summary>
            /// Preenche o Atividade.
            /// </summary>
            public int Atividade { get; set; }

            /// <summary>
            /// Preenche o AcaoFiltroFuncoes.
            /// </summary>
            public int AcaoFiltroFuncoes { get; set; }

            /// <summary>
            /// Preenche o FuncoesLista.
            /// </summary>
            public List<Funcao> FuncoesLista { get; }

            /// <summary>
            /// Classe que contem os dados da funcionalidade.
            /// </summary>
            public class Funcao
            {
                /// <summary>
                /// Preenche o Aplicativo.
                /// </summary>
                public string Aplicativo { get; set; }

                /// <summary>
                /// Preenche o Funcionalidade.
                /// </summary>
                public string Funcionalidade { get; set; }

            }
        }

        #endregion
    }
}
