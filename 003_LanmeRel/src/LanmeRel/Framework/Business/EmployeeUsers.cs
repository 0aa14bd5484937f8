/*
 * Loads employee user rows and keys them by id, since IsDictionary keeps its default of true; the
 * logon path finds the current employee here through GetById.
 */
namespace LanmeRel.Core.Business {
    [BusinessType("EmployeeUsers", "4fed0131-6a8d-4ccd-a1c7-76febe25a48b", true)]
    public class EmployeeUsers : PersistentObjects<EmployeeUser> {
        public EmployeeUsers(BusinessApplication application) : base(application) {
        }
        protected override EmployeeUser GetNewPersistentObject(LanmeRel.Core.Data.DaoRow row) {
            return new EmployeeUser(this.Application, row);
        }
        protected override LanmeRel.Core.Data.MapTable GetTable() {
            return LanmeRel.Core.Data.TableiUserTableInfoBase.Instance;
        }
    }
}
