/*
 * Represents a stored role with a name, a description, an administrator flag and an access type,
 * and owns the role's Permissions. The permission list is built on first read and is saved or
 * deleted together with the role through SaveOthers and DeleteOthers. Refresh drops that list so
 * the next read rebuilds it.
 */
using Permissions = LanmeRel.Framework.Business.Permissions;
using StringValidation = LanmeRel.Core.Business.StringLengthValidation;
using LanmeRel.Core.Resources;
namespace LanmeRel.Core.Business {
    [BusinessType("Role", "cab5dcac-6fe2-49fd-b73a-128951263ebc", true)]
    public class Role : PersistentObject {
        public const int MaxLengthName = 20;
        public const int MaxLengthDescription = 128;
        private Permissions permissions;
        /// <summary>
        /// A new role is neither system nor administrator. IsAdministrator has a private setter, so
        /// only rows read from the table can carry true.
        /// </summary>
        public Role(BusinessApplication application)
            : base(application) {
            this.SetValue("is_system", false);
            this.IsAdministrator = false;
        }
        internal Role(BusinessApplication application, LanmeRel.Core.Data.DaoRow row)
            : base(application, row) {
            this.IsSystem = this.GetBool("is_system");
        }
        /// <summary>
        /// Every role returns an empty text, so the default Sorter treats all roles as equal.
        /// </summary>
        public override string UniqueText {
            get {
                return "";
            }
        }
        public string Name {
            get {
                return this.GetString("name");
            }
            set {
                this.SetValue("name", value);
            }
        }
        public string Description {
            get {
                return this.GetString("description");
            }
            set {
                this.SetValue("description", value);
            }
        }
        public Permissions Permissions {
            get {
                if (this.permissions == null) {
                    this.permissions = new Permissions(this);
                    this.permissions.LoadCollection();
                }
                return this.permissions;
            }
        }
        public bool IsAdministrator {
            get {
                return this.GetBool("is_administrator");
            }
            private set {
                this.SetValue("is_administrator", value);
            }
        }
        public short AccessType {
            get {
                return this.GetShort("access_type");
            }
            set {
                this.SetValue("access_type", value);
            }
        }
        /// <summary>
        /// Reading Permissions here builds the list if it was never opened, so saving the role also
        /// saves the default entries; their Save inserts rows only for allowed rights.
        /// </summary>
        protected override void SaveOthers() {
            this.Permissions.Save();
        }
        protected override void DeleteOthers() {
            this.Permissions.Delete();
        }
        public override void Refresh() {
            base.Refresh();
            permissions = null;
        }
        protected override LanmeRel.Core.Data.MapTable GetTable() {
            return LanmeRel.Core.Data.TableAdministrationRoleTableInfoBase.Instance;
        }
        /// <summary>
        /// Only the name is checked. It must be non-empty and at most 20 characters, so 21
        /// characters fails.
        /// </summary>
        public override IValidation Validate() {
            ValidationCollection collection = new ValidationCollection();
            collection.Add(this.ValidateName(Name));
            return collection;
        }
        public IValidation ValidateName(string name) {
            return new StringValidation(name, CoreTexts.Name, MaxLengthName);
        }
    }
}
