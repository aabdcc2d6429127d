/*
 * Holds one slice of a pie-chart report: a description, host and item counts, time totals and
 * their percentages, a category and a ReportFilterEntity. Description and EncryptName are two
 * views of the same text, kept in step through a Cryptography instance that is created only when
 * first needed; only Description is a data member. CategoryEntryNameResource turns the category
 * number into a resource label, and ReportGroupPieChartEntity pairs two lists of slices.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using ObdeTro.Core.Entity.Base;
using ObdeTro.Core.Security;

namespace ObdeTro.Core.Entity
{
    [Serializable]
    [DataContract]
    public class ReportPieChartEntity : BaseEntity
    {
        private Cryptography crypt;
        /// <summary>
        /// Created on first use and then reused by this instance.
        /// </summary>
        protected Cryptography Crypt
        {
            get
            {
                if (crypt == null)
                {
                    crypt = new Cryptography();
                }
                return crypt;
            }
        }

        [DataMember(EmitDefaultValue = false)]
        public string Description
        {
            // When an encrypted form is present, each read decrypts it again and overwrites
            // description; otherwise the stored plain text is returned. Setting it clears
            // encryptName, so the next EncryptName read encrypts the new text.
            get {
                if (!String.IsNullOrEmpty(encryptName)) {
                    description = Crypt.ContentDecrypt(encryptName);
                }
                    return description;
            }
            set {
                description = value;
                encryptName = string.Empty;
            }
        }

        [DataMember(EmitDefaultValue = false)]
        public Int32 QtdHostName { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public Int32  Quantity { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public Int32  TotalQuantity { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public decimal PercentQuantity { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public decimal TimeCount { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public decimal TotalTimeCount { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public decimal PercentTimeCount { get; set; }
        private string description = string.Empty;
        private string encryptName = string.Empty;
        public string EncryptName
        {
            get
            {
                // Computed from Description on first read and cached until Description is set
                // again.
                if ( string.IsNullOrEmpty(encryptName))
                { 
                    encryptName = Crypt.ContentEncrypt(Description); 
                }
                return encryptName;
            }
            set {

                // Order matters: assigning Description clears encryptName, so value has to be
                // stored afterwards. An empty value leaves description as it was and lets the next
                // read encrypt it again.
                if (!String.IsNullOrEmpty(value)) {
                     Description = Crypt.ContentDecrypt(value); 
                }
                encryptName = value;
            }
        }
        [DataMember(EmitDefaultValue = false)]
        public ReportFilterEntity Filtro { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public string GroupName { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public int ActivityEmployeeID { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public string ProcessName { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public int CategoryEntryID { get; set; }

        public string CategoryEntryNameResource
        {
            get
            {
                // Category numbers 1 to 9 each map to their own CoreResource label; 0 and any
                // other number return lblDesconhecido.
                switch (CategoryEntryID)
                {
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
     
    /// <summary>
    /// Has no DataContract attribute, unlike the other entities here; both lists are null until
    /// assigned.
    /// </summary>
    public class ReportGroupPieChartEntity
    {
        [DataMember(EmitDefaultValue = false)]
        public List<ReportPieChartEntity> CategorizedEntity { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public List<ReportPieChartEntity> EntretenimentEntity { get; set; }
    }
}
