/*
 * Records one URL visited during an activity entry, linked by ActivityEntryID. Each record holds
 * the process that showed the URL, a visit count, an accumulated TimeCount, the domain and an
 * IsSearch flag. The constructor always replaces ExtendedColumn and ExtendedFilter with new empty
 * objects, so neither starts null.
 */
using System;
using System.Runtime.Serialization;
using ObdeTro.Core.Entity.Base;

namespace ObdeTro.Core.Entity
{
    [Serializable]
    [DataContract()]
    public class ActivityEntrySiteEntity : BaseEntity
    {
        [DataMember(EmitDefaultValue = false)]
        public int ActivityEntrySiteID { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public int ActivityEntryID { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public string Url { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public string ProcessExe { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public int Quantity { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public long TimeCount { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public DateTime CreatedDate { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public bool IsSearch { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public string UrlDomain { get; set; }
        /// <summary>
        /// Has no DataMember, so contract serialization leaves it out, and a deserialized copy
        /// holds the DateTime default.
        /// </summary>
        public DateTime LastStartDate { get; set; }


        [DataMember(EmitDefaultValue = false)]
        public Columns ExtendedColumn { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public Filters ExtendedFilter { get; set; }

        public ActivityEntrySiteEntity()
        {
            ExtendedColumn = new Columns();
            ExtendedFilter = new Filters();
        }

        ~ActivityEntrySiteEntity()
        {
            this.Url = null;
            this.UrlDomain = null;
            this.ProcessExe = null;
            this.ExtendedColumn = null;
            this.ExtendedFilter = null;
        }

        /// <summary>
        /// Filter object that carries an ActivityEntryGuid on top of the members inherited from
        /// BaseEncryptFilterEntity.
        /// </summary>
        public class Filters : BaseEncryptFilterEntity
        {
            [DataMember(EmitDefaultValue = false)]
            public string ActivityEntryGuid { get; set; }
        }

        public class Columns
        {

        }
    }
}
