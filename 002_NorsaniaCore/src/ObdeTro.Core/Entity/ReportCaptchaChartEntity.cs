/*
 * Holds Success, Fail and Total counts for a chart; Total is stored as given and is not computed
 * here from Success and Fail.
 */
using System;
using System.Runtime.Serialization;
using ObdeTro.Core.Entity.Base;

namespace ObdeTro.Core.Entity
{
    [Serializable]
    [DataContract]
    public class ReportCaptchaChartEntity : BaseEntity
    {
        [DataMember(EmitDefaultValue = false)]
        public Int32 Success { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public Int32 Fail { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public Int32 Total { get; set; }
    }  
}
