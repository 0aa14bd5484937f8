/*
 * Loads role rows into Role objects keyed by their Id; BusinessApplication.Roles fills it once
 * with no filter.
 */
namespace LanmeRel.Core.Business {
    [BusinessType("Roles", "09407cea-5edd-432b-ac6d-69a8017d4377", true)]
    public class Roles : PersistentObjects<Role> {
        public Roles(BusinessApplication application) : base(application) {
        }
        protected override Role GetNewPersistentObject(LanmeRel.Core.Data.DaoRow row) {
            return new Role(this.Application, row);
        }
        protected override LanmeRel.Core.Data.MapTable GetTable() {
            return LanmeRel.Core.Data.TableAdministrationRoleTableInfoBase.Instance;
        }
    }
}
