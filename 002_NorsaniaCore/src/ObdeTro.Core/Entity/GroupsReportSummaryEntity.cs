using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ObdeTro.Core.Entity
{
    /// <summary>
    /// Classe que representa uma lista dos dados para relatórios de visão geral.
    /// </summary>
    [System.Serializable]
    [DataContractAttribute]
    public class GroupsReportSummaryEntity : Base.BaseEntity
    {
        /// <summary>
        /// Preenche a lista de funcionarios por nível.
        /// </summary>
        [DataMember]
        public List<ReportEmployeeDetailedEntity> EmployeeDetailedList
        { get; set; }

        /// <summary>
        /// Preenche a lista de todos os grupos da pesquisa.
        /// </summary>
        [DataMember]
        public List<GroupsReportEntity> GroupsReportList
        { get; set; }

        /// <summary>
        /// Preenche a lista de cores para gráfico do reltório.
        /// </summary>
        [DataMember]
        public ReportSummaryEntity.ColorDefinition ClientColorDefinition
        { get; set; }

        /// <summary>
        /// Construtor - Inicia classes extendidas.
        /// </summary>
        public GroupsReportSummaryEntity()
        {
            // Both lists start empty, so callers can Add without a null check. These members have
            // no EmitDefaultValue setting, so a null list is still written. After deserialization
            // each list is whatever the payload held, possibly null.
            EmployeeDetailedList = new List<ReportEmployeeDetailedEntity>();
            GroupsReportList = new List<GroupsReportEntity>();
        }
    }
}
