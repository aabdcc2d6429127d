/*
 * Holds one row of a top-entertainment-sites report per employee: total active time, time on
 * entertainment sites and their percentage, all decimals that this class stores but never
 * computes.
 */
using System;
using System.Runtime.Serialization;
using ObdeTro.Core.Entity.Base;

namespace ObdeTro.Core.Entity
{
    [Serializable]
    [DataContract()]
    public class ReportTopEntertainmentSitesEmployeesEntity : BaseEncryptReportEntity
    {
        [DataMember(EmitDefaultValue = false)]
        public int ActivityEmployeeID { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string GroupName { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public decimal TotalActiveTime { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public decimal EntertainmentSitesTime { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public decimal PercentEntertainmentSites { get; set; }
        
    }
}
