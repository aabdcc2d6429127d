/*
 * Holds one day's active time for an employee in a group for a featured-employees report, with
 * WorkDayString giving the day as text.
 */
using ObdeTro.Core.Entity.Base;
using System;

namespace ObdeTro.Core.Entity
{
    /// <summary>
    ///     Implementação da Entidade ReportFeaturedEmployees
    /// </summary>
    [Serializable]
    [System.Runtime.Serialization.DataContract]
    public class ReportFeaturedEmployeesEntity : BaseEncryptReportEntity
    {
        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        public DateTime WorkDay { get; set; }

        /// <summary>
        /// WorkDayString is not a DataMember. It formats WorkDay as two-digit day, two-digit month
        /// and four-digit year, so day 5 of month 3 prints as 05/03 followed by the year. The slash
        /// is the current culture's date separator, and an unset WorkDay prints as 01/01/0001.
        /// </summary>
        public string WorkDayString
        {
            get
            {
                return WorkDay.ToString("dd/MM/yyyy");
            }
        }

        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        public int ActivityEmployeeID { get; set; }

        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        public string GroupName { get; set; }

        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        public decimal ActiveTime { get; set; }

        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        public string GenericProperties { get; set; }
    }
}
