/*
 * Stores one position reading for a machine identified by MachineGuid: latitude, longitude,
 * altitude, accuracy, speed, a mock-location flag and its creation time. Filters narrows queries
 * by an optional created-date range, user domain and employee id. Columns carries machine and
 * employee names for display. The constructor creates both holders, and the finalizer drops them.
 */
using ObdeTro.Core.Entity.Base;
using System;
using System.Runtime.Serialization;

namespace ObdeTro.Core.Entity {

    [Serializable()]
    [DataContract()]
    public class MachineLocationEntity : BaseEntity {

        [DataMember(EmitDefaultValue = false)]
        public string MachineGuid { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public DateTime CreatedDate { get; set; }

        /// <summary>
        /// A reading of exactly 0 is omitted from serialized output under EmitDefaultValue false.
        /// The receiver still reads 0, so it cannot tell that reading apart from an unset value.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public double Latitude { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public double Longitude { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public double Altitude { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public double Accuracy { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public double Speed { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public bool IsMockLocation { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public Columns ExtendedColumn { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public Filters ExtendedFilter { get; set; }

        #region MachineLocation

        /// <summary>
        /// Each holder is created only when null. DataContractSerializer does not call
        /// constructors, so after deserialization a holder that was omitted from the input stays
        /// null.
        /// </summary>
        public MachineLocationEntity() {
            if(ExtendedColumn == null) ExtendedColumn = new Columns();
            if(ExtendedFilter == null) ExtendedFilter = new Filters();
        }

        ~MachineLocationEntity() {
            ExtendedColumn = null;
            ExtendedFilter = null;
        }

        #endregion MachineLocation

        #region Filters

        [Serializable()]
        public class Filters : BaseEncryptFilterEntity {

            /// <summary>
            /// Nullable, so an unset bound is null and is omitted from output rather than carried
            /// as DateTime.MinValue.
            /// </summary>
            [DataMember(EmitDefaultValue = false)]
            public DateTime? CreatedDateIni { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public DateTime? CreatedDateEnd { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public string UserDomain { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public int ActivityEmployeeID { get; set; }

        }

        #endregion Filters

        #region Columns

        [Serializable(), DataContract()]
        public class Columns {

            [DataMember(EmitDefaultValue = false)]
            public string MachineName { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public string ActivityEmployeeName { get; set; }

        }

        #endregion Columns
    }
}
