using System;
using System.Reflection;

namespace LanmeRel.Core.Business
{
  /// <summary>
  /// Attribut, jehož parametry jsou resName a unikatní UID
  /// </summary>
  [AttributeUsage(AttributeTargets.Class)]
  public class BusinessType : Attribute
  {
    private string resName;
    private string uid;
    private bool isCore;

    public BusinessType(string resName, string uid)
    {
      this.resName = resName;
      this.uid = uid;
    }

    /// <summary>
    /// Only this internal constructor can set IsCore. The public one leaves it false, so those
    /// classes resolve text through the application's resources.
    /// </summary>
    internal BusinessType( string resName, string uid, bool isCore)
    {
      this.resName = resName;
      this.uid = uid;
      this.isCore = isCore;
    }

    public string ResName
    {
      get { return this.resName; }
    }

    public string Uid
    {
      get { return this.uid; }
    }

    public bool IsCore
    {
      get { return this.isCore; }
    }
  }

  /// <summary>
  /// Pro potřeby projektu pomáhá získat z persistentní třídy (PersistentObject) některé informace.
  /// </summary>
  public class PersistentClassInfo
  {

    /// <summary>
    /// Vrací hodnotu z resourcu s názvem NameId hodnoty v atributu daného typu.
    /// </summary>
    /// <param name="classType">Persistentní třída</param>
    /// <param name="application"></param>
    public static string GetDisplayName(Type classType, BusinessApplication application)
    {
      // A class without BusinessType yields an empty string.
      string result = "";
      if (classType.IsDefined(typeof(BusinessType), true))
      {
        // Inherited attributes count. BusinessType does not allow multiples, so index 0 is the only one.
        BusinessType attribut = (BusinessType)(classType.GetCustomAttributes(typeof(BusinessType), true)[0]);
        PropertyInfo property;
        if ( attribut.IsCore)
        {
          // ResName must name a public static property of CoreTexts. Otherwise GetProperty returns
          // null and the Invoke line throws.
          property = typeof(LanmeRel.Core.Resources.CoreTexts).GetProperty(attribut.ResName);
        }
        else
        {
          property = application.TextsResourcesClass().GetProperty(attribut.ResName);
        }
        // The getter is static, so it is invoked with a null target.
        result = property.GetGetMethod().Invoke(null, null).ToString();
      }
      return result;
    }

    /// <summary>
    /// Vrací hodnotu z atributu UID v atributu daného typu.
    /// </summary>
    /// <param name="classType">Persistentní třída</param>
    /// <param name="application"></param>
    public static Guid GetUid(Type classType, BusinessApplication application)
    {
      // A class without BusinessType yields Guid.Empty.
      Guid result = Guid.Empty;
      if (classType.IsDefined(typeof(BusinessType), true))
      {
        BusinessType attribut = (BusinessType)(classType.GetCustomAttributes(typeof(BusinessType), true)[0]);
        // Uid must be a valid GUID string, or the Guid constructor throws FormatException.
        result = new Guid(attribut.Uid);
      }
      return result;
    }
  }
}
