using System;

using LanmeRel.Core.Data;

namespace LanmeRel.Core.Business
{
  /// <summary>
  /// Base class for every persistent object.
  /// </summary>
  public abstract class BusinessObject
  {
    private BusinessApplication application;
    private bool isForDelete = false;

    private bool isSystem;

    /// <summary>
    /// PersistentObject uses this text in its unique-key, row-not-found and reference error messages.
    /// </summary>
    public abstract string UniqueText { get; }

    /// <summary>
    /// Konstruktor
    /// </summary>
    /// <param name="application"></param>
    protected BusinessObject(BusinessApplication application)
    {
      this.application = application;
    }

    /// <summary>
    /// Vrací referenci na aplikaci, která je klientem třídy.
    /// </summary>
    public BusinessApplication Application
    {
      get { return this.application; }
    }

    public virtual string UniqueText1
    {
      // Throws unless a derived class overrides it.
      get { throw new NotImplementedException("UniqueText1"); }
    }

    /// <summary>
    /// Returns true if this object is used by system
    /// </summary>
    public bool IsSystem
    {
      get { return this.isSystem; }
      protected set { this.isSystem = value; }
    }

    /// <summary>
    /// Nastavení značky pro smazání
    /// </summary>
    public bool IsForDelete
    {
      get { return this.isForDelete; }
      set { this.isForDelete = value; }
    }

    /// <summary>
    /// Save and Delete do nothing here. PersistentObject supplies the database behaviour.
    /// </summary>
    public virtual void Save()
    {
    }

    public virtual void Delete()
    {
    }

    public virtual BusinessObject Clone()
    {
      // A shallow copy: the application reference and any referenced objects are shared with the
      // original.
      return (BusinessObject)this.MemberwiseClone();
    }

    public static bool CanCreateInDatabase(Type type, BusinessApplication application)
    {
      return application.UserEmployee.HasPermission(type, default(TOperations));
    }

    public static bool CanChangeInDatabase(Type type, BusinessApplication application)
    {
      return application.UserEmployee.HasPermission(type, default(TOperations));
    }

    public static bool CanDeleteInDatabase(Type type, BusinessApplication application)
    {
      return application.UserEmployee.HasPermission(type, default(TOperations));
    }
  }

  /// <summary>
  /// Action checked by EmployeeUser.HasPermission. The value is the action number of a PermissionItem permission item; 0 is
  /// new record, editing and deleting, 1 a type's second action (DeliveredMessage calls it Roles.ViewModeDetails).
  /// </summary>
  public enum TOperations
  {
    ViewModeDetails = 1
  }
}
