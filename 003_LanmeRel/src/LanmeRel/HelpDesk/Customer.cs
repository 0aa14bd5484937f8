/*
 * Stores a customer's contact people as rows of the customer contact table. CustomerContact reads
 * and writes its fields through named columns, links itself to its customer on save and validates
 * only the name length. CustomerContacts builds contacts from loaded rows for one customer and
 * finds one by name.
 */
using Table = LanmeRel.Core.Business.BusinessType;
using DbPersistent = LanmeRel.Core.Business.PersistentObject;
using DbPersistentRow = LanmeRel.Core.Data.DaoRow;
using TableBase = LanmeRel.Core.Data.MapTable;
using ValidationStatus = LanmeRel.Core.Business.IValidation;
using ValidationStatusCollection = LanmeRel.Core.Business.ValidationCollection;
using TextLengthValidationStatus = LanmeRel.Core.Business.StringLengthValidation;
using System;
using LanmeRel.Core.Data.SqlServer;
using System.Collections.Specialized;
using LanmeRel.Core.Data;
using LanmeRel.Core.Resources;

namespace LanmeRel.HelpDesk.Business
{
  [Table("CustomerContact", "e1b62070-ff9b-4448-9833-3cbf4e9eb8f6")]
  public class CustomerContact : DbPersistent
  {
    /// <summary>
    /// These are column length limits, but Validate checks only MaxLengthName.
    /// </summary>
    public const int MaxLengthName = 64;
    public const int MaxLengthDescription = 64;
    public const int MaxLengthPhone = 32;
    public const int MaxLengthMobile = 32;
    public const int MaxLengthFax = 32;
    public const int MaxLengthEmail = 64;

    private Customer customer;

    public CustomerContact(Customer customer)
      : base(customer.Application)
    {
      this.customer = customer;
    }
    /// <summary>
    /// Used by CustomerContacts to wrap a loaded row.
    /// </summary>
    internal CustomerContact(DbPersistentRow row, Customer customer)
      : base(customer.Application, row)
    {
      this.customer = customer;
    }

    public override string UniqueText
    {
      get
      {
        return Name;
      }
    }

    public Customer Customer
    {
      get { return customer; }
    }

    public string Name
    {
      get { return GetString("name"); }
      set { SetValue("name", value); }
    }

    public string Description
    {
      get { return GetString("description"); }
      set { SetValue("description", value); }
    }

    public string Phone
    {
      get { return GetString("phone"); }
      set { SetValue("phone", value); }
    }

    public string Mobile
    {
      get { return GetString("mobile"); }
      set { SetValue("mobile", value); }
    }

    public string Fax
    {
      get { return GetString("fax"); }
      set { SetValue("fax", value); }
    }

    public string Email
    {
      get { return GetString("email"); }
      set { SetValue("email", value); }
    }

    /// <summary>
    /// The customer id is written at save time rather than at construction. A contact created
    /// before its customer was first saved therefore still gets the id the customer has now.
    /// </summary>
    public override void Save()
    {
      SetValue("id_customer", customer.Id);
      base.Save();
    }

    protected override TableBase GetTable()
    {
      return LanmeRel.HelpDesk.Data.CustomerContactTable.Instance;
    }

    /// <summary>
    /// Collects a single status for the name; the other fields get no length check here.
    /// </summary>
    public override ValidationStatus Validate()
    {
      ValidationStatusCollection result = new ValidationStatusCollection();
      result.Add(GetNameStatus(Name));
      return result;
    }

    public ValidationStatus GetNameStatus(string name)
    {
      return new TextLengthValidationStatus(name, CoreTexts.Name, MaxLengthName);
    }

    /// <summary>
    /// Gathers the non-empty phone, mobile, fax and email values in that order, leaving out null
    /// and empty ones. A contact with only a mobile number gives one entry.
    /// </summary>
    public StringCollection GetAllPhones()
    {
      StringCollection sc = new StringCollection();
      if (!string.IsNullOrEmpty(Phone))
        sc.Add(Phone);
      if (!string.IsNullOrEmpty(Mobile))
        sc.Add(Mobile);
      if (!string.IsNullOrEmpty(Fax))
        sc.Add(Fax);
      if (!string.IsNullOrEmpty(Email))
        sc.Add(Email);
      return sc;
    }
  }

  [Table("CustomerContacts", "f41c3e13-1c3f-4439-92dc-92c92cc421be")]
  public class CustomerContacts : LanmeRel.Core.Business.PersistentObjects<CustomerContact>
  {
    private Customer customer;

    public CustomerContacts(Customer customer)
      : base(customer.Application)
    {
      if (customer == null)
        throw new ArgumentNullException("customer");

      this.customer = customer;
      IsDictionary = false;
    }

    public Customer Customer
    {
      get { return customer; }
    }

    /// <summary>
    /// Every loaded row is tied to this collection's customer.
    /// </summary>
    protected override CustomerContact GetNewPersistentObject(DbPersistentRow row)
    {
      return new CustomerContact(row, customer);
    }

    protected override TableBase GetTable()
    {
      return LanmeRel.HelpDesk.Data.CustomerContactTable.Instance;
    }

    /// <summary>
    /// Compares case-insensitively through string.Compare with ignoreCase. Returns the first match,
    /// or null when there is none or the list is empty.
    /// </summary>
    public CustomerContact GetContactPersonByName(string name)
    {
      foreach (CustomerContact customerContact in this)
      {
        if (string.Compare(customerContact.Name, name, true) == 0)
          return customerContact;
      }
      return null;
    }
  }
}
