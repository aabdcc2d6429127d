using System;
using System.Runtime.Serialization;


namespace ObdeTro.Core.Entity.Base
{
  #region Join Entity
  [Serializable()]
  [DataContract()]
  public class JoinColumn
  {
    [DataMember(EmitDefaultValue = false)]
    public string UpdatedUserName { get; set; }

    [DataMember(EmitDefaultValue = false)]
    public int ActivityEmployeeID { get; set; }

    [DataMember(EmitDefaultValue = false)]
    public string GroupName { get; set; }

    [DataMember(EmitDefaultValue = false)]
    public string EmployeeName { get; set; }
  }
  #endregion

  #region Base Entity
  [Serializable()]
  [DataContract()]
  public class BaseEntity
  {
    public BaseEntity() { }

    #region Paged attributes

    /// <summary>
    /// (EN) Count of Page number
    /// </summary>
    [DataMember(EmitDefaultValue = false)]
    public int PageSize { get; set; }

    /// <summary>
    /// (EN) Number of the page current 0 = first.
    /// </summary>
    [DataMember(EmitDefaultValue = false)]
    public int PageNumber { get; set; }

    /// <summary>
    /// (EN) Count of total objects
    /// </summary>
    [DataMember(EmitDefaultValue = false)]
    public int TotalSize { get; set; }

    /// <summary>
    /// First row of the page, counted from 1, while PageNumber counts from 0: PageSize 10 and
    /// PageNumber 2 give 21.
    /// </summary>
    public int IndexStart { get { return (this.PageSize * this.PageNumber) + 1; } }
    /// <summary>
    /// Last row of the page, inclusive: PageSize 10 and PageNumber 2 give 30. With PageSize 0 the
    /// range is 1 to 0 and selects nothing.
    /// </summary>
    public int IndexEnd { get { return (this.PageSize * this.PageNumber) + this.PageSize; } }
    #endregion

    /// <summary>
    /// Each member has an explicit number and 4 is skipped, so reordering or inserting members does
    /// not shift existing values.
    /// </summary>
    public enum Status
    {
      /// <summary>
      /// (PT) Ativo
      /// </summary>
      Ativo = 1,

      /// <summary>
      /// (PT) Inativo
      /// </summary>
      Inativo = 2,

      /// <summary>
      /// (PT) Novo
      /// </summary>
      Novo = 3,

      /// <summary>
      /// (PT) Pendente
      /// </summary>
      Pendente = 5,
      /// <summary>
      /// (PT) Enviado
      /// </summary>
      Enviado = 6,
      /// <summary>
      /// (PT) Falha
      /// </summary>
      Falha = 7
    }

  }
  #endregion

}
