using System;
using System.Runtime.Serialization;
using ObdeTro.Core.Entity.Base;

namespace ObdeTro.Core.Entity
{
    /// <summary>
    /// Campo do AD do cliente lido como dado de identificação do tipo IdentificationTypeID.
    /// </summary>
    [Serializable]
    [DataContract]
    public class ClientADFieldEntity : BaseEntity
    {
        [DataMember(EmitDefaultValue = false)]
        public string ADField { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int IdentificationTypeID { get; set; }
    }
}
