/*
 * Serializable entity bases that pair a plain identity value with its encrypted forms, so a caller
 * can set either side and read the other. Each class creates its Cryptography instance lazily
 * through the protected Crypt property and uses it for ContentEncrypt and ContentDecrypt, while
 * the Core forms call static Cryptography methods. In the three login classes, a getter fills its
 * cache only when the cache is empty and the plain value is present, upper-casing it first. Their
 * setters store the given ciphertext and decode it only while the plain value is still empty.
 */
using ObdeTro.Core.Security;
using System;
using System.Runtime.Serialization;

namespace ObdeTro.Core.Entity.Base
{
  /// <summary>
  /// Only EmployeeName is a data member here; EncryptName has no DataMember and is derived from
  /// EmployeeName on demand.
  /// </summary>
  [Serializable()]
  [DataContract()]
  public class BaseEncryptReportEntity
  {
    private Cryptography crypt;
    private string encryptName = string.Empty;

    public BaseEncryptReportEntity() { }

    protected Cryptography Crypt
    {
      get
      {
        if (this.crypt == null)
        {
          this.crypt = new Cryptography();
        }

        return this.crypt;
      }
    }

    [DataMember(EmitDefaultValue = false)]
    public string EmployeeName { get; set; }

    /// <summary>
    /// The getter encrypts EmployeeName without upper-casing it and caches the result, and a
    /// non-empty cache is returned even if EmployeeName changes afterwards. Unlike the login
    /// classes, the setter always decodes the value into EmployeeName.
    /// </summary>
    public string EncryptName
    {
      get
      {
        if (string.IsNullOrEmpty(this.encryptName))
        {
          this.encryptName = this.Crypt.ContentEncrypt(this.EmployeeName);
        }

        return this.encryptName;
      }
      set
      {
        this.EmployeeName = this.Crypt.ContentDecrypt(value);
        this.encryptName = value;
      }
    }
  }

  [Serializable()]
  [DataContract()]
  public class BaseEncryptFilterEntity
  {
    #region Atributos

    private Cryptography crypt;
    private string login = string.Empty;
    private string encryptLogin = string.Empty;
    private string encryptLoginCore = string.Empty;

    #endregion

    #region Construtores

    public BaseEncryptFilterEntity() { }

    #endregion

    #region Propriedades

    protected Cryptography Crypt
    {
      get
      {
        if (this.crypt == null)
        {
          this.crypt = new Cryptography();
        }

        return this.crypt;
      }
    }

    /// <summary>
    /// Upper-cases the value and refreshes both caches together, so assigning "abc" stores "ABC"
    /// and encrypts "ABC" both ways. The value must be non-null, because ToUpper is called on it
    /// directly.
    /// </summary>
    [DataMember(EmitDefaultValue = false)]
    public string ActivityEmployeeLogin
    {
      get
      {
        return this.login;
      }
      set
      {
        this.login = value.ToUpper();
        this.encryptLogin = this.Crypt.ContentEncrypt(this.login);
        this.encryptLoginCore = Cryptography.ContentEncryptCore(this.login);

      }
    }

    [DataMember(EmitDefaultValue = false)]
    public string EncryptLogin
    {
      get
      {
        if (string.IsNullOrEmpty(this.encryptLogin) && !string.IsNullOrEmpty(this.ActivityEmployeeLogin))
        {
          this.encryptLogin = this.Crypt.ContentEncrypt(this.ActivityEmployeeLogin.ToUpper());
        }

        return this.encryptLogin;
      }
      // While no login is set, decoding goes through the ActivityEmployeeLogin setter, which
      // rewrites both caches. The assignment after it then restores the supplied ciphertext, so
      // that value wins. If a login is already set, it is kept and only this cache takes the
      // value.
      set
      {
        if (string.IsNullOrEmpty(this.ActivityEmployeeLogin))
        {
          this.ActivityEmployeeLogin = this.Crypt.ContentDecrypt(value);
        }

        this.encryptLogin = value;
      }
    }

    [DataMember(EmitDefaultValue = false)]
    public string EncryptLoginCore
    {
      get
      {
        if (string.IsNullOrEmpty(this.encryptLoginCore) && !string.IsNullOrEmpty(this.ActivityEmployeeLogin))
        {
          this.encryptLoginCore = Cryptography.ContentEncryptCore(this.ActivityEmployeeLogin.ToUpper());
        }

        return this.encryptLoginCore;
      }
      // Follows the same order as EncryptLogin but uses the static Core decrypt; when it fills the
      // login, encryptLogin is recomputed by the login setter as well.
      set
      {
        if (string.IsNullOrEmpty(this.ActivityEmployeeLogin))
        {
          this.ActivityEmployeeLogin = Cryptography.ContentDecryptCore(value);
        }

        this.encryptLoginCore = value;
      }
    }

    [DataMember(EmitDefaultValue = false)]
    public string MachineName { get; set; }

    #endregion
  }

  /// <summary>
  /// Keeps the same pairing as the filter base, but ActivityEmployeeName is an auto-property. It is
  /// therefore not upper-cased when stored, and setting it leaves the caches untouched;
  /// upper-casing happens only inside the getters.
  /// </summary>
  [Serializable()]
  [DataContract()]
  public class BaseEncryptColumnEntity
  {
    #region Atributos

    private Cryptography crypt;
    private string encryptLogin = string.Empty;
    private string encryptLoginCore = string.Empty;

    #endregion

    #region Construtores

    public BaseEncryptColumnEntity() { }

    #endregion

    #region Propriedades

    protected Cryptography Crypt
    {
      get
      {
        if (this.crypt == null)
        {
          this.crypt = new Cryptography();
        }

        return this.crypt;
      }
    }

    [DataMember(EmitDefaultValue = false)]
    public string ActivityEmployeeName { get; set; }

    [DataMember(EmitDefaultValue = false)]
    public string EncryptLogin
    {
      get
      {
        if (string.IsNullOrEmpty(this.encryptLogin) && !string.IsNullOrEmpty(this.ActivityEmployeeName))
        {
          this.encryptLogin = this.Crypt.ContentEncrypt(this.ActivityEmployeeName.ToUpper());
        }

        return this.encryptLogin;
      }
      set
      {
        if (string.IsNullOrEmpty(this.ActivityEmployeeName))
        {
          this.ActivityEmployeeName = this.Crypt.ContentDecrypt(value);
        }

        this.encryptLogin = value;
      }
    }

    [DataMember(EmitDefaultValue = false)]
    public string EncryptLoginCore
    {
      get
      {
        if (string.IsNullOrEmpty(this.encryptLoginCore) && !string.IsNullOrEmpty(this.ActivityEmployeeName))
        {
          this.encryptLoginCore = Cryptography.ContentEncryptCore(this.ActivityEmployeeName.ToUpper());
        }

        return this.encryptLoginCore;
      }
      set
      {
        if (string.IsNullOrEmpty(this.ActivityEmployeeName))
        {
          this.ActivityEmployeeName = Cryptography.ContentDecryptCore(value);
        }

        this.encryptLoginCore = value;
      }
    }

    [DataMember(EmitDefaultValue = false)]
    public string MachineName { get; set; }

    #endregion
  }

  /// <summary>
  /// Adds the encrypted login pair to BaseEntity, so derived entities also get its paging fields;
  /// otherwise it behaves like the column base, with Login as the plain value.
  /// </summary>
  [Serializable()]
  [DataContract()]
  public class BaseEncryptBaseEntity : BaseEntity
  {
    #region Atributos

    private Cryptography crypt;
    private string encryptLogin = string.Empty;
    private string encryptLoginCore = string.Empty;

    #endregion

    #region Construtores

    public BaseEncryptBaseEntity() { }

    #endregion

    #region Propriedades

    protected Cryptography Crypt
    {
      get
      {
        if (this.crypt == null)
        {
          this.crypt = new Cryptography();
        }

        return this.crypt;
      }
    }

    [DataMember(EmitDefaultValue = false)]
    public string Login { get; set; }

    [DataMember(EmitDefaultValue = false)]
    public string EncryptLogin
    {
      get
      {
        if (string.IsNullOrEmpty(this.encryptLogin) && !string.IsNullOrEmpty(this.Login))
        {
          this.encryptLogin = this.Crypt.ContentEncrypt(this.Login.ToUpper());
        }

        return this.encryptLogin;
      }
      set
      {
        if (string.IsNullOrEmpty(this.Login))
        {
          this.Login = this.Crypt.ContentDecrypt(value);
        }

        this.encryptLogin = value;
      }
    }

    [DataMember(EmitDefaultValue = false)]
    public string EncryptLoginCore
    {
      get
      {
        if (string.IsNullOrEmpty(this.encryptLoginCore) && !string.IsNullOrEmpty(this.Login))
        {
          this.encryptLoginCore = Cryptography.ContentEncryptCore(this.Login.ToUpper());
        }

        return this.encryptLoginCore;
      }
      set
      {
        if (string.IsNullOrEmpty(this.Login))
        {
          this.Login = Cryptography.ContentDecryptCore(value);
        }

        this.encryptLoginCore = value;
      }
    }
    #endregion
  }
}
