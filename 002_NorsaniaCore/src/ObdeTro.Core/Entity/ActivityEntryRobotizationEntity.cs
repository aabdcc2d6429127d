/*
 * Records a robotization entry for an activity entry, identified by a Guid and a creation time.
 * Nested Filters carries query criteria: the activity entry guid, a StartPeriod–EndPeriod window,
 * and project activity, employee, client and user ids. Columns carries a FileName for results. The
 * constructor creates both holders, and the finalizer drops them.
 */
using ObdeTro.Core.Entity.Base;
using System;
using System.Runtime.Serialization;

namespace ObdeTro.Core.Entity {

    [Serializable()]
    [DataContract()]
    public class ActivityEntryRobotizationEntity : BaseEntity {

        [DataMember(EmitDefaultValue = false)]
        public int ActivityEntryRobotizationID { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int ActivityEntryID { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string Guid { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public DateTime CreatedDate { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public Columns ExtendedColumn { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public Filters ExtendedFilter { get; set; }

        #region ActivityEntryRobotization

        /// <summary>
        /// DataContractSerializer does not run constructors. With that serializer, these holders
        /// stay null after deserialization if their members were absent from the input.
        /// </summary>
        public ActivityEntryRobotizationEntity() {
            ExtendedColumn = new Columns();
            ExtendedFilter = new Filters();
        }

        /// <summary>
        /// Finalizer; it only clears the references to the two nested holders.
        /// </summary>
        ~ActivityEntryRobotizationEntity() {
            ExtendedColumn = null;
            ExtendedFilter = null;
        }

        #endregion ActivityEntryRobotization

        #region Filters

        public class Filters : BaseEncryptFilterEntity {

            [DataMember(EmitDefaultValue = false)]
            public string ActivityEntryGuid { get; set; }

            /// <summary>
            /// With EmitDefaultValue false, an unset DateTime (DateTime.MinValue) or a zero id is
            /// omitted from serialized output. The receiver sees the same default as if the value
            /// had never been set.
            /// </summary>
            [DataMember(EmitDefaultValue = false)]
            public DateTime StartPeriod { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public DateTime EndPeriod { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public int ProjectActivityID { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public int ActivityEmployeeID { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public int ClientID { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public int UserID { get; set; }
        }

        #endregion Filters

        #region Columns

        public class Columns {

            [DataMember(EmitDefaultValue = false)]
            public string FileName { get; set; }

        }

        #endregion Columns
    }
}
