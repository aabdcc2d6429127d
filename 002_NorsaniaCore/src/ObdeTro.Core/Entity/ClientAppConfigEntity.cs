/*
 * Holds no data of its own. It nests the prediction input shape, which is a client ID and a
 * process name, and the output shape, which is a single float PredictedLabel.
 */
using System;
using System.Runtime.Serialization;
using ObdeTro.Core.Entity.Base;

namespace ObdeTro.Core.Entity
{
    [Serializable]
    [DataContract]
    public class ClientAppConfigEntity : BaseEntity
    {
        #region MLNet

        public class MLInput
        {
            [DataMember(EmitDefaultValue = false)]
            public int ClientID { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public string ProcessName { get; set; }
        }

        public class MLOutput
        {
            public float PredictedLabel { get; set; }
        }

        #endregion MLNet
    }
}
