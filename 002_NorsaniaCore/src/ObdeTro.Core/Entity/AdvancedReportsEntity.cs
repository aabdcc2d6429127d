/*
 * A data-contract entity with no members of its own beyond those of BaseEntity.
 */
using System;
using System.Runtime.Serialization;
using ObdeTro.Core.Entity.Base;

namespace ObdeTro.Core.Entity
{
    [Serializable]
    [DataContract]
    public class AdvancedReportsEntity : BaseEntity
    {
    }
}
