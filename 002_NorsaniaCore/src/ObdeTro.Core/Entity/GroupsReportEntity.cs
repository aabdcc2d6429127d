using System;
using System.Runtime.Serialization;

namespace ObdeTro.Core.Entity
{
    /// <summary>
    /// Classe que representa os dados do grupo para relatórios.
    /// </summary>
    [Serializable]
    [DataContract]
    public class GroupsReportEntity : Base.BaseEntity
    {
        /// <summary>
        /// Preenche o ClientGroupID.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public int ClientGroupID
        { get; set; }
        /// <summary>
        /// Preenche o GroupName.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string GroupName
        { get; set; }
        /// <summary>
        /// Preenche o QtdSubgroups.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public int QtdSubgroups
        { get; set; }
        /// <summary>
        /// Preenche o QtdEmployee.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public int QtdEmployee
        { get; set; }
        /// <summary>
        /// Preenche o QtdActiveEmployee.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public int QtdActiveEmployee
        { get; set; }
        /// <summary>
        /// Preenche o ActiveHours.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public decimal ActiveHours
        { get; set; }
        /// <summary>
        /// Preenche o WorkDayHours.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public decimal WorkDayHours
        { get; set; }
        /// <summary>
        /// Preenche o AverageDayHours.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public decimal AverageDayHours
        { get; set; }
        /// <summary>
        /// Preenche o AveragePercentActive.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public decimal AveragePercentActive
        { get; set; }
        /// <summary>
        /// Preenche o AveragePercentWorkHour.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public decimal AveragePercentWorkHour
        { get; set; }
        /// <summary>
        /// Preenche o EntertainmentHours.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public decimal EntertainmentHours
        { get; set; }
        /// <summary>
        /// Preenche o EntertainmentPercent.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public decimal EntertainmentPercent
        { get; set; }
        /// <summary>
        /// Preenche o QtdInactiveEmployee.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public decimal QtdInactiveEmployee
        { get; set; }
        /// <summary>
        /// Preenche o QtdBurnout.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public decimal QtdBurnout
        { get; set; }
        /// <summary>
        /// Preenche o SummaryIgnoreEntertainment.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public bool SummaryIgnoreEntertainment
        { get; set; }
    }
}
