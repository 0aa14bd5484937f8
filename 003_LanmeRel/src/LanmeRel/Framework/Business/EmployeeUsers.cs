using BusinessType = N0.N3.N5.T15;
using BusinessApplication = N0.N3.N5.T32;
namespace N0.N3.N5 {
    [BusinessType("EmployeeUsers", "4fed0131-6a8d-4ccd-a1c7-76febe25a48b", true)]
    public class EmployeeUsers : T22<EmployeeUser> {
        public EmployeeUsers(BusinessApplication application) : base(application) {
        }
        protected override EmployeeUser GetNewPersistentObject(N0.N3.N6.T66 row) {
            return new EmployeeUser(this.Application, row);
        }
        protected override N0.N3.N6.T62 GetTable() {
            return LanmeRel.Core.Data.TableiUserTableInfoBase.Instance;
        }
    }
}
