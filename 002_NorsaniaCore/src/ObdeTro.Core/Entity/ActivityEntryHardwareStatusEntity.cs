/*
 * Carries one hardware usage sample for an activity entry. The sample holds CPU, memory, disk and
 * network use as percentages, free disk space, system uptime in seconds, and creation and end
 * times. The constructor creates the nested Filters and Columns holders, so callers can set filter
 * values without null checks. SystemUpTimeFormated turns the raw uptime into display text.
 */
using ObdeTro.Core.Entity.Base;
using System;
using System.Runtime.Serialization;

namespace ObdeTro.Core.Entity {

    [Serializable()]
    [DataContract()]
    public class ActivityEntryHardwareStatusEntity : BaseEntity {

        /// <summary>
        /// With EmitDefaultValue false, a member holding its type's default (0, 0.0, false, null or
        /// DateTime.MinValue) is left out of serialized output. A reader still ends up with that
        /// same default.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public int ActivityEntryHardwareStatusID { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int ActivityEntryID { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public double CPUUsedPerc { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public double MemoryUsedPerc { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public double DiskUsedPerc { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public double DiskFreeSpace { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public double NetworkUsedPerc { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public double SystemUpTime { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public DateTime CreatedDate { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public DateTime EndDate { get; set; }

        /// <summary>
        /// Has no DataMember attribute, so a data contract serializer skips it and this value does
        /// not travel with the entity.
        /// </summary>
        public string GuidIdentifier { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public Columns ExtendedColumn { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public Filters ExtendedFilter { get; set; }

        /// <summary>
        /// Reads SystemUpTime as seconds. For example, 90061.5 gives 1 day, 1 hour, 1 minute, 1
        /// second and 500 ms, shown as "01d 01h:01m:01s:500ms". Day counts above 99 print with more
        /// than two digits. TimeSpan.FromSeconds throws for NaN or for values beyond the TimeSpan
        /// range.
        /// </summary>
        public string SystemUpTimeFormated {
            get {
                TimeSpan ts = TimeSpan.FromSeconds(SystemUpTime);
                return String.Format("{0:D2}d {1:D2}h:{2:D2}m:{3:D2}s:{4:D3}ms",
                                       ts.Days,
                                       ts.Hours,
                                       ts.Minutes,
                                       ts.Seconds,
                                       ts.Milliseconds);
            }
        }

        #region ActivityEntryHardwareStatus

        public ActivityEntryHardwareStatusEntity() {
            ExtendedColumn = new Columns();
            ExtendedFilter = new Filters();
        }

        #endregion ActivityEntryHardwareStatus

        #region Filters

        [Serializable()]
        public class Filters : BaseEncryptFilterEntity {

            [DataMember(EmitDefaultValue = false)]
            public string ActivityEntryGuid { get; set; }

        }

        #endregion Filters

        #region Columns

        [Serializable()]
        public class Columns {

        }

        #endregion Columns
    }
}
