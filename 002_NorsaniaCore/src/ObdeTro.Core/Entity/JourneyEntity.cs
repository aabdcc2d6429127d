using ObdeTro.Core.Entity.Base;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace ObdeTro.Core.Entity
{
    /// <summary>
    /// Entity class that represent table Journey on database
    /// </summary>
    [Serializable]
    [DataContractAttribute]
    public class JourneyEntity : BaseEntity
    {
        #region [ Properties ]
        /// <summary>
        /// This method gets or sets a value that will be used for ID property on database
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public int ID { get; set; }

        /// <summary>
        /// This method gets or sets a value that will be used for StartDate property on database
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public DateTime StartDate { get; set; }

        /// <summary>
        /// This method gets or sets a value that will be used for EndDate property on database
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public DateTime? EndDate { get; set; }

        /// <summary>
        /// This method gets or sets a value that will be used for ActivityEmployeeID property on database
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public int ActivityEmployeeID { get; set; }

        /// <summary>
        /// This method gets or sets a value that will be used for JourneyTypeID property on database.
        /// Dominio Jornada
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public int JourneyTypeID { get; set; }
        
        /// <summary>
        /// This method gets or sets a value that will be used for StartTime property on database
        /// </summary>
        [XmlIgnore] //XmlSerializer nao consegue serializar tipo System.TimeSpan, config no config manager de CarregarArquivoXML
        [DataMember(EmitDefaultValue = false)]
        public TimeSpan StartTime { get; set; }

        /// <summary>
        /// This method gets or sets a value that will be used for EndTime property on database
        /// </summary>
        [XmlIgnore] //XmlSerializer nao consegue serializar tipo System.TimeSpan, config no config manager de CarregarArquivoXML
        [DataMember(EmitDefaultValue = false)]
        public TimeSpan EndTime { get; set; }

        /// <summary>
        /// Ticks mirror of EndTime for XmlSerializer. It has no DataMember, so only XML carries it.
        /// Example: 18:00 is 648,000,000,000 ticks.
        /// </summary>
        public long EndTimeSerializable
        {
            get
            {
                //XmlSerializer nao consegue serializar tipo System.TimeSpan, workaround para ser configurado como Serializable no config manager de CarregarArquivoXML
                return this.EndTime.Ticks;
            }
            set
            {
                //XmlSerializer nao consegue serializar tipo System.TimeSpan, workaround para ser configurado como Serializable no config manager de CarregarArquivoXML
                this.EndTime = TimeSpan.FromTicks(value);
            }
        }

        /// <summary>
        /// Same ticks mirror for StartTime. Get and set go straight through, so the two never
        /// disagree.
        /// </summary>
        public long StartTimeSerializable
        {
            get
            {
                //XmlSerializer nao consegue serializar tipo System.TimeSpan, workaround para ser configurado como Serializable no config manager de CarregarArquivoXML
                return this.StartTime.Ticks;
            }
            set
            {
                //XmlSerializer nao consegue serializar tipo System.TimeSpan, workaround para ser configurado como Serializable no config manager de CarregarArquivoXML
                this.StartTime = TimeSpan.FromTicks(value);
            }
        }


        /// <summary>
        /// Esse atributo quando utilizado para total de horas para jornada que não são fixas por dia,
        /// Por exemplo quando JourneyTypeID = 4 = Dias Específicos,
        /// Portanto para esses casos, não tem como verificar o horário de inicio e fim,
        /// Então esse atributo mostra o total de horas da jornada
        /// Esse atributo também é usado pelo XMLParameter para passar o tempo limite de bloqueio caso FlexibleSchedule = true;
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public double JourneyHours { get; set; }


        /// <summary>
        /// Essa property retorna a quantidade de tempo da jornada,
        /// sua principal assinatura é quando tem alguma jornada sem horário definido,
        /// por exemplo: Dias específicos ou Plantão 12x36
        /// </summary>
        public double WorkDayHours
        {
            // Order of precedence: today's JourneyPreview first, then JourneyHours for a flexible
            // schedule, then StartTime to EndTime minus lunch.
            get
            {
                //se houver o método CalcularPrevia do WS foi executado e para cada dia calculado existira um JourneyPreview
                if (this.JourneyPreviews != null && this.JourneyPreviews.Count > 0)
                {
                    // Only the preview whose WorkDay falls on DateTime.Today counts. A preview of
                    // exactly 24 hours is passed over, and the later rules apply.
                    var currJourneyPreview = this.JourneyPreviews.Find(jp => jp.WorkDay.Date == DateTime.Today);
                    if (currJourneyPreview != null && currJourneyPreview.WorkDayHours != 24)
                        return (double)currJourneyPreview.WorkDayHours;

                }

                //Trata Jornada Flexivel
                if (this.FlexibleSchedule)
                {
                    return this.JourneyHours;
                }


                //Tratar qualquer status nulo
                if (this.StartTime == TimeSpan.MinValue)
                    return 0;

                if (this.EndTime == TimeSpan.MinValue)
                    return 0;


                //tratar negativo
                var lunch = this.AmountLunch;

                // AmountLunch is in minutes and is subtracted whether it is stored as positive or
                // negative. For example, 60 and -60 both remove one hour.
                if (lunch > 0)
                    lunch = -1 * lunch;

                //retorna a quantidade de hora que o usuario realmente trabalha
                TimeSpan endTime = this.EndTime;
                // An end earlier than the start is an overnight shift. For 22:00 to 06:00 with 60
                // lunch minutes: 30:00 - 1h - 22:00 = 7 hours.
                if (this.StartTime > this.EndTime)
                    endTime = this.EndTime.Add(new TimeSpan(1, 0, 0, 0));

                // Day shift example: 08:00 to 18:00 with 60 lunch minutes gives 9.0. Equal start
                // and end give minus the lunch time.
                return (endTime.Add(new TimeSpan(0, lunch, 0)) - this.StartTime).TotalHours;
            }


        }

        /// <summary>
        /// This method gets or sets a value that will be used for AmountLunch property on database
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public int AmountLunch { get; set; }

        /// <summary>
        /// This method gets or sets a value that will be used for FlexibleSchedule property on database
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Boolean FlexibleSchedule { get; set; }

        /// <summary>
        /// This method gets or sets a value that will be used for TrustedPosition property on database
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Boolean TrustedPosition { get; set; }

        /// <summary>
        /// This method gets or sets a value that will be used for ApprovedShift property on database
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Boolean ApprovedShift { get; set; }

        /// <summary>
        /// This method gets or sets a value that will be used for Birthdate property on database
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public DateTime? Birthdate { get; set; }

        /// <summary>
        /// This method gets or sets a value that will be used for LastUpdate property on database
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public DateTime LastUpdate { get; set; }

        /// <summary>
        /// This method gets or sets a value that will be used for LockMachine property on database
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Boolean LockMachine { get; set; }

        /// <summary>
        /// This method gets or sets a value that will be used for ShutdownMachine property on database
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public short ShutdownMachine { get; set; }

        /// <summary>
        /// This method gets or sets a value that will be used for LockTolerance property on database
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public int LockTolerance { get; set; }

        /// <summary>
        /// This method gets or sets a value that will be used for LunchStartTime property on database
        /// </summary>
        [XmlIgnore] //XmlSerializer nao consegue serializar tipo System.TimeSpan, config no config manager de CarregarArquivoXML		
        [DataMember(EmitDefaultValue = false)]
        public TimeSpan LunchStartTime { get; set; }

        /// <summary>
        /// This method gets or sets a value that will be used for LunchEndTime property on database
        /// </summary>
        [XmlIgnore] //XmlSerializer nao consegue serializar tipo System.TimeSpan, config no config manager de CarregarArquivoXML
        [DataMember(EmitDefaultValue = false)]
        public TimeSpan LunchEndTime { get; set; }

        public long LunchStartTimeSerializable
        {
            get
            {
                //XmlSerializer nao consegue serializar tipo System.TimeSpan, workaround para ser configurado como Serializable no config manager de CarregarArquivoXML
                return this.LunchStartTime.Ticks;
            }
            set
            {
                //XmlSerializer nao consegue serializar tipo System.TimeSpan, workaround para ser configurado como Serializable no config manager de CarregarArquivoXML
                this.LunchStartTime = TimeSpan.FromTicks(value);
            }
        }

        public long LunchEndTimeSerializable
        {
            get
            {
                //XmlSerializer nao consegue serializar tipo System.TimeSpan, workaround para ser configurado como Serializable no config manager de CarregarArquivoXML
                return this.LunchEndTime.Ticks;
            }
            set
            {
                //XmlSerializer nao consegue serializar tipo System.TimeSpan, workaround para ser configurado como Serializable no config manager de CarregarArquivoXML
                this.LunchEndTime = TimeSpan.FromTicks(value);
            }
        }

        /// <summary>
        /// This method gets or sets a value that will be used for AmountRest property on database
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public short AmountRest { get; set; }

        /// <summary>
        /// This method gets or sets a value that will be used for FlexibleLunch property on database
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Boolean FlexibleLunch { get; set; }

        /// <summary>
        /// This method gets or sets a value that will be used for ExtraHours property on database
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public double ExtraHours { get; set; }

        /// <summary>
        /// This method gets or sets a value that will be used for LunchStartWarning property on database
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public double LunchStartWarning { get; set; }

        /// <summary>
        /// This method gets or sets a value that will be used for LunchEndWarning property on database
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public double LunchEndWarning { get; set; }

        /// <summary>
        /// This method gets or sets a value that will be used for CreatedDate property on database
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public DateTime CreatedDate { get; set; }

        /// <summary>
        /// This method gets or sets a value that will be used for UpdatedJorneyDate property on database
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public DateTime UpdatedJorneyDate { get; set; }


        /// <summary>
        /// This property represents the extended columns that will returned on freightProc functions
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Columns ExtendedColumn { get; set; }

        /// <summary>
        /// This property represents the extended filters that will be used on freightProc functions
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Filter ExtendedFilter { get; set; }

        /// <summary>
        /// Esse atributo como tem um alto custo para ser configurado esta adicionando somente quando necessário
        /// ObdeTro.XMLParameter.XMLParameter.GetXMLParameterJourney(Entity.LoginEntity loggedUser, ref Entity.JourneyEntity journey, ref Entity.StyleEntity style, ref Entity.LockUserConfigEntity lockUserConfig, ref Entity.LockUserVacationEntity lockUserVacation)
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public List<JourneyPreview> JourneyPreviews { get; set; }

        /// <summary>
        /// Esse atributo fica com as entries do colaborador do ultimo dia resgistrado na jornada
        /// </summary>
        [XmlIgnore]	//XmlSerializer nao consegue serializar tipo System.TimeSpan, config no config manager de CarregarArquivoXML
        [DataMember(EmitDefaultValue = false)]
        public List<JourneyEntriesEntity> LastJourneyEntries { get; set; }

        /// <summary>
        /// The private field is the DataMember, so DataContractSerializer writes the raw text,
        /// while XmlSerializer sees the public property below.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        private string _ActivityEmployeeIDList = string.Empty;
        public string ActivityEmployeeIDList
        {
            get
            {

                // The getter writes back to the field. An empty list becomes the single
                // ActivityEmployeeID (42 gives "42"), and the text "null" becomes empty. With
                // ActivityEmployeeID 0, an empty list stays empty.
                if (string.IsNullOrEmpty(this._ActivityEmployeeIDList) && this.ActivityEmployeeID > 0)
                {
                    this._ActivityEmployeeIDList = this.ActivityEmployeeID.ToString();
                }
                else if (string.IsNullOrEmpty(this._ActivityEmployeeIDList) || this._ActivityEmployeeIDList == "null")
                {
                    this._ActivityEmployeeIDList = string.Empty;
                }

                return this._ActivityEmployeeIDList;
            }
            set { this._ActivityEmployeeIDList = value; }
        }

        #endregion

        /// <summary>
        /// These three are non-null after construction. DataContractSerializer does not run
        /// constructors, and EmitDefaultValue = false leaves nulls out, so deserialized instances
        /// can still hold null here.
        /// </summary>
        public JourneyEntity()
        {
            this.ExtendedColumn = new Columns();
            this.ExtendedFilter = new Filter();
            this.JourneyPreviews = new List<JourneyPreview>();
        }


        /// <summary>
        /// Shallow copy: the clone gets its own ExtendedColumn (itself a shallow copy).
        /// ExtendedFilter, JourneyPreviews and LastJourneyEntries stay shared with the original.
        /// ExtendedColumn must not be null.
        /// </summary>
        public JourneyEntity Copy()
        {
            JourneyEntity copy = (JourneyEntity)this.MemberwiseClone();

            copy.ExtendedColumn = copy.ExtendedColumn.Copy();

            return copy;
        }

        /// <summary>
        /// JOURNEY_NONE and any ID without a case fall to the default text; for example, 0 gives
        /// "DefinirNovoResource-0".
        /// </summary>
        public String JourneyTypeName
        {
            get
            {
                switch (this.JourneyTypeID)
                {
                    case (int)JourneyConstantsEntity.JOURNEY_MO_FR:
                        return CoreResource.lblSegundaSexta;

                    case (int)JourneyConstantsEntity.JOURNEY_MO_SAT:
                        return CoreResource.lblSegundaSabado;

                    case (int)JourneyConstantsEntity.JOURNEY_12x36:
                        return CoreResource.lblPlantao12x36;

                    case (int)JourneyConstantsEntity.JOURNEY_SPECIFIC:
                        return CoreResource.lblDiasEspecificos;
                        
                    case (int)JourneyConstantsEntity.JOURNEY_6x1:
                        return CoreResource.lblJornada61;

                    case (int)JourneyConstantsEntity.JOURNEY_5x1:
                        return CoreResource.lblJourney5x1;

                    default:
                        return "DefinirNovoResource-" + this.JourneyTypeID; //usar apenas para DEV
                }
            }
        }

        /// <summary>
        /// Exact, case-sensitive match on the display names. Null or any unknown text selects
        /// JOURNEY_MO_FR, whereas SetJourneyTypeID falls back to JOURNEY_NONE.
        /// </summary>
        public void SetJourneyType(string strName)
        {
            switch (strName)
            {
                case "Segunda a Sexta":
                    this.JourneyTypeID = (int)JourneyConstantsEntity.JOURNEY_MO_FR;
                    break;

                case "Segunda a Sabado":
                    this.JourneyTypeID = (int)JourneyConstantsEntity.JOURNEY_MO_SAT;
                    break;

                case "Plantão 12x36":
                    this.JourneyTypeID = (int)JourneyConstantsEntity.JOURNEY_12x36;
                    break;

                case "Dias Especificos":
                    this.JourneyTypeID = (int)JourneyConstantsEntity.JOURNEY_SPECIFIC;
                    break;

                case "Jornada 6x1 Escala":
                    this.JourneyTypeID = (int)JourneyConstantsEntity.JOURNEY_6x1;
                    break;

                case "Jornada 5x1":
                    this.JourneyTypeID = (int)JourneyConstantsEntity.JOURNEY_5x1;
                    break;

                default:
                    this.JourneyTypeID = (int)JourneyConstantsEntity.JOURNEY_MO_FR;
                    break;
            }
        }

        /// <summary>
        /// Retorna o DateTime que indica quando começa o horário de inicio da jornada no dia atual
        /// </summary>
        /// <returns></returns>
        public DateTime CurrentStart()
        {
            return CurrentStart(DateTime.Today);
        }

        /// <summary>
        /// Retorna o DateTime que indica o horário de término da jornada no dia atual
        /// </summary>
        /// <returns></returns>
        public DateTime CurrentStop()
        {
            return CurrentStop(DateTime.Today);
        }

        /// <summary>
        /// Retorna o DateTime que indica quando começa o horário de inicio da jornada da data passada
        /// </summary>
        /// <param name="day"></param>
        /// <returns></returns>
        public DateTime CurrentStart(DateTime day)
        {
            return this.GetCurrent(day, true);
        }

        /// <summary>
        /// Returns DateTime.MinValue when there are no previews, when no preview exists for the
        /// day, or when that preview has zero WorkDayHours. day must be a midnight value: it is
        /// compared with WorkDay.Date, so a time part never matches.
        /// </summary>
        public DateTime GetCurrent(DateTime day, bool start)
        {
            if (this.JourneyPreviews == null)
            {
                return DateTime.MinValue;
            }
            else if (this.JourneyPreviews.Count == 0)
            {
                return DateTime.MinValue;
            }

            DateTime dt = DateTime.MinValue;

            JourneyPreview currJourPreview = this.JourneyPreviews.Find(jp => jp.WorkDay.Date == day);
            if (currJourPreview == null)
            {
                return DateTime.MinValue;
            }
            else if (currJourPreview.WorkDayHours == 0)
            {
                return DateTime.MinValue;
            }

            // The time is added to the preview's own date with no day rollover, so an overnight
            // EndTime lands on the same WorkDay date as its start.
            dt = currJourPreview.WorkDay.Date.Add((start ? currJourPreview.StartTime : currJourPreview.EndTime));

            return dt;
        }

        /// <summary>
        /// Retorna o DateTime que indica o horário de término da jornada da data passada
        /// </summary>
        /// <param name="day"></param>
        /// <returns></returns>
        public DateTime CurrentStop(DateTime day)
        {
            return this.GetCurrent(day, false);
        }



        /// <summary>
        /// Retorna o DateTime que indica quando começará o horário de inicio da jornada a partir do proximo dia
        /// </summary>
        /// <returns></returns>
        public DateTime NextStart()
        {
            // JourneyPreviews must not be null here, because the loop condition reads its Count.
            Int16 diaCount = 1;
            DateTime nextStart = this.CurrentStart();

            do
            {
                // DateTime.MinValue is also earlier than Now, so a missing start today triggers
                // the look-ahead. Day offsets run from 1 up to JourneyPreviews.Count - 1, and the
                // body runs at least once. The result may still be DateTime.MinValue or lie in the
                // past.
                if (nextStart < DateTime.Now)
                {
                    nextStart = this.CurrentStart(DateTime.Today.AddDays(diaCount));
                }

                diaCount++;
            }
            while (nextStart == DateTime.MinValue && diaCount < this.JourneyPreviews.Count);

            return nextStart;
        }

        /// <summary>
        /// Retorna o DateTime que indica quando começará o horário de termino da jornada a partir do proximo dia
        /// </summary>
        /// <returns></returns>
        public DateTime NextStop()
        {
            // JourneyPreviews must not be null here either. The StartTime > EndTime tests below
            // use the entity's own times, not the preview's, to decide whether the shift runs
            // overnight.
            Int16 diaCount = 1;
            DateTime nextStop = this.CurrentStop();

            // An overnight shift with no stop for today falls back to yesterday's preview.
            if (nextStop == DateTime.MinValue && this.StartTime > this.EndTime)
                nextStop = this.CurrentStop(DateTime.Today.AddDays(-1));

            // A stop that has already passed is moved one day ahead by adding 24 hours, not by
            // reading the next preview. If the result is in the future, it is returned at once: a
            // 06:00 stop seen at 07:00 becomes 06:00 tomorrow.
            if (nextStop != DateTime.MinValue && nextStop < DateTime.Now)
            {
                nextStop = nextStop.AddDays(1);
                if (nextStop > DateTime.Now)
                    return nextStop;
            }

            do
            {
                if (nextStop < DateTime.Now)
                {
                    // Same look-ahead as NextStart: offsets run from 1 up to JourneyPreviews.Count
                    // - 1, stopping at the first day that has a stop.
                    nextStop = this.CurrentStop(DateTime.Today.AddDays(diaCount));
                }
                else if (this.StartTime > this.EndTime && nextStop < DateTime.Now)
                {
                    nextStop = nextStop.Date.AddDays(1).Add(this.EndTime);
                }

                // For an overnight shift, a stop that falls on a Monday is replaced by the next
                // day's preview stop.
                if (nextStop.DayOfWeek == DayOfWeek.Monday && this.StartTime > this.EndTime)
                    nextStop = this.CurrentStop(nextStop.Date.AddDays(1));

                diaCount++;
            }
            while (diaCount < this.JourneyPreviews.Count && nextStop == DateTime.MinValue);

            // For an overnight shift, the stop found is pushed one more day, since GetCurrent puts
            // EndTime on the start's WorkDay date.
            if (this.StartTime > this.EndTime)
            {
                nextStop = nextStop.AddDays(1);

                if (nextStop > DateTime.Now)
                    return nextStop;
            }

            return nextStop;
        }

        /// <summary>
        /// Retorna se o time da jornada informada bate com o da data passada
        /// </summary>
        /// <returns></returns>
        public Boolean IsJorneyTime()
        {
            // The window includes the start and excludes the stop, with the stop brought two
            // minutes forward.
            DateTime startTime = this.CurrentStart(DateTime.Today);
            DateTime stopTime = this.CurrentStop(DateTime.Today);
            DateTime now = DateTime.Now;

            // Yesterday's window is used when today has none, or for an overnight shift whose
            // start today is still ahead. At 03:00 on a 22:00 to 06:00 shift, the running shift
            // began yesterday.
            if ((startTime == DateTime.MinValue && stopTime == DateTime.MinValue) ||
                (this.StartTime > this.EndTime && startTime > now))
            {
                startTime = this.CurrentStart(DateTime.Today.AddDays(-1));
                stopTime = this.CurrentStop(DateTime.Today.AddDays(-1));
            }

            // The stop moves two minutes earlier (18:00 becomes 17:58), so the last two minutes
            // count as outside the journey.
            if (stopTime != DateTime.MinValue)
                stopTime = stopTime.AddMinutes(-2);

            if (startTime == DateTime.MinValue && stopTime == DateTime.MinValue)
            {
                return false;
            }
            else if (startTime > stopTime)
            {
                // Overnight window: a start at yesterday 22:00 with a stop of 05:58 on that same
                // date becomes 05:58 today, so 03:00 falls inside.
                stopTime = stopTime.AddDays(1);
            }

            if (startTime <= now && now < stopTime)
                return true;

            return false;
        }


        /// <summary>
        /// Accepts names with and without spaces or accent. Names for JOURNEY_6x1 and JOURNEY_5x1
        /// are not matched here and, like null or any unknown text, give JOURNEY_NONE.
        /// </summary>
        public void SetJourneyTypeID(string strType)
        {
            switch (strType)
            {
                case "Segunda a Sexta":
                case "SegundaSexta":
                    this.JourneyTypeID = (int)JourneyConstantsEntity.JOURNEY_MO_FR;
                    break;

                case "Segunda a Sabado":
                case "SegundaSabado":
                    this.JourneyTypeID = (int)JourneyConstantsEntity.JOURNEY_MO_SAT;
                    break;

                case "Plantão12x36":
                case "Plantao12x36":
                case "Plantão 12x36":
                case "Plantao 12x36":
                    this.JourneyTypeID = (int)JourneyConstantsEntity.JOURNEY_12x36;
                    break;

                case "DiasEspecificos":
                case "Dias Especificos":
                    this.JourneyTypeID = (int)JourneyConstantsEntity.JOURNEY_SPECIFIC;
                    break;

                default:
                    this.JourneyTypeID = (int)JourneyConstantsEntity.JOURNEY_NONE;
                    break;
            }
        }

        public Boolean HasLunchControl()
        {
            // A flexible lunch is controlled only when WorkDayHours, LunchStartWarning and
            // AmountLunch are all non-zero. WorkDayHours may come from today's preview.
            if (this.FlexibleLunch)
            {
                if (this.WorkDayHours == 0)
                {
                    return false;
                }

                if (this.LunchStartWarning == 0)
                {
                    return false;
                }

                if (this.AmountLunch == 0)
                {
                    return false;
                }
            }
            else
            {
                // A fixed lunch needs both times set, and only TimeSpan.MinValue counts as unset.
                if (this.LunchStartTime == TimeSpan.MinValue)
                {
                    return false;
                }

                if (this.LunchEndTime == TimeSpan.MinValue)
                {
                    return false;
                }
            }

            return true;
        }

        #region [ ExtendedColumns and ExtendedFilters ]

        /// <summary>
        /// Represents extended columns that can contains entity columns, 
        /// fields of the table or constraint joins. This class is used on filter functions
        /// </summary>
        [Serializable]
        [DataContractAttribute]
        [XmlType("JourneyColumns")]
        public class Columns : BaseEncryptReportEntity
        {
            /// <summary>
            /// Columns inherits EmployeeName and EncryptName from BaseEncryptReportEntity. Each
            /// nested Columns type has its own XmlType name because XmlSerializer needs distinct
            /// type names for classes that share a simple name.
            /// </summary>
            [DataMember(EmitDefaultValue = false)]
            public DateTime BaseDate { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public String Days { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public List<JourneySpecificHour> Hours { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public List<JourneyException> Exceptions { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public List<JourneyDayOff> DaysOff { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public List<JourneyVacation> Vacation { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public String ClientGroupName { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public Int32 ClientGroupID { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public string JourneyTypeName { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public Boolean IsCurrentJourney { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public Boolean IsNew { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public short Error { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public int ClientID { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public DateTime LockRestDate { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public DateTime ExpectedLock { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public DateTime ComputerUseStartDate { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public TimeSpan LunchStart { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public TimeSpan LunchEnd { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public Int32 AmountRestCurrent { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public string FantasyName { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public Int32 JourneyNextCount { get; set; }

            /// <summary>
            /// The four lists are non-null after construction. ExceptionExtraHour still guards
            /// against null, as deserialized instances skip this constructor.
            /// </summary>
            public Columns()
            {
                this.Hours = new List<JourneySpecificHour>();
                this.Exceptions = new List<JourneyException>();
                this.DaysOff = new List<JourneyDayOff>();
                this.Vacation = new List<JourneyVacation>();
            }

            /// <summary>
            /// Shallow: the clone shares Hours, Exceptions, DaysOff, Vacation and the cached
            /// encryption state with the original.
            /// </summary>
            public Columns Copy()
            {
                return (Columns)this.MemberwiseClone();
            }

            public void SetDays(bool Sunday, bool Monday, bool Tuesday, bool Wednesday, bool Thursday, bool Friday, bool Saturday)
            {
                // Seven characters, Sunday first; Monday to Friday only gives "0111110".
                this.Days = (Sunday ? "1" : "0") + (Monday ? "1" : "0") + (Tuesday ? "1" : "0") + (Wednesday ? "1" : "0") + (Thursday ? "1" : "0") + (Friday ? "1" : "0") + (Saturday ? "1" : "0");
            }

            public Double ExceptionExtraHour(DateTime dt)
            {
                if (this.Exceptions == null)
                {
                    return 0;
                }

                if (this.Exceptions.Count == 0)
                {
                    return 0;
                }

                // Matches on the calendar date of dt, so an exception whose Date carries a time
                // part never matches. When several exceptions share a date, the first one wins.
                var _exception = this.Exceptions.Find(jp => jp.Date == dt.Date);
                if (_exception == null)
                {
                    return 0;
                }

                return _exception.ExtraHours;
            }
        }

        /// <summary>
        /// Represents extended filters that can contains filters for the entity properties or constraints. 
        /// This class is used on filter functions
        /// </summary>
        [Serializable]
        [DataContractAttribute]
        [XmlType("JourneyFilter")]
        public class Filter
        {
            [DataMember(EmitDefaultValue = false)]
            public Int32 ClientID { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public Int32 ClientGroupID { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public Boolean? ApprovedShift { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public Int32 UserID { get; set; }
            
            [DataMember(EmitDefaultValue = false)]
            public Boolean SearchInSubGroup { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public string ClientGroupIdList { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public DateTime Date { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public Boolean IsLockIntra { get; set; }

            
            [DataMember(EmitDefaultValue = false)]
            public Boolean IsMLExtraHour { get; set; }
            
        }

        #endregion


        [Serializable]
        [DataContractAttribute]
        public class JourneySpecificHour
        {
            /// <summary>
            /// 1 is Sunday through 7 is Saturday, unlike DayOfWeek, where Sunday is 0. Other values
            /// give an empty name.
            /// </summary>
            [DataMember(EmitDefaultValue = false)]
            public Int32 WeekDay { get; set; }

            public String WeekDayName
            {
                get
                {
                    String strRetorno = string.Empty;

                    switch (this.WeekDay)
                    {
                        case 1:
                            strRetorno = "Domingo";
                            break;
                        case 2:
                            strRetorno = "Segunda-Feira";
                            break;
                        case 3:
                            strRetorno = "Terça-Feira";
                            break;
                        case 4:
                            strRetorno = "Quarta-Feira";
                            break;
                        case 5:
                            strRetorno = "Quinta-Feira";
                            break;
                        case 6:
                            strRetorno = "Sexta-Feira";
                            break;
                        case 7:
                            strRetorno = "Sabado";
                            break;
                    }

                    return strRetorno;
                }
            }

            [DataMember(EmitDefaultValue = false)]
            public TimeSpan StartTime { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public TimeSpan EndTime { get; set; }

            public decimal WorkDayHours
            {
                get
                {
                    if (this.StartTime == TimeSpan.MinValue)
                        return 0;

                    if (this.EndTime == TimeSpan.MinValue)
                        return 0;

                    //tratar negativo
                    var lunch = this.AmountLunch;

                    if (lunch > 0)
                        lunch = -1 * lunch;

                    //caso o término seja antes do início, ajusta o período somando + 1 dia
                    int overnightHours = 0;
                    // Equal start and end count as the same day, not as a 24-hour shift.
                    if (this.EndTime < this.StartTime)
                        overnightHours = 24;

                    // Example: 22:00 to 06:00 with 60 lunch minutes gives 06:00 - 1h + 24h - 22:00
                    // = 7 hours. Unlike JourneyException, the result is not clamped and can be
                    // negative.
                    var time = this.EndTime.Add(new TimeSpan(0, lunch, 0)).Add(TimeSpan.FromHours(overnightHours)) - this.StartTime;

                    return Convert.ToDecimal(time.TotalHours);
                }
            }
            
            [DataMember(EmitDefaultValue = false)]
            public Int32 AmountLunch { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public Boolean Create { get; set; }
        }

        [Serializable]
        [DataContractAttribute]
        public class JourneyDayOff : BaseEntity
        {
            [DataMember(EmitDefaultValue = false)]
            public DateTime Date { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public Boolean Create { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public DateTime UpdateDate { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public int UpdateUserId { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public string Comment { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public JourneyDayOff.Columns ExtendedColumn { get; set; }

            public JourneyDayOff()
            {
                this.ExtendedColumn = new Columns();
            }

            [Serializable]
            [DataContractAttribute]
            [XmlType("JourneyDayOffColumns")]
            public class Columns
            {
                [DataMember(EmitDefaultValue = false)]
                public string UpdateUserName { get; set; }

                [DataMember(EmitDefaultValue = false)]
                public int ActivityEmployeeID { get; set; }

                [DataMember(EmitDefaultValue = false)]
                public short Error { get; set; }

                [DataMember(EmitDefaultValue = false)]
                public int Index { get; set; }

                [DataMember(EmitDefaultValue = false)]
                public string GroupName { get; set; }

                [DataMember(EmitDefaultValue = false)]
                public string EmployeeName { get; set; }
            }

        }

        [Serializable]
        [DataContractAttribute]
        public class JourneyException : BaseEntity
        {
            [DataMember(EmitDefaultValue = false)]
            public DateTime Date { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public TimeSpan StartTime { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public TimeSpan EndTime { get; set; }

            public decimal WorkDayHours
            {
                get
                {
                    if (this.StartTime == TimeSpan.MinValue)
                        return 0;

                    if (this.EndTime == TimeSpan.MinValue)
                        return 0;

                    //tratar negativo
                    var lunch = this.AmountLunch;

                    if (lunch > 0)
                        lunch = -1 * lunch;


                    //retorna a quantidade de hora que o usuario realmente trabalha					
                    TimeSpan endTime = this.EndTime;
                    if (this.StartTime > this.EndTime)
                        endTime = this.EndTime.Add(new TimeSpan(1, 0, 0, 0));

                    // Example: 08:00 to 12:00 with 300 lunch minutes gives -1 hour, which the
                    // check below turns into 0.
                    var time = endTime.Add(new TimeSpan(0, lunch, 0)) - this.StartTime;

                    decimal timeSpan = Convert.ToDecimal(time.TotalHours);

                    //valores negativos, falta de horas, nao deve ser tratato 
                    if (timeSpan < 0)
                        return 0;

                    return timeSpan;
                }
            }

            public string WorkDayHoursFormated
            {
                // Converts WorkDayHours from hours to "hh:mm", so 8.5 gives "08:30". The "hh"
                // specifier shows only the hours within a day, so 25 hours would print "01:00".
                get { return TimeSpan.FromMinutes((double)this.WorkDayHours * 60).ToString("hh\\:mm"); }
            }


            [DataMember(EmitDefaultValue = false)]
            public Int32 AmountLunch { get; set; }

            public string AmountLunchFormated
            {
                // AmountLunch is in minutes: 90 gives "01:30".
                get { return TimeSpan.FromMinutes(this.AmountLunch).ToString("hh\\:mm"); }
            }


            [DataMember(EmitDefaultValue = false)]
            public Boolean Create { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public DateTime UpdateDate { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public int UpdateUserId { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public string Comment { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public int AmountRest { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public string CommentAdditional { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public double ExtraHours { get; set; }

            public string ExtraHoursFormated
            {
                // ExtraHours is read here as minutes: 90 gives "01:30".
                get { return TimeSpan.FromMinutes(this.ExtraHours).ToString("hh\\:mm"); }
            }

            [DataMember(EmitDefaultValue = false)]
            public JourneyException.Columns ExtendedColumn { get; set; }

            public JourneyException()
            {
                this.ExtendedColumn = new Columns();
            }

            [Serializable]
            [DataContractAttribute]
            [XmlType("JourneyExceptionColumns")]
            public class Columns
            {
                [DataMember(EmitDefaultValue = false)]
                public string UpdateUserName { get; set; }

                [DataMember(EmitDefaultValue = false)]
                public string GroupName { get; set; }

                [DataMember(EmitDefaultValue = false)]
                public string EmployeeName { get; set; }

                [DataMember(EmitDefaultValue = false)]
                public int ActivityEmployeeID { get; set; }

                [DataMember(EmitDefaultValue = false)]
                public short Error { get; set; }

                [DataMember(EmitDefaultValue = false)]
                public int Index { get; set; }
            }
        }

        [Serializable]
        [DataContractAttribute]
        public class JourneyVacation : BaseEntity
        {
            [DataMember(EmitDefaultValue = false)]
            public DateTime StartDate { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public DateTime EndDate { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public Boolean Create { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public DateTime UpdateDate { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public int UpdateUserId { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public string Comment { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public JourneyVacation.Columns ExtendedColumn { get; set; }

            public JourneyVacation()
            {
                this.ExtendedColumn = new Columns();
            }

            [Serializable]
            [DataContractAttribute]
            [XmlType("JourneyVacationColumns")]
            public class Columns
            {
                [DataMember(EmitDefaultValue = false)]
                public string UpdateUserName { get; set; }

                [DataMember(EmitDefaultValue = false)]
                public int ActivityEmployeeID { get; set; }

                [DataMember(EmitDefaultValue = false)]
                public short Error { get; set; }

                [DataMember(EmitDefaultValue = false)]
                public int Index { get; set; }

                [DataMember(EmitDefaultValue = false)]
                public string GroupName { get; set; }

                [DataMember(EmitDefaultValue = false)]
                public string EmployeeName { get; set; }
            }
        }

        [Serializable]
        [DataContractAttribute]
        public class JourneyType
        {
            [DataMember(EmitDefaultValue = false)]
            public Int32 JourneyTypeID { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public string Name { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public string StatusID { get; set; }
        }

        [Serializable]
        [DataContractAttribute]
        public class JourneyPreview
        {
            /// <summary>
            /// Lookups compare WorkDay.Date, and GetCurrent treats a WorkDayHours of 0 as no
            /// journey that day.
            /// </summary>
            [DataMember(EmitDefaultValue = false)]
            public Int32 ActivityEmployeeID { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public DateTime WorkDay { get; set; }

            public string WorkDayString
            {
                // In a custom format, '/' is replaced by the current culture's date separator, so
                // the output is not always slash-separated.
                get { return this.WorkDay.ToString("dd/MM/yyyy"); }
            }

            [XmlIgnore] //o XmlSerializer nao consegue serializar tipo System.TimeSpan (usado para ser serializado no config manager de XMLParameter)
            [DataMember(EmitDefaultValue = false)]
            public TimeSpan StartTime { get; set; }

            [XmlIgnore] //o XmlSerializer nao consegue serializar tipo System.TimeSpan (usado para ser serializado no config manager de XMLParameter)
            [DataMember(EmitDefaultValue = false)]
            public TimeSpan EndTime { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public decimal WorkDayHours { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public Int32 WeekDay { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public Int32 AmountLunch { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public short AmountRest { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public Boolean IsJourneyException { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public double ExtraHours { get; set; }

            public String WeekDayName
            {
                get
                {
                    String strRetorno = string.Empty;

                    // Same 1 to 7 mapping, Sunday first, as JourneySpecificHour.WeekDay.
                    switch (this.WeekDay)
                    {
                        case 1:
                            strRetorno = "Domingo";
                            break;
                        case 2:
                            strRetorno = "Segunda-Feira";
                            break;
                        case 3:
                            strRetorno = "Terça-Feira";
                            break;
                        case 4:
                            strRetorno = "Quarta-Feira";
                            break;
                        case 5:
                            strRetorno = "Quinta-Feira";
                            break;
                        case 6:
                            strRetorno = "Sexta-Feira";
                            break;
                        case 7:
                            strRetorno = "Sabado";
                            break;
                    }

                    return strRetorno;
                }
            }

            /// <summary>
            /// Ticks mirrors for XmlSerializer, as on JourneyEntity; get and set go straight
            /// through.
            /// </summary>
            public long EndTimeSerializable
            {
                get
                {
                    //XmlSerializer nao consegue serializar tipo System.TimeSpan, workaround para ser configurado como Serializable no config manager de CarregarArquivoXML
                    return this.EndTime.Ticks; 
                }
                set
                {
                    //XmlSerializer nao consegue serializar tipo System.TimeSpan, workaround para ser configurado como Serializable no config manager de CarregarArquivoXML
                    this.EndTime = TimeSpan.FromTicks(value);
                }
            }

            public long StartTimeSerializable
            {
                get
                {
                    //XmlSerializer nao consegue serializar tipo System.TimeSpan, workaround para ser configurado como Serializable no config manager de CarregarArquivoXML
                    return this.StartTime.Ticks;
                }
                set
                {
                    //XmlSerializer nao consegue serializar tipo System.TimeSpan, workaround para ser configurado como Serializable no config manager de CarregarArquivoXML
                    this.StartTime = TimeSpan.FromTicks(value);
                }
            }

            [DataMember(EmitDefaultValue = false)]
            public string Comment { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public DateTime DateIni { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public DateTime DateEnd { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public int ClientID { get; set; }
        }

        [Serializable]
        [DataContractAttribute]
        public class JourneyExceptionRequest : BaseEntity
        {
            [DataMember(EmitDefaultValue = false)]
            public int JourneyExceptionRequestID { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public int ActivityEmployeeID { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public DateTime WorkDate { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public double AdditionalTime { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public DateTime CreatedDate { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public int UserID { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public DateTime UpdateDate { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public string Comment { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public int StatusID { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public int ApproverUserID { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public DateTime ApproverDate { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public int ApproverStatusID { get; set; }

            [DataMember(EmitDefaultValue = false)]
            private string _ClientGroupIdList = string.Empty;
            public string ClientGroupIdList
            {
                get
                {
                    // The text "null" is read back as empty, and the getter stores the normalized
                    // value.
                    if (string.IsNullOrEmpty(this._ClientGroupIdList) || this._ClientGroupIdList == "null")
                    {
                        this._ClientGroupIdList = string.Empty;
                    }

                    return this._ClientGroupIdList;
                }
                set { this._ClientGroupIdList = value; }
            }

            [DataMember(EmitDefaultValue = false)]
            private string _ActivityEmployeeIDList = string.Empty;
            public string ActivityEmployeeIDList
            {
                get
                {
                    // Same rule as JourneyEntity.ActivityEmployeeIDList: an empty list falls back
                    // to ActivityEmployeeID when it is positive.
                    if (string.IsNullOrEmpty(this._ActivityEmployeeIDList) && this.ActivityEmployeeID > 0)
                    {
                        this._ActivityEmployeeIDList = this.ActivityEmployeeID.ToString();
                    }
                    else if (string.IsNullOrEmpty(this._ActivityEmployeeIDList) || this._ActivityEmployeeIDList == "null")
                    {
                        this._ActivityEmployeeIDList = string.Empty;
                    }

                    return this._ActivityEmployeeIDList;
                }
                set { this._ActivityEmployeeIDList = value; }
            }

            [DataMember(EmitDefaultValue = false)]
            public Boolean SearchSubgroups { get; set; }

            /// <summary>
            /// DataContractSerializer needs a setter on a DataMember property. This one discards
            /// incoming values, so the text is always rebuilt from AdditionalTime, read as minutes:
            /// 45 gives "00:45".
            /// </summary>
            [DataMember(EmitDefaultValue = false)]
            public string AdditionalTimeFormated
            {
                get { return TimeSpan.FromMinutes(this.AdditionalTime).ToString("hh\\:mm"); }
                set { }
            }

            [DataMember(EmitDefaultValue = false)]
            public JourneyExceptionRequest.Columns ExtendedColumn { get; set; }

            public JourneyExceptionRequest()
            {
                this.ExtendedColumn = new Columns();
            }

            [Serializable]
            [DataContractAttribute]
            [XmlType("JourneyExceptionRequestColumns")]
            public class Columns
            {
                [DataMember(EmitDefaultValue = false)]
                public string GroupName { get; set; }

                [DataMember(EmitDefaultValue = false)]
                public string EmployeeName { get; set; }

                [DataMember(EmitDefaultValue = false)]
                public string EmployeeLogin { get; set; }

                [DataMember(EmitDefaultValue = false)]
                public int ClientID { get; set; }

                [DataMember(EmitDefaultValue = false)]
                public TimeSpan ExpectedLock { get; set; }

                [DataMember(EmitDefaultValue = false)]
                public Boolean Approver { get; set; }

                [DataMember(EmitDefaultValue = false)]
                public string UserName { get; set; }
            }
        }
    }
}
