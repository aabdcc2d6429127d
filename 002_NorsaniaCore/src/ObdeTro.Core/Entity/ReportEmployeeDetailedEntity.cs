/*
 * Holds per-employee aggregates for the detailed report: active days, average start and end hours,
 * hour totals, percentages, agreement type, and last host and activity time. Unlike the entities
 * alongside it, it has no base class. It is the element type of every ReportSummaryEntity list
 * except HighlightEmployeeOverrated. Its only logic, EmployeeAgreementNameResource, picks a
 * CoreResource label for known agreement IDs and otherwise falls back to the stored
 * EmployeeAgreementName.
 */
using System;

namespace ObdeTro.Core.Entity
{
    /// <summary>
    ///     Implementação da Entidade ReportEmployeeDetailed
    /// </summary>
    [Serializable]
    [System.Runtime.Serialization.DataContract]
    public class ReportEmployeeDetailedEntity
    {
        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        public int ActivityEmployeeID { get; set; }

        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        public int ClientGroupID { get; set; }

        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        public string GroupName { get; set; }

        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        public int QuantityActiveDays { get; set; }

        /// <summary>
        /// Average start and end hours are kept as preformatted strings rather than times, so they
        /// must be parsed before they can be compared or averaged.
        /// </summary>
        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        public string AverageStartHour { get; set; }

        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        public string AverageEndHour { get; set; }

        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        public decimal TotalHours { get; set; }

        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        public decimal ActiveHours { get; set; }

        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        public decimal InactiveHours { get; set; }

        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        public decimal AverageDayHours { get; set; }

        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        public decimal AveragePercentActive { get; set; }

        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        public decimal AveragePercentWorkHour { get; set; }

        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        public decimal EntertainmentHours { get; set; }

        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        public decimal EntertainmentPercent { get; set; }

        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        public decimal InativeAndEntertainmentPercent { get; set; }

        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        public decimal AvgVariationStartEndHour { get; set; }

        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        public decimal WorkDayHours { get; set; }

        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        public int StatusID { get; set; }

        /// <summary>
        /// EmployeeCreatedDate and LastActivityDate equal DateTime.MinValue when unset, and then
        /// they are omitted when serialized.
        /// </summary>
        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        public DateTime EmployeeCreatedDate { get; set; }

        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        public string GenericProperties { get; set; }

        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        public string LastHostname { get; set; }
        
        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        public DateTime LastActivityDate { get; set; }

        /// <summary>
        /// False is the default, so this flag is omitted from serialized output when false, and a
        /// reader cannot tell false from absent.
        /// </summary>
        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        public bool SummaryIgnoreEntertainment { get; set; }

        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        public int EmployeeAgreementID { get; set; }

        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        public string EmployeeAgreementName { get; set; }

        /// <summary>
        /// EmployeeAgreementNameResource is computed on each read and is not a DataMember, so
        /// DataContractSerializer does not write it. IDs 1 to 4 return fixed CoreResource labels;
        /// for example, 4 gives lblPJ. Any other ID, including 0 for an unset agreement, returns
        /// EmployeeAgreementName unchanged, which may be null.
        /// </summary>
        public string EmployeeAgreementNameResource
        {
            get
            {
                switch (EmployeeAgreementID)
                {
                    case 1: return CoreResource.lblCLT;
                    case 2: return CoreResource.lblEstagio;
                    case 3: return CoreResource.lblTerceiro;
                    case 4: return CoreResource.lblPJ;
                    default: return EmployeeAgreementName;
                }
            }
        }
    }
}
