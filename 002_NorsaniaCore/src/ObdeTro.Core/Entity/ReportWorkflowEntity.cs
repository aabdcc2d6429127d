/*
 * Carries one timed workflow node for reports: its date, its action, start and end hours as text,
 * the employee, group, application and functionality involved, and counters for seconds, keys,
 * clicks, interactions, copies and pastes. It adds these data members to BaseEncryptReportEntity
 * and exposes the date as formatted text.
 */
using ObdeTro.Core.Entity.Base;
using System;
using System.Runtime.Serialization;

namespace ObdeTro.Core.Entity
{
    [Serializable]
    [DataContract]
    public class ReportWorkflowEntity : BaseEncryptReportEntity
    {
        [DataMember(EmitDefaultValue = false)]
        public DateTime NodeDate { get; set; }

        /// <summary>
        /// Has no DataMember, so it is computed on each read. "dd/MM/yyyy" pads day and month to
        /// two digits, and the slash is replaced by the current culture's date separator.
        /// </summary>
        public string NodeDateString
        {
            get
            {
                return this.NodeDate.ToString("dd/MM/yyyy");
            }
        }

        [DataMember(EmitDefaultValue = false)]
        public string ActionHour { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string StartHour { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string EndHour { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int ActivityEmployeeID { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string NodeLabel { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string GroupName { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string ApplicationName { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string FunctionalityName { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int CountEmployees { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public decimal Seconds { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int KeyCount { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int MouseClick { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int QtInterations { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int CopyCount { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int PasteCount { get; set; }
    }
}
