/*
 * Carries one edge of a process map as a data contract: int source and target ends, a value and a
 * weight, plus second counts and copy/paste counts for each end. It has no logic, and any member
 * left at zero is omitted from DataContractSerializer output and read back as zero.
 */
using ObdeTro.Core.Entity.Base;
using System;

namespace ObdeTro.Core.Entity
{
    [Serializable]
    [System.Runtime.Serialization.DataContract]
    public class ProcessMapEdgesEntity : BaseEntity
    {

        /// <summary>
        /// No DataMember sets a Name, so the lower-case property names are the serialized names as
        /// written, and renaming source, target, value or weight changes the contract.
        /// </summary>
        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        public int source { get; set; }

        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        public int target { get; set; }

        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        public int value { get; set; }

        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        public int weight { get; set; }

        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        public int SourceSeconds { get; set; }

        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        public int TargetSeconds { get; set; }

        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        public int SourceCopyCount { get; set; }

        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        public int TargetPasteCount { get; set; }
    }
}
