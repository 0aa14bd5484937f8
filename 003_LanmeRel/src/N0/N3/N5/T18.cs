using System;

using N0.N3.N6;

namespace N0.N3.N5
{
  /// <summary>
  /// Base class for every persistent object.
  /// </summary>
  public abstract class T18
  {
    private T32 application;
    private bool isForDelete = false;

    private bool isSystem;

    /// <summary>
    /// T19 uses this text in its unique-key, row-not-found and reference error messages.
    /// </summary>
    public abstract string UniqueText { get; }

    /// <summary>
    /// Konstruktor
    /// </summary>
    /// <param name="application"></param>
    protected T18(T32 application)
    {
      this.application = application;
    }

    /// <summary>
    /// Vrací referenci na aplikaci, která je klientem třídy.
    /// </summary>
    public T32 Application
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
    /// Save and Delete do nothing here. T19 supplies the database behaviour.
    /// </summary>
    public virtual void Save()
    {
    }

    public virtual void Delete()
    {
    }

    public virtual T18 Clone()
    {
      // A shallow copy: the application reference and any referenced objects are shared with the
      // original.
      return (T18)this.MemberwiseClone();
    }

    public static bool M33(Type type, T32 application)
    {
      return application.UserEmployee.M77(type, default(TOperations));
    }

    public static bool M34(Type type, T32 application)
    {
      return application.UserEmployee.M77(type, default(TOperations));
    }

    public static bool M35(Type type, T32 application)
    {
      return application.UserEmployee.M77(type, default(TOperations));
    }
  }

  /// <summary>
  /// Action checked by EmployeeUser.M77. The value is the action number of a PermissionItem permission item; 0 is
  /// new record, editing and deleting, 1 a type's second action (DeliveredMessage calls it T36.ViewModeDetails).
  /// </summary>
  public enum TOperations
  {
    ViewModeDetails = 1
  }
}
