/*
 * Carries one row of the project activity report: project and activity names, counts, and total
 * and average times stored as decimal hours. The two Format properties turn those decimals into
 * h:mm text through FormatarHoras. The constructor attaches an empty Filters object, where callers
 * set the query criteria: a date range, client, user, group list and project identifiers.
 * ClientGroupIdList falls back to the single ClientGroupId when no list was given.
 */
using System;
using System.Runtime.Serialization;
using ObdeTro.Core.Entity.Base;

namespace ObdeTro.Core.Entity
{
    [Serializable]
    [DataContract]
    public class ReportProjectEntity : BaseEncryptReportEntity
    {
        [DataMember(EmitDefaultValue = false)]
        public int ClientID { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string Projeto { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int ProjectID { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string Atividade { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string GrupoName { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int ProjectActivityID { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int ActivityEmployeeID { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int QtdAtividades { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int QtdColaboradores { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int QtdExecucoes { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public decimal TempoTotal { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public decimal TempoMedio { get; set; }

        /// <summary>
        /// The empty setter lets the member be assigned during deserialization. Any value it
        /// receives is discarded, and the text is always derived from TempoMedio.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string TempoMedioFormat
        {
            get { return FormatarHoras(TempoMedio); }
            set { }
        }

        [DataMember(EmitDefaultValue = false)]
        public string TempoTotalFormat
        {
            get { return FormatarHoras(TempoTotal); }
            set { }
        }

        [DataMember(EmitDefaultValue = false)]
        public Filters ExtendedFilter { get; set; }

        /// <summary>
        /// Horas totais e minutos (h:mm), sem perder os dias inteiros.
        /// </summary>
        private static string FormatarHoras(decimal horas)
        {
            // Converts through double. Example: 26.5 hours gives 1 day 2:30, TotalHours 26.5 is
            // cut to 26, and ":mm" adds 30, so the result is "26:30". Seconds are dropped rather
            // than rounded.
            TimeSpan tempo = TimeSpan.FromHours((double)horas);
            return (int)tempo.TotalHours + tempo.ToString(@"\:mm");
        }

        /// <summary>
        /// ExtendedFilter starts non-null so criteria can be set without creating it first.
        /// </summary>
        public ReportProjectEntity()
        {
            ExtendedFilter = new Filters();
        }

        public class Filters
        {
            [DataMember(EmitDefaultValue = false)]
            private string _ClientGroupIdList = string.Empty;

            [DataMember(EmitDefaultValue = false)]
            public DateTime DateIni { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public DateTime DateEnd { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public int ClientID { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public int UserID { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public bool SearchSubgroups { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public int ClientGroupId { get; set; }
            public string ClientGroupIdList
            {
                get
                {
                    // Example: with the list unset and ClientGroupId 42, the getter returns "42".
                    // The getter also stores the value, so a later change to ClientGroupId is not
                    // reflected once the list has been filled.
                    if (string.IsNullOrEmpty(_ClientGroupIdList) && this.ClientGroupId > 0)
                    {
                        _ClientGroupIdList = this.ClientGroupId.ToString();
                    }
                    else if (string.IsNullOrEmpty(_ClientGroupIdList) || _ClientGroupIdList == "null")
                    {
                        _ClientGroupIdList = string.Empty;
                    }

                    return _ClientGroupIdList;
                }
                set { _ClientGroupIdList = value; }
            }

            [DataMember(EmitDefaultValue = false)]
            public int ProjectID { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public int ProjectActivityID { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public int ActivityEmployeeID { get; set; }
        }
    }
}
