/*
 * Defines the client record as a data contract, with nested types for its query filters, extra
 * columns, license limits, domains, default work-journey schedules and an Azure settings block.
 * Every property marked as a data member uses EmitDefaultValue false, so zeros, false, nulls and
 * DateTime.MinValue are left out of serialized output and read back as defaults. The constructor
 * and the Columns constructor give the nested objects non-null starting values, and Copy makes a
 * shallow duplicate that still shares them. JourneyDefault and JourneyDefaultSpecificHour work out
 * daily hours from start, end and lunch minutes, and JourneyDefault also stores its week as a
 * seven-character flag string.
 */
using System;
using System.Runtime.Serialization;
using ObdeTro.Core.Entity.Base;
using System.Collections.Generic;
using System.Xml.Serialization;
namespace ObdeTro.Core.Entity
{
    [Serializable]
    [DataContract]
    public class ClientEntity : BaseEntity
    {
        [DataMember(EmitDefaultValue = false)]
        public int ClientID { get; set; }   
        [DataMember(EmitDefaultValue = false)]
        public string FantasyName { get; set; }  
        [DataMember(EmitDefaultValue = false)]
        public string CompanyName { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public string Domain { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public string DomainID { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public Int32 StatusID { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public DateTime CreatedDate { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public DateTime UpdatedDate { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public Boolean LockMachine { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public Boolean ShutdownMachine { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public Int32 UserResetDays { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public Boolean SummaryIgnoreEntertainment { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public Boolean HideEntertainment { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public Decimal EntertainmentYellow { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public Decimal EntertainmentRed { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public Int32 UtilizationDataRed { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public Int32 UtilizationDataYellow { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public Int32 UtilizationDataGreen { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public String ExtendedData { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public Boolean HasScaleGeneration { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public Filters ExtendedFilter { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public Columns ExtendedColumn { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public string MapaNivel1 { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public string MapaNivel2 { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public string MapaNivel3 { get; set; }
        /// <summary>
        /// RedoRating stays at DateTime.MinValue when unset, which is also the value
        /// EmitDefaultValue drops, and RedoRatingFormat below treats that value as no date.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public DateTime RedoRating { get; set; }
		
		/// <summary>
		/// Not a data member, so data contract serialization skips it. It yields an empty string
		/// for DateTime.MinValue and otherwise gives a two-digit day, a two-digit month and a
		/// four-digit year. The slashes in a custom format are replaced by the current culture's
		/// date separator, so the output can differ between cultures.
		/// </summary>
		public string RedoRatingFormat
        {
            get
            {
                if (RedoRating == DateTime.MinValue)
                {
                    return string.Empty;
                }
                return RedoRating.ToString("dd/MM/yyyy");
            }
        }

		/// <summary>
		/// Nullable, so null is the unset state and is omitted when serialized; unlike RedoRating,
		/// a DateTime.MinValue stored here would still be written out.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
        public DateTime? ExpirationDate { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public Int16 DaysToPurge { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public Boolean HasJourneyExceptionRequestApprover { get; set; }
        /// <summary>
        /// Starts the three name strings as empty rather than null and creates ExtendedFilter and
        /// ExtendedColumn, so a freshly constructed object can be read without null checks.
        /// DomainID, ExtendedData, the MapaNivel strings and the lists inside Columns stay null.
        /// Data contract deserialization does not run this constructor, so members that are absent
        /// from the input stay null in that case.
        /// </summary>
        public ClientEntity()
        { 
            FantasyName = String.Empty;
            CompanyName = String.Empty;
            Domain = String.Empty;
            ExtendedFilter = new Filters();
            ExtendedColumn = new Columns();
        }

        /// <summary>
        /// MemberwiseClone makes a shallow copy. Value-type and string properties can be changed
        /// independently afterwards, but ExtendedFilter, ExtendedColumn and everything under them
        /// are the same objects in both instances, so changing copy.ExtendedColumn.DomainList also
        /// changes what the original sees.
        /// </summary>
        public ClientEntity Copy()
        {
            return (ClientEntity)this.MemberwiseClone();
        }

        /// <summary>
        /// Values grouped under ExtendedFilter; User is an object reference, so it too is shared
        /// between an instance and its Copy.
        /// </summary>
        [Serializable]
        [DataContract]
        public class Filters
        {
            [DataMember(EmitDefaultValue = false)]
            public Int32 UserID { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public UserEntity User { get; set; }
            [DataMember(EmitDefaultValue = false)]
            public Boolean ExceededLicenses { get; set; }
        }

        [Serializable]
        [DataContract]
        public class Columns
        {
            /// <summary>
            /// Creates AzureConfig so every Columns built this way has one; DomainList and
            /// JourneyDefaultConf are not created here and stay null until assigned.
            /// </summary>
            public Columns()
            {
                AzureConfig = new ClientAzure();
            }
            [DataMember(EmitDefaultValue = false)]
            public Int32 ActivedEmployee { get; set; }
            [DataMember(EmitDefaultValue = false)]
            public Int32 ActivedEmployeeWithEntry { get; set; }
            [DataMember(EmitDefaultValue = false)]
            public Boolean ExceededLicenses { get; set; }
            /// <summary>
            /// Distinct from the outer ClientEntity.ExtendedData, which is a plain string; nothing
            /// here converts one into the other.
            /// </summary>
            [DataMember(EmitDefaultValue = false)]
            public ExtendedDataDef ExtendedData { get; set; }
            [DataMember(EmitDefaultValue = false)]
            public List<ClientDomain> DomainList { get; set; }
            [DataMember(EmitDefaultValue = false)]
            public string ADServer { get; set; }
            [DataMember(EmitDefaultValue = false)]
            public List<JourneyDefault> JourneyDefaultConf { get; set; }
            [DataMember(EmitDefaultValue = false)]
            public Int32 HasNewEmployeeStatus { get; set; }
            [DataMember(EmitDefaultValue = false)]
            public Int32 HasAllTimeProjectControl { get; set; }
            [DataMember(EmitDefaultValue = false)]
            public Boolean HasLunchControl { get; set; }
            [DataMember(EmitDefaultValue = false)]
            public Boolean HasRestControl { get; set; }
            [DataMember(EmitDefaultValue = false)]
            public Boolean HasDocumentTrace { get; set; }
            [DataMember(EmitDefaultValue = false)]
            public ClientAzure AzureConfig { get; set; }
        }

        /// <summary>
        /// Both counts are Int16, limiting each to the range -32768 to 32767.
        /// </summary>
        [Serializable]
        [DataContract]
        public class ExtendedDataDef
        {
            [DataMember(EmitDefaultValue = false)]
            public Int16 NumberLicenses { get; set; }
            [DataMember(EmitDefaultValue = false)]
            public Int16 NumberLicensesAlert { get; set; }
        }

        /// <summary>
        /// Entry type for Columns.DomainList, holding the same pair of values as the Domain and
        /// DomainID on the client itself.
        /// </summary>
        [Serializable]
        [DataContract]
        public class ClientDomain 
        {
            [DataMember(EmitDefaultValue = false)]
            public string Domain { get; set; }
            [DataMember(EmitDefaultValue = false)]
            public string DomainID { get; set; }
        }

        /// <summary>
        /// Schedule settings keyed by ClientID, ClientGroupID and JourneyTypeID, with optional
        /// per-weekday entries in Hours.
        /// </summary>
        [Serializable]
        [DataContract]
        public class JourneyDefault 
        { 
            [DataMember(EmitDefaultValue = false)] 
            public Int32 ClientID { get; set; }
            [DataMember(EmitDefaultValue = false)] 
            public Int32 ClientGroupID { get; set; }
            [DataMember(EmitDefaultValue = false)] 
            public String ClientGroupName { get; set; }
            [DataMember(EmitDefaultValue = false)] 
            public Int32 JourneyTypeID { get; set; }
            [DataMember(EmitDefaultValue = false)] 
            public TimeSpan StartTime { get; set; }
            [DataMember(EmitDefaultValue = false)] 
            public TimeSpan EndTime { get; set; }
            [DataMember(EmitDefaultValue = false)]
            public double JourneyHours { get; set; }

            /// <summary>
            /// Computed, not a data member. With FlexibleSchedule set it returns the stored
            /// JourneyHours unchanged. Otherwise it returns 0 when StartTime equals
            /// TimeSpan.MinValue or EndTime is zero, and in all other cases returns EndTime minus
            /// lunch minus StartTime, in hours. For example, 08:00 to 17:00 with AmountLunch 60
            /// gives 17:00 − 1:00 − 8:00 = 8.0 hours. No wrap past midnight is applied, so an
            /// EndTime earlier than StartTime comes out negative.
            /// </summary>
            public double WorkDayHours
            {
                get
                {
                    if (this.FlexibleSchedule)
                    {
                        return this.JourneyHours;
                    }
                    if (StartTime == TimeSpan.MinValue)
                    {
                        return 0;
                    }
                    if (EndTime == TimeSpan.Zero)
                    {
                        return 0;
                    }
                    // AmountLunch is read as minutes and forced negative, so both 60 and -60
                    // subtract one hour; a lunch of zero leaves EndTime as it is.
                    int Lunch = AmountLunch;
                    if (Lunch > 0)
                    {
                        Lunch = -1 * Lunch;
                    }
                    TimeSpan Work = EndTime.Add(new TimeSpan(0, Lunch, 0)) - StartTime;
                    return Work.TotalHours;
                }
            }
            
            [DataMember(EmitDefaultValue = false)]
            public Int32 AmountLunch { get; set; }
            [DataMember(EmitDefaultValue = false)] 
            public Boolean FlexibleSchedule { get; set; }
            [DataMember(EmitDefaultValue = false)] 
            public Boolean LockMachine { get; set; }
            [DataMember(EmitDefaultValue = false)] 
            public Int32 LockTolerance { get; set; }
            /// <summary>
            /// XmlSerializer writes a TimeSpan as an empty element, so XmlIgnore hides the lunch
            /// times from it and the tick-count properties below carry them instead; the data
            /// contract still serializes these TimeSpan members directly.
            /// </summary>
            [XmlIgnore]
            [DataMember(EmitDefaultValue = false)] 
            public TimeSpan LunchStartTime { get; set; }
            [XmlIgnore]
            [DataMember(EmitDefaultValue = false)] 
            public TimeSpan LunchEndTime { get; set; }

            /// <summary>
            /// Round-trips LunchStartTime through its tick count as a long, which XmlSerializer can
            /// write; 12:00 becomes 432000000000 ticks and back again. It has no DataMember, so the
            /// data contract ignores it and sends only the TimeSpan.
            /// </summary>
            public long LunchStartTimeSerializable
            {
                get { return LunchStartTime.Ticks; }
                set { LunchStartTime = new TimeSpan(value); }
            }

            /// <summary>
            /// Same tick-based round trip for LunchEndTime.
            /// </summary>
            public long LunchEndTimeSerializable
            {
                get { return LunchEndTime.Ticks; }
                set { LunchEndTime = new TimeSpan(value); }
            }
            [DataMember(EmitDefaultValue = false)] 
            public Int16 AmountRest { get; set; }
            [DataMember(EmitDefaultValue = false)] 
            public Boolean FlexibleLunch { get; set; }
            [DataMember(EmitDefaultValue = false)] 
            public Double  ExtraHours { get; set; }
            [DataMember(EmitDefaultValue = false)] 
            public Double LunchStartWarning { get; set; }
            [DataMember(EmitDefaultValue = false)] 
            public Double LunchEndWarning { get; set; }
            [DataMember(EmitDefaultValue = false)] 
            public String  Days { get; set; }
            [DataMember(EmitDefaultValue = false)]
            public Int16 ShutdownMachine { get; set; }
            [DataMember(EmitDefaultValue = false)] 
            public List<JourneyDefaultSpecificHour> Hours { get; set; }

            /// <summary>
            /// Builds Days as seven characters, '1' for true and '0' for false, from Sunday to
            /// Saturday; passing true only for Monday through Friday gives "0111110".
            /// </summary>
            public void SetDays(Boolean Sunday, Boolean Monday, Boolean Tuesday, Boolean Wednesday, Boolean Thursday,
                                Boolean Friday, Boolean Saturday)
            {
               this.Days =  (Sunday ? "1" : "0") + (Monday ? "1" : "0") + (Tuesday ? "1" : "0") + (Wednesday ? "1" : "0") + 
                            (Thursday ? "1" : "0") + (Friday ? "1" : "0") + (Saturday ? "1" : "0");
            }

            [Serializable]
            [DataContract] 
            public class JourneyDefaultSpecificHour 
            { 
                /// <summary>
                /// WeekDay runs from 1 for Sunday to 7 for Saturday, the same Sunday-first order as
                /// JourneyDefault.Days, where Sunday sits at character index 0.
                /// </summary>
                [DataMember(EmitDefaultValue = false)] 
                public Int32  WeekDay { get; set; }
                /// <summary>
                /// Maps WeekDay 1 to 7 to Portuguese day names, Sunday first; any other number,
                /// including 0, returns an empty string. Not a data member.
                /// </summary>
                public string WeekDayName
                { 
                    get {
                            String day = string.Empty; 
                            switch (this.WeekDay)
                            {
                                case 1:
                                    day = "Domingo";
                                    break;
                                case 2:
                                    day = "Segunda-Feira";
                                    break;
                                case 3:
                                    day = "Terça-Feira";
                                    break;
                                case 4:
                                    day = "Quarta-Feira";
                                    break;
                                case 5:
                                    day = "Quinta-Feira";
                                    break;
                                case 6:
                                    day = "Sexta-Feira";
                                    break;
                                case 7:
                                    day = "Sabado";
                                    break;
                            }
                            return day;
                        }
                }
                [DataMember(EmitDefaultValue = false)] 
                public TimeSpan StartTime { get; set; }
                [DataMember(EmitDefaultValue = false)] 
                public TimeSpan EndTime { get; set; }

                /// <summary>
                /// Same calculation as JourneyDefault.WorkDayHours but without the
                /// flexible-schedule branch; it uses its own AmountLunch and returns a decimal. For
                /// example, 09:00 to 13:00 with AmountLunch 0 gives 4. The hours are computed as a
                /// double and then converted with Convert.ToDecimal, so the result keeps the
                /// double's rounding.
                /// </summary>
                public decimal WorkDayHours
                {
                    get
                    {
                        if (StartTime == TimeSpan.MinValue)
                        {
                            return 0;
                        }
                        if (EndTime == TimeSpan.Zero)
                        {
                            return 0;
                        }
                        int Lunch = this.AmountLunch;
                        if (Lunch > 0)
                        {
                            Lunch = -1 * Lunch;
                        }
                        TimeSpan Work = EndTime.Add(new TimeSpan(0, Lunch, 0)) - this.StartTime;
                        return Convert.ToDecimal(Work.TotalHours);
                    }
                }
                [DataMember(EmitDefaultValue = false)]
                public Int32 AmountLunch { get; set; }
                [DataMember(EmitDefaultValue = false)] 
                public Boolean Create { get; set; }
                /// <summary>
                /// ClientID and ClientGroupID have no DataMember, so a data contract round trip
                /// leaves them at 0.
                /// </summary>
                public Int32 ClientID { get; set; }
                public Int32 ClientGroupID { get; set; }
            }
        }

        [Serializable]
        [DataContract]
        public class ClientAzure
        {
            /// <summary>
            /// ClientID and StatusID here are separate from the outer ClientEntity values, and this
            /// code does not keep them in step.
            /// </summary>
            [DataMember(EmitDefaultValue = false)]
            public int ClientID { get; set; }
            [DataMember(EmitDefaultValue = false)]
            public int StatusID { get; set; }
            [DataMember(EmitDefaultValue = false)]
            public string Tenet { get; set; }
            [DataMember(EmitDefaultValue = false)]
            public string Client { get; set; }
        }
    }
}
