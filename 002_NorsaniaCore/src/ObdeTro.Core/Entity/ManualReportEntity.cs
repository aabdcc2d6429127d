/*
 * Describes a manually requested report: who asked for it, the period covered, the client groups
 * and users included, and its processing status. StatusName turns the numeric StatusID into a
 * localized label. Copy returns a shallow duplicate. The nested Columns type carries display names
 * and the email that accompany the record. Members marked EmitDefaultValue = false are left out of
 * the serialized output when they hold their type's default, such as 0, null or DateTime.MinValue.
 */
using System;
using System.Runtime.Serialization;
using ObdeTro.Core.Resources;
using ObdeTro.Core.Entity.Base;

namespace ObdeTro.Core.Entity
{
    [Serializable]
    [DataContract]
    public class ManualReportEntity : BaseEntity
    {
        [DataMember(EmitDefaultValue = false)]
        public int ManualReportID { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int ClientID { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int MailReportID { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int ReportUserID { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public DateTime StartDate { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public DateTime EndDate { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string ClientGroupList { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string UserList { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int StatusID { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int CreatedUserID { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public DateTime CreatedDate { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public DateTime GeneratedDate { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string Message { get; set; }

        /// <summary>
        /// This is a reference, so instances produced by Copy share the same Columns object.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Columns ExtendedColumn { get; set; }

        /// <summary>
        /// Compares StatusID with the ManualReportStatus values cast to int. Any number outside
        /// Waiting, Available and Failure, including the default 0 unless that enum maps 0, gets
        /// the lblDesconhecido label.
        /// </summary>
        public string StatusName
        {
            get
            {
                switch (StatusID)
                {
                    case (int)ManualReportStatus.Waiting:
                        return CoreResource.lblPendente;
                    case (int)ManualReportStatus.Available:
                        return CoreResource.lblDispoonivel;
                    case (int)ManualReportStatus.Failure:
                        return CoreResource.lblFalha;
                    default:
                        return CoreResource.lblDesconhecido;
                }
            }
        }

        /// <summary>
        /// MemberwiseClone copies value fields and references only. Changing the copy's
        /// ExtendedColumn properties also changes the original's.
        /// </summary>
        public ManualReportEntity Copy()
        {
            return (ManualReportEntity)this.MemberwiseClone();
        }

        /// <summary>
        /// Display names and the email, kept apart from the identifier columns of the outer type.
        /// </summary>
        [Serializable]
        [DataContract]
        public class Columns
        {
            [DataMember(EmitDefaultValue = false)]
            public string MailReportName { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public string ReportUserName { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public string ClientGroupName { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public string ReportUserEmail { get; set; }
        }
    }
}
