/*
 * Carries one row of summary data: Grupo, Dia, Entrada and Saida timestamps, decimal hour figures,
 * two Aproveitamento values, EntradaPrevista and SaidaPrevista as strings, and StatusColaborador.
 * No DataMember sets a Name, so these property names are the serialized names, and renaming one
 * changes the output contract.
 */
using ObdeTro.Core.Entity.Base;
using System;

namespace ObdeTro.Core.Entity
{
    /// <summary>
    ///     Implementação da Entidade ReportSummaryCSV
    /// </summary>
    [Serializable]
    [System.Runtime.Serialization.DataContract]
    public class ReportSummaryCSVEntity : BaseEncryptReportEntity
    {
        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        public string Grupo { get; set; }
        
        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        public DateTime Dia { get; set; }

        /// <summary>
        /// Entrada and Saida are DateTime values while EntradaPrevista and SaidaPrevista are
        /// strings, so comparing Entrada with EntradaPrevista requires parsing the string.
        /// </summary>
        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        public DateTime Entrada { get; set; }

        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        public DateTime Saida { get; set; }

        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        public decimal TotalHoras { get; set; }

        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        public decimal HorasAtivas { get; set; }

        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        public decimal HorasInativas { get; set; }

        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        public decimal HorasPrevistasDia { get; set; }

        /// <summary>
        /// HorasEntretenimento, HorasEntretenimentoIn and HorasEntretenimentoOut are stored
        /// independently, and nothing here checks that In and Out add up to the total.
        /// </summary>
        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        public decimal HorasEntretenimento { get; set; }
        
        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        public decimal HorasEntretenimentoIn { get; set; }
        
        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        public decimal HorasEntretenimentoOut { get; set; }

        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        public decimal AproveitamentoJornada { get; set; }

        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        public decimal AproveitamentoEntradaSaida { get; set; }

        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        public string EntradaPrevista { get; set; }

        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        public string SaidaPrevista { get; set; }

        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        public string StatusColaborador { get; set; }
    }
}
