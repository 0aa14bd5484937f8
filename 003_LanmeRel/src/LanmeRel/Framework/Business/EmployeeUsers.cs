namespace LanmeRel.Framework.Business {
    [BusinessType("EmployeeUsers", "4fed0131-6a8d-4ccd-a1c7-76febe25a48b", true)]
    public class EmployeeUsers : PersistentObjects<EmployeeUser> {
        public EmployeeUsers(BusinessApplication application) : base(application) {
        }
        protected override EmployeeUser GetNewPersistentObject(LanmeRel.Framework.Data.DbRow row) {
            return new EmployeeUser(this.Application, row);
        }
        protected override LanmeRel.Framework.Data.DbTable GetTable() {
            return LanmeRel.Framework.Data.EmployeeUsersTable.Instance;
        }
    }
}
