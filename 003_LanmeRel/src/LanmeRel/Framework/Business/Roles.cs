using BusinessType = N0.N3.N5.T15;
using BusinessApplication = N0.N3.N5.T32;
namespace N0.N3.N5 {
    [BusinessType("Roles", "09407cea-5edd-432b-ac6d-69a8017d4377", true)]
    public class T36 : T22<Role> {
        public T36(BusinessApplication application) : base(application) {
        }
        protected override Role GetNewPersistentObject(N0.N3.N6.T66 row) {
            return new Role(this.Application, row);
        }
        protected override N0.N3.N6.T62 GetTable() {
            return LanmeRel.Core.Data.TableAdministrationRoleTableInfoBase.Instance;
        }
    }
}
