/*
 * Describes a document under a project activity: its own ID, the owning ProjectActivityID, a name,
 * a status ID and created/updated timestamps. It is a plain data contract whose default-valued
 * members are dropped when serialized.
 */
using System;
using ObdeTro.Core.Entity.Base;

namespace ObdeTro.Core.Entity
{
    /// <summary>
    ///     Implementação da Entidade ProjectActivityDocument
    /// </summary>
    [Serializable]
    [System.Runtime.Serialization.DataContract]
    public class ProjectActivityDocumentEntity : BaseEntity
    {
        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        public int ProjectActivityDocumentID { get; set; }

        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        public int ProjectActivityID { get; set; }

        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        public string Name { get; set; }

        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        public int StatusID { get; set; }
        
        /// <summary>
        /// An unset DateTime equals DateTime.MinValue, which is its default, so it is omitted on
        /// serialization and comes back as MinValue.
        /// </summary>
        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        public DateTime CreatedDate { get; set; }

        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        public DateTime UpdatedDate { get; set; }

    }
}
