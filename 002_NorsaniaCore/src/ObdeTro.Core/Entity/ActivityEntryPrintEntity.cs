/*
 * Carries one image string and an IsCrypt flag. The image is a private field reached only through
 * GetImage and SetImage, which pass the reference through with no conversion.
 */
using System;
using System.Runtime.Serialization;
using ObdeTro.Core.Entity.Base;

namespace ObdeTro.Core.Entity
{
    [Serializable]
    [DataContract]
    public class ActivityEntryPrintEntity : BaseEntity
    {
        /// <summary>
        /// Private, yet serialized by the data contract through DataMember; a null image is left
        /// out.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        private string image;

        /// <summary>
        /// Indica que a imagem está criptografada.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public bool IsCrypt { get; set; }

        public string GetImage()
        {
            return image;
        }

        public void SetImage(string image)
        {
            this.image = image;
        }
    }
}
