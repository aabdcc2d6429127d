using System;

namespace ObdeTro.Core.Entity.Utils
{
    /// <summary>
    /// Monitor Informations
    /// </summary>
    public class MonitorInfo
    {
        /// <summary>
        /// Get or sets the monitor version
        /// </summary>
        public Version MonitorVersion { get; set; }

        /// <summary>
        /// Get or sets the core version
        /// </summary>
        public Version CoreVersion { get; set; }

        /// <summary>
        /// Get or sets the update version
        /// </summary>
        public Version UpdateVersion { get; set; }

        /// <summary>
        /// Get or sets the service version
        /// </summary>
        public Version ServiceVersion { get; set; }

        /// <summary>
        /// Get or sets the description
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Get or sets the clientID
        /// </summary>
        public long ClientID { get; set; }
            
        /// <summary>
        /// Get or sets the domain ID
        /// </summary>
        public string DomainID { get; set; }

        /// <summary>
        /// Returns a value indicating whether Monitor App is deprecated.
        /// </summary>
        /// <returns></returns>
        public bool IsMonitorDeprecated()
        {
            if (MonitorVersion <= new Version(1, 1, 4, 62))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns a value indicating whether Core is deprecated.
        /// </summary>
        /// <returns></returns>
        public bool IsCoreDeprecated()
        {
            if (CoreVersion <= new Version(1, 1, 2, 19))
            {
                return true;
            }

            return false;
        }
    }
}
