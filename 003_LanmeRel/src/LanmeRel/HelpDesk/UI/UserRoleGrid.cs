/*
 * Shows a user's role assignments in a select-mode grid, with each assignment's role name,
 * description and system flag. Adding a row opens a multi-select RolesGrid in a dialog. That
 * dialog lists only the application's roles not already assigned here, and each role picked there
 * becomes a new UserRole appended as a row.
 */
namespace LanmeRel.HelpDesk.UI
{
    using System.Windows.Forms;

    using LanmeRel.Core.UI;
    using UserRole = LanmeRel.Core.Business.UserRole;
    using UserRoleList = LanmeRel.Core.Objects.UserRoleFilterCollection;
    using Role = LanmeRel.Core.Business.Role;
    using RoleList = LanmeRel.Core.Business.Roles;
    using MFC = LanmeRel.Core.Resources.CoreTexts;

    public class UserRoleGrid : GridBase<UserRoleList, UserRole> 
    {
        private System.ComponentModel.IContainer components = null;

        public UserRoleGrid(bool displayOnly, UserRoleList userRoles, System.Guid uid)
            : base(uid, displayOnly, userRoles, GridOperationMode.SelectMode)
        {
            InitializeComponent();
        }

        protected override void DoCreateColumns()
        {
            Columns.Add(new GridTextColumn(MFC.Name, 100f));
            Columns.Add(new GridTextColumn(MFC.Description, 150f));
            Columns.Add(new GridCheckBoxColumn(MFC.IsSystem, 150f));
        }

        protected override object[] GetValues(UserRole persistentObject)
        {
            // The values come from the assigned Role, not from the UserRole, in the same order as
            // the columns above.
            return new object[] 
                {persistentObject.Role.Name,
                    persistentObject.Role.Description,
                    persistentObject.Role.IsSystem};
        }

        protected override void NewRow()
        {
            RoleList avlbRoles = GetAvailableRoles();

            RolesGrid persistentList = new RolesGrid(true, avlbRoles, new System.Guid("18e42adf-e307-4fa7-9edf-808c908d1213"));
            persistentList.MultiSelect = true;
            // The picker's rows are filled before the grid is placed in the panel and shown.
            persistentList.CreateRows();

            GridPanel<Role> form = new GridPanel<Role>(BusinessObjects.Application, new System.Guid("5df51727-e4d7-4750-b971-1ea0235deb73"), persistentList);

            // Only an OK result adds rows; any other result leaves the grid unchanged.
            if (MessageDialog.ShowForm(form) == DialogResult.OK)
            {
                RoleList roles = persistentList.SelectedItems;
   
                // A null selection adds nothing.
                if (roles != null)
                {
                    foreach (Role rol in roles)
                    {
                        // Each new assignment uses the collection's application and user together
                        // with the picked role.
                        UserRole userRole = new UserRole(BusinessObjects.Application, BusinessObjects.User, rol);
                        AddNewRow(userRole);
                    }
                }
            }
        }

        private RoleList GetAvailableRoles()
        {
            RoleList roles = new RoleList(Application);
            bool found = false;

            foreach (Role rol in BusinessObjects.Application.Roles)
            {
                // The flag is reset for each role, so a match for one role does not carry over to
                // the next.
                found = false;
                foreach (UserRole ur in BusinessObjects)
                {
                    // An assignment marked for deletion does not count, so its role is offered
                    // again. For example, with Admin marked deleted and Guest assigned, Admin is
                    // listed and Guest is not.
                    if (rol.Id == ur.Role.Id && !ur.IsForDelete)
                    {
                        found = true;
                        break;
                    }
                }

                if (!found)
                {
                    roles.Add(rol);
                }
            }

            return roles;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = AutoScaleMode.Font;
        }
    }
}
