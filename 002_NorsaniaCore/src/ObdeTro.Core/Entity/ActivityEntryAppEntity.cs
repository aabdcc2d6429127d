/*
 * Records one process seen during an activity entry, linked by ActivityEntryID, with a use count
 * and an accumulated TimeCount. The constructor fills ExtendedColumn and ExtendedFilter so callers
 * can set filter values without a null check.
 */
using System;
using System.Runtime.Serialization;
using ObdeTro.Core.Entity.Base;

namespace ObdeTro.Core.Entity
{
    [Serializable]
    [DataContract()]
    public class ActivityEntryAppEntity : BaseEntity
    {
        [DataMember(EmitDefaultValue = false)]
        public int ActivityEntryAppID { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public int ActivityEntryID { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public string ProcessName { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public string ProcessExe { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public int Quantity { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public long TimeCount { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public DateTime CreatedDate { get; set; }
        /// <summary>
        /// Has no DataMember, so contract serialization leaves it out, and a deserialized copy
        /// holds the DateTime default.
        /// </summary>
        public DateTime LastStartDate { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public Columns ExtendedColumn { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public Filters ExtendedFilter { get; set; }

        public ActivityEntryAppEntity()
        {
            if (ExtendedColumn == null)
                ExtendedColumn = new Columns();
            if (ExtendedFilter == null)
                ExtendedFilter = new Filters();
        }
        ~ActivityEntryAppEntity()
        {
            this.ProcessName = null;
            this.ProcessExe = null;
            this.ExtendedColumn = null;
            this.ExtendedFilter = null;
        }

        /// <summary>
        /// Adds ActivityEntryGuid to the members inherited from BaseEncryptFilterEntity.
        /// </summary>
        [Serializable()]
        public class Filters : BaseEncryptFilterEntity
        {
            [DataMember(EmitDefaultValue = false)]
            public string ActivityEntryGuid { get; set; }
        }

        [Serializable()]
        public class Columns
        {

        }
    }
}
