/*
 * Defines data shapes that carry no logic of their own; the outer class has only an empty
 * constructor and acts as a container for three nested types. ModelInput holds a row of numeric
 * features (IDs and day numbers as floats), a DateTime work day and three booleans. ModelOutput
 * holds a predicted boolean label with its score, probability, model name and model date.
 * ModelInputReport inherits every ModelInput field and adds filter values (ID list text, names,
 * date range, subgroup flag) and result values (score, probability, predicted flag), so one object
 * can carry both a query and its answer.
 */
using System;
using System.Runtime.Serialization;

namespace ObdeTro.Core.Entity.ML
{
    /// <summary>
    /// Dynamic Journey Data Set for Machine Learning Model.
    /// </summary>
    public class MLDynamicJourneyEntity
    {
        /// <summary>
        /// Class Constructor
        /// </summary>
        public MLDynamicJourneyEntity()
        {
        }

        /// <summary>
        /// The identifier fields are floats rather than ints, so they sit in the same numeric row
        /// as the day features. A float holds whole numbers exactly only up to 16,777,216 (2^24),
        /// so larger IDs cast into these fields lose precision.
        /// </summary>
        public class ModelInput
        {
            [DataMember(EmitDefaultValue = false)]
            public float ClientID { get; set; }

            public float ClientGroupID { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public float ActivityEmployeeID { get; set; }

            /// <summary>
            /// Held as a DateTime next to the numeric day fields DayMonth and DayWeek. Nothing here
            /// derives one from the other, so callers must fill both consistently.
            /// </summary>
            public DateTime WorkDay { get; set; }

            public float DayMonth { get; set; }

            public float DayWeek { get; set; }

            public float NextDayMonth { get; set; }

            public float NextDayWeek { get; set; }

            public bool IsWorkDayEmployee { get; set; }

            public float JourneyTypeID { get; set; }

            public float UserID { get; set; }

            public bool IsAnnualLeave { get; set; }
        }

        /// <summary>
        /// This type is separate from ModelInput and shares no base with it.
        /// </summary>
        public class ModelOutput
        {
            public bool PredictedLabel { get; set; }
            public float Score { get; set; }
            public float Probability { get; set; }
            public string Model { get; set; }
            public DateTime ModelDate { get; set; }
        }

        /// <summary>
        /// Inherits every ModelInput field. Score and Probability here are its own members and are
        /// not linked to ModelOutput.
        /// </summary>
        public class ModelInputReport : ModelInput
        {
            [DataMember(EmitDefaultValue = false)]
            public string ActivityEmployeeIDList { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public string GroupName { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public string EmployeeName { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public DateTime StartDate { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public DateTime EndDate { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public bool SearchSubgroups { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public float Score { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public float Probability { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public bool Predicted { get; set; }

            public float Scale { get; set; }

            public bool Checked { get; set; }
        }
    }
}
