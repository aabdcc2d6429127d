/*
 * Holds one row of a detailed site report: employee and group ids, the process and Sites text, a
 * StartDate to EndDate span, a category id and TotalMinutes as a decimal. CategoryName turns the
 * id into a resource label and has no DataMember, so only CategoryEntryID is serialized.
 */
using System;
using System.Runtime.Serialization;
using ObdeTro.Core.Entity.Base;

namespace ObdeTro.Core.Entity
{
    [Serializable]
    [DataContract()]
    public class ReportSiteDetailedEntity : BaseEncryptReportEntity
    {
        [DataMember(EmitDefaultValue = false)]
        public int ActivityEmployeeID { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int ClientGroupID { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string GroupName { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string ProcessExe { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string Sites { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public DateTime StartDate { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public DateTime EndDate { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int CategoryEntryID { get; set; }

        /// <summary>
        /// Ids 1 through 8 map to their own CoreResource labels. The default case also returns the
        /// entertainment label, so 0, 9 or any other unknown id reads the same as 8.
        /// </summary>
        public string CategoryName
        {
            get
            {
                switch (CategoryEntryID)
                {
                    case 1:
                        return CoreResource.lblTrabalho;
                    case 2:
                        return CoreResource.lblEstudo;
                    case 3:
                        return CoreResource.lblBancos;
                    case 4:
                        return CoreResource.lblPesquisaInternet;
                    case 5:
                        return CoreResource.lblSistema;
                    case 6:
                        return CoreResource.lblFerramentasGoogle;
                    case 7:
                        return CoreResource.lblComunicacao;
                    case 8:
                        return CoreResource.lblEntretenimento;
                    default:
                        return CoreResource.lblEntretenimento;
                }
            }
        }

        [DataMember(EmitDefaultValue = false)]
        public decimal TotalMinutes { get; set; }

        /// <summary>
        /// Free-text period label; nothing in this class ties it to StartDate or EndDate.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string Periodo { get; set; }
    }
}
