/*
 * Lists every permission the application offers for one role and marks which of them the role
 * holds. LoadCollection builds one entry per PermissionItem, then swaps in the role's stored rows,
 * so that Save on each entry inserts or deletes the right row. Entries are matched by object uid
 * and action number.
 */
using System;
using LanmeRel.Core.Business;
using PermissionsTable = LanmeRel.Core.Data.TableAdministrationPermissionTableInfoBase;
using FieldFilter = LanmeRel.Core.Data.RelationalCondition;
namespace LanmeRel.Framework.Business {
    [BusinessType("Permissions", "2bc03a0f-765f-49ea-994a-122d68404e8c", true)]
    public class Permissions : PersistentObjects<Permission> {
        private Role role;
        public Permissions(Role role)
            : base(role.Application) {
            if (role == null) {
                throw new ArgumentNullException("role");
            }
            this.role = role;
            // With IsDictionary off, Add does not read the Id, so entries that have no stored row
            // yet can be added.
            this.IsDictionary = false;
        }
        public Role Role {
            get {
                return role;
            }
        }
        protected override Permission GetNewPersistentObject(LanmeRel.Core.Data.DaoRow row) {
            return new Permission(this.Application, row, this.role);
        }
        protected override LanmeRel.Core.Data.MapTable GetTable() {
            return LanmeRel.Core.Data.TableAdministrationPermissionTableInfoBase.Instance;
        }
        public void LoadCollection() {
            this.Clear();
            System.Collections.Generic.List<PermissionItem> permissionItems = this.Application.GetPermissionItems();
            Permission permission;
            foreach (PermissionItem permissionItem in permissionItems) {

                permission = new Permission(this.Application, this.role, permissionItem);
                // Administrator entries all start allowed, but their Save returns early, so they
                // show as allowed and are never stored.
                if (role.IsAdministrator) {
                    permission.Allow = true;
                }
                this.Add(permission);
            }
            // A role with no Id has no stored rows, so every entry keeps Allow false unless the
            // role is an administrator.
            if (role.Id == null) {
                return;
            }
            //Nastav prvky na zaskrtnuti
            PermissionsTable permissionsTable = PermissionsTable.Instance;
            FieldFilter filter = permissionsTable.FilterIdRole(role.Id.Value);
            Permissions permissions = new Permissions(role);
            permissions.Fill(filter);
            foreach (Permission permissionInDatabase in permissions) {
                // A stored row with no matching item is dropped. Example: items A/1 and B/2 with
                // one stored row for B/2 give the new A/1 entry, not allowed, and the stored B/2
                // row, allowed.
                permission = FindFirst(permissionInDatabase.UidObject, permissionInDatabase.ActionNumber);
                if (permission != null) {
                    // The stored row takes the new entry's place, so that Save can delete it when
                    // the right is withdrawn and does not insert it a second time.
                    permissionInDatabase.ActionName = permission.ActionName;
                    permissionInDatabase.ObjectName = permission.ObjectName;
                    permissionInDatabase.Allow = true;
                    // Writing into innerCollection swaps the entry in place, keeping list order
                    // and raising no item events.
                    innerCollection[innerCollection.IndexOf(permission)] = permissionInDatabase;
                }
            }
            permissions.Clear();
            permissions = null;
            
        }
        public Permission FindFirst(Guid uidObject, int idAction) {
            foreach (Permission permission in this) {
                //vyhledat prvek se stejnym uid_objektu a id_action
                if (permission.UidObject.Equals(uidObject) & permission.ActionNumber.Equals(idAction)) {
                    return permission;
                }
            }
            return null;
        }
    }
}
