namespace N0.N3.N5 {
    [BusinessType("EmployeeUsers", "4fed0131-6a8d-4ccd-a1c7-76febe25a48b", true)]
    public class EmployeeUsers : PersistentObjects<EmployeeUser> {
        public EmployeeUsers(BusinessApplication application) : base(application) {
        }
        protected override EmployeeUser GetNewPersistentObject(N0.N3.N6.DaoRow row) {
            return new EmployeeUser(this.Application, row);
        }
        protected override N0.N3.N6.MapTable GetTable() {
            return LanmeRel.Core.Data.TableiUserTableInfoBase.Instance;
        }
    }
}
