/*
 * Holds the application's employee list loaded from the employee table, together with a lazily
 * loaded set of employee qualifications. Helpers build new sub-lists by locality or technology.
 * Fill first asks the application server to refresh employees and then reloads, while
 * FillWithoutRefresh skips the refresh. Each nested filter supplies one employee value for its
 * base filter type to compare.
 */
using Table = LanmeRel.Core.Business.BusinessType;
using IPersistentObjectOwner = LanmeRel.Core.Business.BusinessApplication;
using DbPersistentRow = LanmeRel.Core.Data.DaoRow;
using TableBase = LanmeRel.Core.Data.MapTable;
using DataFilter = LanmeRel.Core.Data.IDataFilter;
using HelpDeskServerApplication = LanmeRel.HelpDesk.Business.IHelpDeskApplicationServer;
using EmployeeTechnologies = LanmeRel.HelpDesk.Business.QualificationDataCollection;
using EmployeeTechnology = LanmeRel.HelpDesk.Business.QualificationData;
using System;

using LanmeRel.Core.Data.SqlServer;
using LanmeRel.Core.Data;
using LanmeRel.Core;

namespace LanmeRel.HelpDesk.Business
{
  [Table("Employees", "af57637d-7c67-4acd-9f0d-d884fef591ed")]
  public class Employees : LanmeRel.Core.Business.PersistentObjects<Employee>
  {
    private EmployeeTechnologies employeeTechnologies = null;

    public Employees(IPersistentObjectOwner application)
      : base(application)
    { }

    /// <summary>
    /// Loaded on first access and cached until the employees are filled again.
    /// </summary>
    internal EmployeeTechnologies EmployeeTechnologies
    {
      get
      {
        if (employeeTechnologies == null)
        {
          employeeTechnologies = new EmployeeTechnologies(Application);
          employeeTechnologies.Fill();
        }

        return employeeTechnologies;
      }
    }

    protected override Employee GetNewPersistentObject(DbPersistentRow row)
    {
      Employee result = new Employee(Application, row);

      return result;
    }

    protected override TableBase GetTable()
    {
      return LanmeRel.HelpDesk.Data.EmployeeTable.Instance;
    }

    /// <summary>
    /// Returns a new list. The locality is compared with ==, and onlyCurrent keeps only employees
    /// whose IsCurrent is true.
    /// </summary>
    public Employees GetByLocality(Locality locality, bool onlyCurrent)
    {
      Employees result = new Employees(Application);
      foreach (Employee employee in this)
      {
        if (employee.Locality == locality)
          if (onlyCurrent)
          {
            if (employee.IsCurrent)
              result.Add(employee);
          }
          else
            result.Add(employee);
      }
      return result;
    }

    /// <summary>
    /// Compares technology Id values and keeps only current employees.
    /// </summary>
    public Employees GetByTechnology(Technology technology)
    {
      Employees result = new Employees(Application);
      foreach (Employee employee in this)
      {
        foreach (EmployeeTechnology employeeTechnology in employee.EmployeeTechnologies)
        {
          if (employeeTechnology.Technology.Id.Value == technology.Id.Value && employee.IsCurrent)
            result.Add(employee);
        }
      }
      return result;
    }

    /// <summary>
    /// A failing server refresh is held rather than thrown at once. The cached qualifications are
    /// still cleared and the list is still reloaded, and the exception is rethrown afterwards.
    /// </summary>
    public override void Fill(DataFilter filter)
    {
      Exception exception = null;
      try
      {
        ((HelpDeskServerApplication)Application.ApplicationServer).RefreshEmployees();
      }
      catch (Exception ex)
      {
        exception = ex;
      }
      employeeTechnologies = null;
      base.Fill(filter);
      if (exception != null)
        throw exception;
    }

    /// <summary>
    /// Reloads without the server refresh and without clearing the qualification cache. The typed
    /// null local selects the IDataFilter overload of Fill.
    /// </summary>
    public void FillWithoutRefresh()
    {
      DataFilter filter = null;
      base.Fill(filter);
    }

    #region Sub Types

    public class LocalityEqualFilter : LanmeRel.Core.Business.IntegerEqualFilter<Employee>
    {
      public LocalityEqualFilter(int locality)
        : base(locality)
      { }

      /// <summary>
      /// Compares the locality's Id value.
      /// </summary>
      protected override int? GetComparedValue(Employee employee)
      {
        return employee.Locality.Id.Value;
      }
    }

    public class PersonalNumberEqualFilter : LanmeRel.Core.Business.IntegerEqualFilter<Employee>
    {
      public PersonalNumberEqualFilter(int personalNumber)
        : base(personalNumber)
      { }

      protected override int? GetComparedValue(Employee employee)
      {
        return employee.PersonalNumber;
      }

    }

    /// <summary>
    /// Each StringContainsFilter subclass only supplies the employee field to search.
    /// </summary>
    public class NameFilter : LanmeRel.Core.Business.StringContainsFilter<Employee>
    {
      public NameFilter(string name)
        : base(name)
      { }

      protected override string GetComparedValue(Employee employee)
      {
        return employee.Name;
      }
    }

    public class DepartmentFilter : LanmeRel.Core.Business.StringContainsFilter<Employee>
    {
      public DepartmentFilter(string department)
        : base(department)
      { }

      protected override string GetComparedValue(Employee employee)
      {
        return employee.Department;
      }
    }

    public class AddressFilter : LanmeRel.Core.Business.StringContainsFilter<Employee>
    {
      public AddressFilter(string address)
        : base(address)
      { }

      protected override string GetComparedValue(Employee employee)
      {
        return employee.Address;
      }
    }

    public class TownFilter : LanmeRel.Core.Business.StringContainsFilter<Employee>
    {
      public TownFilter(string town)
        : base(town)
      { }

      protected override string GetComparedValue(Employee employee)
      {
        return employee.Town;
      }
    }

    public class IsCurrentFilter : LanmeRel.Core.Business.BooleanEqualFilter<Employee>
    {
      public IsCurrentFilter(bool isCurrent)
        : base(isCurrent)
      { }

      protected override bool GetComparedValue(Employee employee)
      {
        return employee.IsCurrent;
      }
    }

    /// <summary>
    /// Unlike GetByTechnology, matches an employee holding the technology whether or not they are
    /// current.
    /// </summary>
    public class TechnologyFilter : LanmeRel.Core.Business.IBusinessFilter<Employee>
    {
      private Technology technology;

      public TechnologyFilter(Technology technology)
      {
        this.technology = technology;
      }

      public bool MatchWith(Employee employee)
      {
        foreach (EmployeeTechnology employeeTechnology in employee.EmployeeTechnologies)
        {
          if (employeeTechnology.Technology.Id.Value == technology.Id.Value)
            return true;
        }
        return false;
      }
    }

    public class PhoneFilter : LanmeRel.Core.Business.StringContainsFilter<Employee>
    {
      public PhoneFilter(string phone)
        : base(phone)
      { }

      protected override string GetComparedValue(Employee employee)
      {
        return employee.Phone;
      }
    }

    public class CarFilter : LanmeRel.Core.Business.StringContainsFilter<Employee>
    {
      public CarFilter(string car)
        : base(car)
      { }

      protected override string GetComparedValue(Employee employee)
      {
        return employee.Car;
      }
    }

    public class IdChiefFilter : LanmeRel.Core.Business.IntegerEqualFilter<Employee>
    {
      public IdChiefFilter(int idChief)
        : base(idChief)
      { }

      /// <summary>
      /// Employees without a chief yield null instead of an id.
      /// </summary>
      protected override int? GetComparedValue(Employee employee)
      {
        if (employee.Chief == null)
          return null;
        return employee.Chief.Id;
      }
    }

    #endregion
  }
}
