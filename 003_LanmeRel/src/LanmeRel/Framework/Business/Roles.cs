using LanmeRel.Framework.Data;
namespace LanmeRel.Framework.Business {
    [BusinessType("Roles", "09407cea-5edd-432b-ac6d-69a8017d4377", true)]
    public class Roles : PersistentObjects<Role> {
        public Roles(BusinessApplication application) : base(application) {
        }
        protected override Role GetNewPersistentObject(LanmeRel.Framework.Data.DbRow row) {
            return new Role(this.Application, row);
        }
        protected override LanmeRel.Framework.Data.DbTable GetTable() {
            return LanmeRel.Framework.Data.RolesTable.Instance;
        }
    }
}
