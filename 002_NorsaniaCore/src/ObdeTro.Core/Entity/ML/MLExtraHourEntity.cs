/*
 * Data shapes for a model's input rows, its prediction output and report rows, all nested in
 * MLExtraHourEntity. ModelInputBase holds a wide feature row for one employee and WorkDay.
 * ModelInput holds a smaller set, keeps flags as floats and inherits BaseEntity paging.
 * ModelInputQuery and ModelInputReport extend ModelInput step by step with name, display and sum
 * fields.
 */
using ObdeTro.Core.Entity.Base;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ObdeTro.Core.Entity.ML
{
  public class MLExtraHourEntity
  {
    public MLExtraHourEntity() { }

    /// <summary>
    /// This is not the base of ModelInput: it has no paging, keeps IsHomeOffice and FezHoraExtra as
    /// bool, and adds the schedule, workday and count fields that ModelInput lacks.
    /// </summary>
    public class ModelInputBase
    {

      [DataMember(EmitDefaultValue = false)]
      public float ClientID { get; set; }

      [DataMember(EmitDefaultValue = false)]
      public float ActivityEmployeeID { get; set; }

      public DateTime WorkDay { get; set; }

      public float Mes { get; set; }

      public float DiaMes { get; set; }

      public float DiaSemana { get; set; }

      public float ProximoDiaMes { get; set; }

      public float ProximoDiaSemana { get; set; }

      public bool IsHomeOffice { get; set; }

      public float WorkDayHours { get; set; }

      public float PercentActive { get; set; }

      public float KeyCount15 { get; set; }

      public float MouseCount15 { get; set; }

      public float KeyCountAnterior { get; set; }

      public float MouseCountAnterior { get; set; }

      public bool FezHoraExtra { get; set; }

      public float ExtraHours { get; set; }

      public float AmountLunch { get; set; }

      public bool FlexibleSchedule { get; set; }

      public bool FlexibleLunch { get; set; }

      public float EmployeeAgreementID { get; set; }

      public float TotalHoursAnterior { get; set; }

      public float TotalActiveHoursAnterior { get; set; }

      public float TotalInactiveHoursAnterior { get; set; }

      public float TimeCountEntertainmentAnterior { get; set; }

      public bool IsHolidaySeguinte { get; set; }

      public bool IsWorkDay { get; set; }

      public bool IsWorkDayEmployee { get; set; }

      public bool IsWorkDaySeguinte { get; set; }

      public bool IsWorkDayEmployeeSeguinte { get; set; }

      public bool IsWorkDayAnterior { get; set; }

      public bool IsWorkDayEmployeeAnterior { get; set; }

      public float ClientGroupID { get; set; }

      public float QntApp { get; set; }

      public float QntSite { get; set; }

      public float UserID { get; set; }

      public float QntMonthOvertime { get; set; }

      public float QntMonthOvertimePrevious { get; set; }

      public float QntEmployeeClient { get; set; }

      public float QntEmployeeClientGroup { get; set; }

      public float JourneyTypeID { get; set; }

      public string FirstActiveEntry { get; set; }

      public bool HasOvertimePrevius { get; set; }

      public float QtyEmployeeClientOvertimePrevius { get; set; }

      public float QtyEmployeeClientGroupOvertimePrevius { get; set; }

    }

    /// <summary>
    /// Inherits PageSize and PageNumber from BaseEntity. For example, PageSize 20 with PageNumber 2
    /// gives IndexStart 41 and IndexEnd 60.
    /// </summary>
    public class ModelInput : BaseEntity
    {
      [DataMember(EmitDefaultValue = false)]
      public float ClientID { get; set; }

      [DataMember(EmitDefaultValue = false)]
      public string GroupName { get; set; }
      [DataMember(EmitDefaultValue = false)]
      public float ActivityEmployeeID { get; set; }

      public float Mes { get; set; }

      public float DiaMes { get; set; }

      public float DiaSemana { get; set; }

      public float ProximoDiaMes { get; set; }

      public float ProximoDiaSemana { get; set; }

      /// <summary>
      /// This is a float here rather than a bool; for FezHoraExtra, ModelInputReport treats any
      /// value above zero as yes.
      /// </summary>
      public float IsHomeOffice { get; set; }

      public float WorkDayHours { get; set; }

      public float PercentActive { get; set; }

      public float KeyCount15 { get; set; }

      public float MouseCount15 { get; set; }

      public float KeyCountAnterior { get; set; }

      public float MouseCountAnterior { get; set; }

      public float FezHoraExtra { get; set; }

    }

    /// <summary>
    /// Score is a list of floats here, while ModelInputReport keeps a single float Score and a bool
    /// Predicted in place of predictedLabel.
    /// </summary>
    public class ModelOutput
    {
      public float predictedLabel { get; set; }
      public List<float> Score { get; set; }
      public float Probability { get; set; }
      public string Model { get; set; }
      public DateTime ModelDate { get; set; }
    }

    public class ModelInputQuery : ModelInput
    {
      [DataMember(EmitDefaultValue = false)]
      public string ClientFantasyName { get; set; }
    }

    /// <summary>
    /// WorkDay and an int UserID are new at this level, since ModelInput has neither.
    /// </summary>
    public class ModelInputReport : ModelInputQuery
    {

      [DataMember(EmitDefaultValue = false)]
      public string EmployeeName { get; set; }

      [DataMember(EmitDefaultValue = false)]
      public DateTime WorkDay { get; set; }

      [DataMember(EmitDefaultValue = false)]
      public int UserID { get; set; }

      [DataMember(EmitDefaultValue = false)]
      public bool SearchSubgroups { get; set; }

      [DataMember(EmitDefaultValue = false)]
      public float Score { get; set; }
      [DataMember(EmitDefaultValue = false)]
      public float Probability { get; set; }
      public string PredictedFormated { get { return this.Predicted ? "Sim" : "Não"; } }

      [DataMember(EmitDefaultValue = false)]
      public bool Predicted { get; set; }

      /// <summary>
      /// A value of 1 gives "Sim", while 0 or any negative value gives "Não".
      /// </summary>
      public string FezHoraExtraFormated { get { return this.FezHoraExtra > 0 ? "Sim" : "Não"; } }

      [DataMember(EmitDefaultValue = false)]
      public float SumPredicted { get; set; }

      [DataMember(EmitDefaultValue = false)]
      public float SumFezHoraExtra { get; set; }

      [DataMember(EmitDefaultValue = false)]
      public float SumPredictedFezHoraExtra { get; set; }
    }

  }
}
