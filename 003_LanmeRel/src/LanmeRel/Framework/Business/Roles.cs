namespace N0.N3.N5 {
    [BusinessType("Roles", "09407cea-5edd-432b-ac6d-69a8017d4377", true)]
    public class Roles : PersistentObjects<Role> {
        public Roles(BusinessApplication application) : base(application) {
        }
        protected override Role GetNewPersistentObject(N0.N3.N6.DaoRow row) {
            return new Role(this.Application, row);
        }
        protected override N0.N3.N6.MapTable GetTable() {
            return LanmeRel.Core.Data.TableAdministrationRoleTableInfoBase.Instance;
        }
    }
}
