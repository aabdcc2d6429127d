/*
 * Holds one row of the waiting report: the application and functionality, the number of employees,
 * minutes, keyboard and mouse counts, and an actions time. The constructor creates an empty
 * Filter, which callers fill with the period, client, user, group list, project identifiers and
 * two numeric thresholds used to select rows.
 */
using System;
using System.Runtime.Serialization;
using ObdeTro.Core.Entity.Base;

namespace ObdeTro.Core.Entity
{
    [Serializable]
    [DataContract]
    public class ReportWaitingEntity : BaseEntity
    {
        [DataMember(EmitDefaultValue = false)]
        public string ApplicationName { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string FunctionalityName { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int EmployeeCount { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int Minutes { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int Keyboard { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int Mouse { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public decimal ActionsTime { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public Filter ExtendedFilter { get; set; }

        /// <summary>
        /// Starts with an empty Filter so callers can set criteria on ExtendedFilter directly.
        /// </summary>
        public ReportWaitingEntity()
        {
            ExtendedFilter = new Filter();
        }
        /// <summary>
        /// Unlike the outer type's row fields, this criteria object derives from BaseEntity itself,
        /// so it carries whatever that base type provides.
        /// </summary>
        [Serializable]
        [DataContract]
        public class Filter : BaseEntity
        {
            [DataMember(EmitDefaultValue = false)]
            public DateTime DataIni { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public DateTime DataFim { get; set; }

            /// <summary>
            /// A plain auto-property. It has none of the fallback to a single group id or the
            /// "null" normalization that ReportProjectEntity.Filters applies.
            /// </summary>
            [DataMember(EmitDefaultValue = false)]
            public string ClientGroupIdList { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public bool SearchSubGroups { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public int ClientID { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public int UserID { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public int ActivityEmployeeID { get; set; }

            /// <summary>
            /// Zero counts as the default, so when either threshold is 0 it is left out of the
            /// serialized filter.
            /// </summary>
            [DataMember(EmitDefaultValue = false)]
            public int TimeGreatThan { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public int ActionsTimeLessThan { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public int ProjectID { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public int ProjectActivityID { get; set; }
        }
    }
}
