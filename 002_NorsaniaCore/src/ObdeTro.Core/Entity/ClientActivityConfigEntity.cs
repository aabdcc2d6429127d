/*
 * Save writes the configuration as XML to aee/cfg.xml.pt under the current directory, and Load
 * reads that file back. Load returns null when the file is absent or cannot be read. The two paths
 * match only because FileController.Create appends ".pt" to the name Save passes.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using ObdeTro.Core.Entity.Base;
using ObdeTro.Core.Log;
using ObdeTro.Core.Utils;

namespace ObdeTro.Core.Entity
{
    /// <summary>
    /// Configuração de monitoramento do cliente, projeto e funcionário.
    /// </summary>
    [Serializable]
    [DataContract]
    public class ClientActivityConfigEntity : BaseEntity
    {
        public enum MonitorType
        {
            /// <summary>
            /// Zero is also the enum default, so a config whose MonitorControl was never set means
            /// DataNotsend, and EmitDefaultValue leaves it out of the message.
            /// </summary>
            DataNotsend = 0,
            ControlAplication = 1,
            ControlDepartment = 2
        }

        [DataMember(EmitDefaultValue = false)]
        public int ClientID { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int ProjectID { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int ActivityEmployeeID { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public MonitorType MonitorControl { get; set; }

        /// <summary>
        /// It has no DataMember, so the service never sends or receives it, but XmlSerializer still
        /// writes it to the saved file like any public property.
        /// </summary>
        public bool OffLine { get; set; }

        public void Save()
        {
            string xml = SerializeController.SerializeObject(this);

            if (String.IsNullOrEmpty(xml))
                return;

            DiretoryController.Create("aee");

            FileController.Create("aee/cfg.xml", xml);
        }

        public static ClientActivityConfigEntity Load()
        {
            try
            {
                FileInfo fi = new FileInfo("aee/cfg.xml.pt");

                if (fi.Exists)
                    return SerializeController.DeSerializeObject<ClientActivityConfigEntity>(fi);
            }
            catch (Exception e)
            {
                // Read or parse errors are logged and fall through to the null return.
                LogController.Write(e);
            }

            return null;
        }
    }
}
