/*
 * Represents one right of a role on an object and action, stored as a row holding the object uid,
 * the action number and the role id. The names come from the PermissionItem or are copied in by
 * Permissions.LoadCollection, and Allow is kept only in memory. Save turns Allow into a row insert
 * or delete, so whether a row exists is what records the right.
 */
using System;
using BusinessType = LanmeRel.Core.Business.BusinessType;
using PersistentObject = LanmeRel.Core.Business.PersistentObject;
using BusinessApplication = LanmeRel.Core.Business.BusinessApplication;
using Role = LanmeRel.Core.Business.Role;
using PermissionItem = LanmeRel.Core.Business.PermissionItem;
using RowState = LanmeRel.Core.Data.RowState;
using IValidation = LanmeRel.Core.Business.IValidation;
using ValidationMessage = LanmeRel.Core.Business.ValidationMessage;
using LanmeRel.Core.Resources;
namespace LanmeRel.Framework.Business {
    [BusinessType("Permission", "ac24358a-db77-469d-bf26-27d665aa42c8", true)]
    public class Permission : PersistentObject {
        public const int NewEditDeletePermissionActionItemId = 0;
        private Role role;
        private string actionName;
        private string objectName;
        private bool allow;
        /// <summary>
        /// Builds an entry for a right the application offers. Allow starts false, and the names
        /// are kept only in fields.
        /// </summary>
        public Permission(BusinessApplication application, Role role, PermissionItem permissionItem)
            : base(application) {
            this.role = role;
            this.UidObject = permissionItem.UidObject;
            this.ActionNumber = permissionItem.ActionId;
            this.actionName = permissionItem.ActionName;
            this.objectName = permissionItem.ObjectName;
        }
        /// <summary>
        /// Used for rows read from the table. The names stay null and Allow stays false until
        /// LoadCollection fills them.
        /// </summary>
        internal Permission(BusinessApplication application, LanmeRel.Core.Data.DaoRow row, Role role)
            : base(application, row) {
            this.role = role;
        }

        /// <summary>
        /// Two permissions of the same role and object but different actions give the same text:
        /// the role name, a space, then the object uid.
        /// </summary>
        public override string UniqueText {
            get {
                return role.Name + " " + UidObject.ToString();
            }
        }
        public Role Role {
            get {
                return role;
            }
        }
        public Guid UidObject {
            get {
                return this.GetGuid("uid_object");
            }
            internal set {
                this.SetValue("uid_object", value);
            }
        }

        public int ActionNumber {
            get {
                return this.GetInt("action_number");
            }
            internal set {
                this.SetValue("action_number", value);
            }
        }
        public string ActionName {
            get {
                return actionName;
            }
            internal set {
                actionName = value;
            }
        }
        public string ObjectName {
            get {
                return objectName;
            }
            internal set {
                objectName = value;
            }
        }
        public bool Allow {
            get {
                return this.allow;
            }
            set {
                allow = value;
            }
        }

        /// <summary>
        /// Administrator roles never store permission rows. A new permission is inserted only when
        /// it is allowed, and a stored permission that is no longer allowed is deleted. The role id
        /// is set first so that a role saved just before this can link its rows.
        /// A permission deleted before and allowed again is inserted again.
        /// </summary>
        public override void Save() {
            if (this.Role.IsAdministrator) {
                return;
            }
            this.SetValue("id_role", role.Id);
            // Rows marked for delete are handled by the collection's Save, which calls Delete on
            // them instead of Save.
            if (IsForDelete) {
                return;
            }
            try {
                if (State == RowState.InsertRow || State == RowState.DeletedRow) {
                    if (allow) {
                        this.InsertRow();
                    }
                } else {
                    // An existing row whose Allow is still true needs no write, because the row
                    // itself is the stored right.
                    if (!allow) {
                        this.Delete();
                    }
                }
            } catch {
                if (State == RowState.ModifiedRow) {
                    this.Refresh();
                }
                throw;
            }
        }
        protected override LanmeRel.Core.Data.MapTable GetTable() {
            return LanmeRel.Core.Data.TableAdministrationPermissionTableInfoBase.Instance;
        }
        public override IValidation Validate() {
            return new ValidationMessage("");
        }
    }
}
