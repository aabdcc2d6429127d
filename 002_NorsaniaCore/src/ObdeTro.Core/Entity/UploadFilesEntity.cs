/*
 * Holds one uploaded file with its name, content type and raw bytes, tagged with ClientID and
 * UserID. With EmitDefaultValue false, a null FileBinary or zero IDs are left out of serialized
 * output.
 */
using System;
using System.Runtime.Serialization;
using ObdeTro.Core.Entity.Base;

namespace ObdeTro.Core.Entity
{
    [Serializable]
    [DataContract]
    public class UploadFilesEntity : BaseEntity
    {
        [DataMember(EmitDefaultValue = false)]
        public Int32 UploadFilesID { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public String FileName { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public string FileContentType { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public byte[] FileBinary { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public DateTime CreatedDate { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public int ClientID { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public int UserID { get; set; }
    }
}
