using System;
using System.Runtime.Serialization;
using ObdeTro.Core.Entity.Base;

namespace ObdeTro.Core.Entity
{
    /// <summary>
    /// Dado de identificação do funcionário (IdentificationTypeID 5 = nome da máquina).
    /// </summary>
    [Serializable]
    [DataContract]
    public class ActivityEmployeeDataEntity : BaseEntity
    {
        [DataMember(EmitDefaultValue = false)]
        public int IdentificationTypeID { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string IdentificationNumber { get; set; }
    }
}
