/*
 * Aggregates a group summary report: totals and averages, nine lists of employees to highlight,
 * separate counts, and a nested ColorDefinition of client thresholds with an ignore-entertainment
 * flag. The constructor creates every list empty so callers can add to them at once, while
 * ClientColorDefinition stays null until set. All lists hold ReportEmployeeDetailedEntity rows
 * except HighlightEmployeeOverrated, which holds ReportEmployeeOverratedEntity rows.
 */
using ObdeTro.Core.Entity.Base;
using System;
using System.Collections.Generic;

namespace ObdeTro.Core.Entity
{
    /// <summary>
    ///     Implementação da Entidade ReportSummary
    /// </summary>
    [Serializable]
    [System.Runtime.Serialization.DataContract]
    public class ReportSummaryEntity : BaseEntity
    {
        #region Constructors

        /// <summary>
        /// Creates all nine lists so code building the summary can call Add without null checks.
        /// DataContractSerializer does not run this constructor when deserializing, so a list
        /// missing from the input stays null rather than empty.
        /// </summary>
        public ReportSummaryEntity()
        {
            this.HighlightEmployeesHighEntertainment = new List<ReportEmployeeDetailedEntity>();
            this.HighlightEmployeesLowAverageHours = new List<ReportEmployeeDetailedEntity>();
            this.HighlightEmployeesLowAveragePercentWorkHour = new List<ReportEmployeeDetailedEntity>();
            this.HighlightEmployeesVariationStartEndHour = new List<ReportEmployeeDetailedEntity>();
            this.HighlightEmployeeOverrated = new List<ReportEmployeeOverratedEntity>();
            this.HighlightBottonHoursEmployees = new List<ReportEmployeeDetailedEntity>();
            this.HighlightTopHoursEmployees = new List<ReportEmployeeDetailedEntity>();
            this.ListEmployeesStatusActive = new List<ReportEmployeeDetailedEntity>();
            this.HighlightEmployeesBurnout = new List<ReportEmployeeDetailedEntity>();
        }
        #endregion

        #region Public Properties

        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        public string EmployeeName { get; set; }

        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        public string GroupName { get; set; }

        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        public decimal QtdEmployeeTotal { get; set; }

        /// <summary>
        /// The decimal totals and averages are stored as supplied, and none is computed from the
        /// lists below, so the code that fills this object must keep them in step with the lists.
        /// </summary>
        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        public decimal TotalHours { get; set; }
        
        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        public decimal AverageHours { get; set; }

        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        public decimal EntertainmentTimeCount { get; set; }

        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        public decimal AveragePercentActive { get; set; }

        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        public decimal AveragePercentWorkHour { get; set; }

        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        public decimal TotalWorkDayHours { get; set; }

        /// <summary>
        /// Lista de funcionarios para destacar com alto tempo de entretenimento.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public List<ReportEmployeeDetailedEntity> HighlightEmployeesHighEntertainment { get; set; }

        /// <summary>
        /// Lista de funcionarios para destacar com baixa media de horas trabalhadas no dia.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public List<ReportEmployeeDetailedEntity> HighlightEmployeesLowAverageHours { get; set; }

        /// <summary>
        /// Lista de funcionarios para destacar com baixa media de aproveitamento na jornada.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public List<ReportEmployeeDetailedEntity> HighlightEmployeesLowAveragePercentWorkHour { get; set; }

        /// <summary>
        /// Lista de funcionarios para destacar com baixo aproveitamento na entrada e saída.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public List<ReportEmployeeDetailedEntity> HighlightEmployeesVariationStartEndHour { get; set; }

        /// <summary>
        /// Lista de funcionarios para destacar com horas excendentes
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public List<ReportEmployeeOverratedEntity> HighlightEmployeeOverrated { get; set; }

        /// <summary>
        /// Lista de funcionarios para destacar com baixas horas
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public List<ReportEmployeeDetailedEntity> HighlightBottonHoursEmployees { get; set; }

        /// <summary>
        /// Lista de funcionarios para destacar com maiores horas
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public List<ReportEmployeeDetailedEntity> HighlightTopHoursEmployees { get; set; }

        /// <summary>
        /// The list DataMembers leave EmitDefaultValue at its default, so each list is always
        /// written, and an empty list serializes as an empty collection rather than being omitted.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public List<ReportEmployeeDetailedEntity> ListEmployeesStatusActive { get; set; }

        /// <summary>
        /// Lista de colaboradores com potencial burnout.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public List<ReportEmployeeDetailedEntity> HighlightEmployeesBurnout { get;  set; }

        /// <summary>
        /// EmployeesStatusActiveQuantity is not derived from ListEmployeesStatusActive.Count, so
        /// the two can differ. It is written even when zero.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int EmployeesStatusActiveQuantity { get; set; }

        /// <summary>
        /// Nested holder for per-client thresholds: a flag to hide entertainment, two decimal
        /// entertainment levels and three int utilization levels named by colour. It has no logic,
        /// and nothing checks that the levels are in order.
        /// </summary>
        public class ColorDefinition
        {
            [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
            public bool HideEntertainment { get; set; }
            [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
            public decimal EntertainmentYellow { get; set; }
            [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
            public decimal EntertainmentRed { get; set; }
            [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
            public int UtilizationDataRed { get; set; }
            [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
            public int UtilizationDataYellow { get; set; }
            [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
            public int UtilizationDataGreen { get; set; }
        }

        /// <summary>
        /// The constructor does not create ClientColorDefinition, so it is null until assigned, and
        /// code reading its thresholds must handle that.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public ColorDefinition ClientColorDefinition { get; set; }

        /// <summary>
        /// ClientSummaryIgnoreEntertainment is written even when false because its DataMember keeps
        /// the default EmitDefaultValue. Each ReportEmployeeDetailedEntity has its own
        /// SummaryIgnoreEntertainment flag.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public bool ClientSummaryIgnoreEntertainment { get; set; }

        /// <summary>
        /// HighlightEmployeeOverratedQtd is a separate count, not taken from
        /// HighlightEmployeeOverrated.Count, and it is written even when zero.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int HighlightEmployeeOverratedQtd { get; set; }

        /// <summary>
        /// Unlike the flag and counts just above, this decimal is omitted from output when zero.
        /// </summary>
        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        public decimal AverageWorkHours { get; set; }


        #endregion
    }
}
