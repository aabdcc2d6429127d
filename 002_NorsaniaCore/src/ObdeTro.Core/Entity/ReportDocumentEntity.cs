/*
 * Carries one row of a document report: project name, document name, process executable name and a
 * decimal time sum, on top of BaseEncryptReportEntity's members. It holds no logic, and a zero
 * SumTimecount is omitted when serialized.
 */
using ObdeTro.Core.Entity.Base;
using System;

namespace ObdeTro.Core.Entity
{
    /// <summary>
    ///     Implementação da Entidade ReportDocument
    /// </summary>
    [Serializable]
    [System.Runtime.Serialization.DataContract]
    public class ReportDocumentEntity : BaseEncryptReportEntity
    {
        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        public string ProjectName { get; set; }

        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        public string DocumentName { get; set; }

        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        public string ProcessExe { get; set; }

        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        public decimal SumTimecount { get; set; }
    }
}
