using System;
using System.Reflection;

namespace N0.N3.N5
{
  /// <summary>
  /// Attribut, jehož parametry jsou resName a unikatní UID
  /// </summary>
  [AttributeUsage(AttributeTargets.Class)]
  public class T15 : Attribute
  {
    private string resName;
    private string uid;
    private bool isCore;

    public T15(string resName, string uid)
    {
      this.resName = resName;
      this.uid = uid;
    }

    /// <summary>
    /// Only this internal constructor can set IsCore. The public one leaves it false, so those
    /// classes resolve text through the application's resources.
    /// </summary>
    internal T15( string resName, string uid, bool isCore)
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
  /// Pro potřeby projektu pomáhá získat z persistentní třídy (T19) některé informace.
  /// </summary>
  public class T16
  {

    /// <summary>
    /// Vrací hodnotu z resourcu s názvem NameId hodnoty v atributu daného typu.
    /// </summary>
    /// <param name="classType">Persistentní třída</param>
    /// <param name="application"></param>
    public static string M31(Type classType, T32 application)
    {
      // A class without T15 yields an empty string.
      string result = "";
      if (classType.IsDefined(typeof(T15), true))
      {
        // Inherited attributes count. T15 does not allow multiples, so index 0 is the only one.
        T15 attribut = (T15)(classType.GetCustomAttributes(typeof(T15), true)[0]);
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
    public static Guid M32(Type classType, T32 application)
    {
      // A class without T15 yields Guid.Empty.
      Guid result = Guid.Empty;
      if (classType.IsDefined(typeof(T15), true))
      {
        T15 attribut = (T15)(classType.GetCustomAttributes(typeof(T15), true)[0]);
        // Uid must be a valid GUID string, or the Guid constructor throws FormatException.
        result = new Guid(attribut.Uid);
      }
      return result;
    }
  }
}
