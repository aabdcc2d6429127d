using System;

namespace ObdeTro.Core.Entity.Utils
{
    /// <summary>
    /// UpdateInfo Class.
    /// </summary>
    public class UpdateInfo
    {
        /// <summary>
        /// Url
        /// </summary>
        public string Url { get; set; }
        /// <summary>
        /// IsAvailable
        /// </summary>
        public bool IsAvailable { get; set; }
        /// <summary>
        /// lastVersion
        /// </summary>
        public Version lastVersion { get; set; }
        /// <summary>
        /// lastDate
        /// </summary>
        public DateTime lastDate { get; set; }
        /// <summary>
        /// resource
        /// </summary>
        public string Resource { get; set; }
        /// <summary>
        /// is 64 Bits
        /// </summary>
        public bool Is64Bits { get; set; }
        /// <summary>
        /// Machine Name
        /// </summary>
        public string MachineName { get; set; }
        /// <summary>
        /// Domain ID
        /// </summary>
        public string DomainID { get; set; }

        /// <summary>
        /// Class Constructor
        /// </summary>
        public UpdateInfo()
        {
            // Both assignments equal the type defaults. A new instance therefore reports no update
            // available and a lastDate of DateTime.MinValue, which is the same value as
            // default(DateTime).
            IsAvailable = false;
            lastDate = DateTime.MinValue;
        }
    }
}
