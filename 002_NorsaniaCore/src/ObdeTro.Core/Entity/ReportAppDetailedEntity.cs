/*
 * Holds one row of a detailed per-application report for an employee and group over a start/end
 * period, with the process name and its total minutes. It extends BaseEncryptReportEntity. It adds
 * CategoryName, which turns the stored CategoryEntryID into a CoreResource label each time it is
 * read.
 */
using ObdeTro.Core.Entity.Base;
using System;

namespace ObdeTro.Core.Entity
{
    /// <summary>
    ///     Implementação da Entidade ReportAppDetailed
    /// </summary>
    [Serializable]
    [System.Runtime.Serialization.DataContract]
    public class ReportAppDetailedEntity : BaseEncryptReportEntity
    {
        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        public int ActivityEmployeeID { get; set; }

        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        public int ClientGroupID { get; set; }

        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        public string GroupName { get; set; }

        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        public DateTime StartDate { get; set; }

        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        public DateTime EndDate { get; set; }

        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        public string ProcessName { get; set; }

        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        public decimal TotalMinutes { get; set; }

        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        public int CategoryEntryID { get; set; }

        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        public string Periodo { get; set; }

        /// <summary>
        /// CategoryName is not a DataMember, so DataContractSerializer does not write it; it is
        /// rebuilt from CategoryEntryID. IDs 0 to 9 map to fixed labels, and any other value,
        /// including negatives, yields lblDesconhecido. For example, 8 gives lblEntretenimento and
        /// 12 gives lblDesconhecido. A zero ID is omitted from serialized output and reads back as
        /// zero, so a deserialized row still maps to lblNaoClassificado.
        /// </summary>
        public string CategoryName
        {
            get
            {
                switch (CategoryEntryID)
                {
                    case 0: return CoreResource.lblNaoClassificado;
                    case 1: return CoreResource.lblTrabalho;
                    case 2: return CoreResource.lblEstudo;
                    case 3: return CoreResource.lblBancos;
                    case 4: return CoreResource.lblPesquisaInternet;
                    case 5: return CoreResource.lblSistema;
                    case 6: return CoreResource.lblFerramentasGoogle;
                    case 7: return CoreResource.lblComunicacao;
                    case 8: return CoreResource.lblEntretenimento;
                    case 9: return CoreResource.lblNavegadorInternet;
                    default: return CoreResource.lblDesconhecido;
                }
            }
        }
    }
}
