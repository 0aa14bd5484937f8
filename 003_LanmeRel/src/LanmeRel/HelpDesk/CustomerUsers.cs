/*
 * Loads customer user records from the THdUserCustomer table. GetTable names the table, and
 * GetNewPersistentObject wraps each row in a CustomerUser owned by the same application.
 */
using TableAttribute = LanmeRel.Core.Business.BusinessType;
using IPersistentObjectOwner = LanmeRel.Core.Business.BusinessApplication;
using DbPersistentRow = LanmeRel.Core.Data.DaoRow;
using TableBase = LanmeRel.Core.Data.MapTable;
using LanmeRel.Core.Data.SqlServer;
using LanmeRel.Core.Data;
using LanmeRel.Core;

namespace LanmeRel.HelpDesk.Business
{
  [TableAttribute("CustomerUsers", "27765dcd-7066-46aa-8758-0a57e1738ddd")]
  public class CustomerUsers : LanmeRel.Core.Business.PersistentObjects<CustomerUser>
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
