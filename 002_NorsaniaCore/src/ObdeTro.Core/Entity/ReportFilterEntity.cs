/*
 * Collects the parameters for a report query: client, user and group scope, project and activity,
 * a date range, result count and ordering choices, process-map options and anonymity flags. Three
 * ID-list string properties fall back to the matching single ID when no list has been set, so a
 * caller that only sets ClientGroupId, ActivityEmployeeID or CategoryEntryID still gets a one-item
 * list. Those lists are serialized through their private backing members, which the data contract
 * can reach even though they are private.
 */
using System;
using System.Runtime.Serialization;
using ObdeTro.Core.Entity.Base;

namespace ObdeTro.Core.Entity
{ 
    [Serializable]
    [DataContract]
    public class ReportFilterEntity : BaseEntity
    { 
        /// <summary>
        /// Its four names match properties of ReportPieChartEntity; PercentTimeCount is 0, so it is
        /// the value a new filter starts with, and it is omitted when serialized.
        /// </summary>
        public enum ReportFilterOrderOption
        {
            PercentTimeCount = 0,
            QtdHostName = 1,
            TotalQuantity = 2,
            PercentQuantity = 3
        }

        /// <summary>
        /// Default is 0, so a new filter starts with it, and it is left out of serialized output
        /// like other default values.
        /// </summary>
        public enum ReportFilterDatePart
        {
            Default = 0,
            Month = 1,
            Week = 2
        }

        [DataMember(EmitDefaultValue = false)]
        public Int32  ClientID { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public Int32 UserID { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public int ClientGroupId { get; set; }

        /// <summary>
        /// The private field, not the property, is the data member, so serialization stores only
        /// what was set explicitly or already seeded by a read of ClientGroupIdList.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        string _ClientGroupIdList = string.Empty;
        public string ClientGroupIdList
        {
            // Reading seeds the field: with no list set and ClientGroupId 7, it returns "7" and
            // keeps that value, so a later change to ClientGroupId no longer shows here. An empty
            // list with no positive ClientGroupId, or the literal text "null", yields an empty
            // string, and the getter never returns null.
            get
            {
                if (string.IsNullOrEmpty(_ClientGroupIdList) && ClientGroupId > 0)
                {
                    _ClientGroupIdList = ClientGroupId.ToString();
                }
                else if (string.IsNullOrEmpty(_ClientGroupIdList) || _ClientGroupIdList == "null")
                    _ClientGroupIdList = string.Empty;

                return _ClientGroupIdList;
            } 
            set
            {
                _ClientGroupIdList = value;
            }
        }

        [DataMember(EmitDefaultValue = false)]
        string _ActivityEmployeeIDList = string.Empty;
        public string ActivityEmployeeIDList
        {
            // Works like ClientGroupIdList. ActivityEmployeeID is nullable, and a null ID does not
            // compare as greater than 0, so a null ID never seeds the list.
            get
            {
                if (string.IsNullOrEmpty(_ActivityEmployeeIDList) && ActivityEmployeeID > 0)
                {
                    _ActivityEmployeeIDList = ActivityEmployeeID.ToString();
                }
                else if (string.IsNullOrEmpty(_ActivityEmployeeIDList) || _ActivityEmployeeIDList == "null")
                    _ActivityEmployeeIDList = string.Empty;

                return _ActivityEmployeeIDList;
            }
            set
            {
                _ActivityEmployeeIDList = value;
            }
        }
        
        [DataMember(EmitDefaultValue = false)]
        public int? ProjectID { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int? ProjectActivityID { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public DateTime? DateIni { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public DateTime? DateEnd { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public int? ActivityEmployeeID { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public string Description { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public Int32 SelectTop { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public ReportFilterOrderOption OrderOptions { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public int? CategoryEntryID { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public bool SearchSubgroups { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public ReportFilterDatePart SearchDatePart { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public int QtNodes { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public int QtEdges { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public int ReportID { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public int ProcessMapsReferenceID { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public int ActionProcessReference { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public int ActionNodeFilter { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public string NodeListFilter { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public string NodePersonListFilter { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public Nullable<int> EmployeeAgreementID { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public int NivelDetalhes { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public bool HasAnonymization { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public bool NoCommunication { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public bool NoEntertainment { get; set; }

        /// <summary>
        /// Unlike the other two lists, this backing member is an auto-property with no initializer,
        /// so it starts as null; the getter below treats null the same as an empty string.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        private string categoryEntryIDList { get; set; }
        public string CategoryEntryIDList
        {
            // Same seeding rule, using CategoryEntryID: a null or non-positive ID leaves the list
            // empty.
            get
            {
                if (string.IsNullOrEmpty(categoryEntryIDList) && CategoryEntryID > 0)
                {
                    categoryEntryIDList = CategoryEntryID.ToString();
                }
                else if (string.IsNullOrEmpty(categoryEntryIDList) || categoryEntryIDList == "null")
                    categoryEntryIDList = string.Empty;

                return categoryEntryIDList;
            }
            set
            {
                categoryEntryIDList = value;
            }
        }

        [DataMember(EmitDefaultValue = false)]
        public String ActionHour { get; set; }
    }  
}
