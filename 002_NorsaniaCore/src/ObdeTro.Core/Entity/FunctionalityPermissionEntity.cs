/*
 * Grants one user, within one client, select, insert, update and delete rights on a functionality.
 * It also carries weekly overtime and weekend hour limits, plus lunch and rest release flags.
 * GetPermission picks one of the four rights from the nested List enum, and Copy gives a shallow
 * duplicate. Columns holds display names for the functionality and user.
 */
using ObdeTro.Core.Entity.Base;
using System;
using System.Runtime.Serialization;

namespace ObdeTro.Core.Entity {

    [Serializable()]
    [DataContract()]
    public class FunctionalityPermissionEntity : BaseEntity {

        [DataMember(EmitDefaultValue = false)]
        public int FunctionalityPermissionID { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int FunctionalityID { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public bool CanSelect { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public bool CanInsert { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public bool CanUpdate { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public bool CanDelete { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int ClientID { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int UserID { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int UpdatedUserID { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public DateTime UpdatedDate { get; set; }

        /// <summary>
        /// Stored as plain ints with no range check in this class. A zero is omitted from
        /// serialized output under EmitDefaultValue false.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public int MaxOvertimeHoursWeek { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int MaxHoursSaturday { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int MaxHoursSunday { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public bool HasLunchRelease { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public bool HasRestRelease { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public Filters ExtendedFilter { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public Columns ExtendedColumn { get; set; }

        #region FunctionalityPermission

        public FunctionalityPermissionEntity() {
            ExtendedFilter = new Filters();
            ExtendedColumn = new Columns();
        }

        /// <summary>
        /// Inside this class, List means the nested permission enum, not FunctionalityEntity.List.
        /// CanInsert, CanUpdate and CanDelete return their own flag. CanSelect, and any value
        /// outside 0–3 such as (List)7, fall to the default branch and return CanSelect.
        /// </summary>
        public bool GetPermission(List eFunctPerm) {
            switch(eFunctPerm) {
                case List.CanInsert: return CanInsert;
                case List.CanUpdate: return CanUpdate;
                case List.CanDelete: return CanDelete;
                default: return CanSelect;
            }
        }

        /// <summary>
        /// MemberwiseClone copies the flags and limits by value but shares ExtendedFilter and
        /// ExtendedColumn with the original.
        /// </summary>
        public FunctionalityPermissionEntity Copy() {
            return (FunctionalityPermissionEntity)this.MemberwiseClone();
        }

        #endregion FunctionalityPermission

        #region Enum

        /// <summary>
        /// Values are explicit, so adding a member does not renumber the existing four.
        /// </summary>
        public enum List {
            CanSelect = 0,
            CanInsert = 1,
            CanUpdate = 2,
            CanDelete = 3
        }

        #endregion Enum

        #region Filters

        [Serializable(), DataContract()]
        public class Filters {
        }

        #endregion Filters

        #region Columns

        [Serializable(), DataContract()]
        public class Columns {

            [DataMember(EmitDefaultValue = false)]
            public string FunctionalityCode { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public string UserName { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public string FunctionalityDescription { get; set; }

        }

        #endregion Columns
    }
}
