using TableAttribute = N0.N3.N5.BusinessType;
using IPersistentObjectOwner = N0.N3.N5.BusinessApplication;
using DbPersistentRow = N0.N3.N6.DaoRow;
using TableBase = N0.N3.N6.MapTable;
using LanmeRel.Core.Data.SqlServer;
using LanmeRel.Core.Data;
using LanmeRel.Core;

namespace N0.N1.N12
{
  /// <summary>
  /// The collection takes its rows from the users table, though the table attribute names it
  /// CustomerUsers.
  /// </summary>
  [TableAttribute("CustomerUsers", "27765dcd-7066-46aa-8758-0a57e1738ddd")]
  public class CustomerUsers : N0.N3.N5.PersistentObjects<CustomerUser>
  {
    public CustomerUsers(IPersistentObjectOwner application)
      : base(application)
    { }

    protected override CustomerUser GetNewPersistentObject(DbPersistentRow row)
    {
      CustomerUser result = new CustomerUser(Application, row);

      return result;
    }

    protected override TableBase GetTable()
    {
      return LanmeRel.HelpDesk.Data.THdUserCustomer.Instance;
    }
  }
}
