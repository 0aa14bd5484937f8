using System;

namespace LanmeRel.Core.Business
{
  /// <summary>
  /// Třída obsahující čtyři atributy pro personalizaci uživatelského hlášení o systémové chybě.
  /// </summary>
  public class PermissionItem
  {
    private Guid uidObject;
    private string objectName;
    private string actionName;
    private int actionId;

    /// <summary>
    /// The UID and display name are resolved once, here. A class without BusinessType gives Guid.Empty and
    /// an empty name.
    /// </summary>
    public PermissionItem(BusinessApplication application, Type classType, string actionName, int actionId )
    {
      this.uidObject = PersistentClassInfo.GetUid(classType, application);
      this.objectName = PersistentClassInfo.GetDisplayName(classType, application);
      this.actionName = actionName;
      this.actionId = actionId;
    }

    public Guid UidObject
    {
      get { return this.uidObject; }
    }

    public string ObjectName
    {
      get { return this.objectName; }
    }

    public string ActionName
    {
      get { return this.actionName; }
    }

    public int ActionId
    {
      get { return this.actionId; }
    }
  }
}
