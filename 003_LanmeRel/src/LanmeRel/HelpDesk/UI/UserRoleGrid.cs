namespace LanmeRel.HelpDesk.UI
{
    using System.Windows.Forms;

    using BLL = LanmeRel.HelpDesk.Business;
    using Res = LanmeRel.HelpDesk.Resources.ProjectTexts;
    using MFC = LanmeRel.Core.Resources.CoreTexts;
    using LanmeRel.Core.UI;

    /// <summary>
    /// Lists a user's roles in select mode, showing each linked role's fields.
    /// </summary>
    public class UserRoleGrid : BasicEntityGrid<BLL.UserRole.PersistentList, BLL.UserRole> 
    {
        private System.ComponentModel.IContainer components = null;

        public UserRoleGrid(bool displayOnly, BLL.UserRole.PersistentList userRoles, System.Guid uid)
            : base(uid, displayOnly, userRoles, DisplayMode.SelectMode)
        {
            InitializeComponent();
        }

        protected override void DoCreateColumns()
        {
            Columns.Add(new GridTextColumn(MFC.Name, 100f));
            Columns.Add(new GridTextColumn(MFC.Description, 150f));
            Columns.Add(new GridCheckBoxColumn(MFC.IsSystem, 150f));
        }

        /// <summary>
        /// Reads through Role, so a UserRole without a Role throws here.
        /// </summary>
        protected override object[] GetValues(BLL.UserRole persistentObject)
        {
            return new object[] 
                {persistentObject.Role.Name,
                    persistentObject.Role.Description,
                    persistentObject.Role.IsSystem};
        }

        /// <summary>
        /// Adds one user role for each role picked from those the user does not already hold.
        /// </summary>
        protected override void NewRow()
        {
            BLL.Role.PersistentList avlbRoles = GetAvailableRoles();

            // The picker grid is display-only and multi-select, so several roles can be added in
            // one pass.
            RolesGrid persistentList = new RolesGrid(true, avlbRoles, new System.Guid("18e42adf-e307-4fa7-9edf-808c908d1213"));
            persistentList.MultiSelect = true;
            persistentList.CreateRows();

            BaseSelectForm<BLL.Role> form = new BaseSelectForm<BLL.Role>(BusinessObjects.Application, new System.Guid("5df51727-e4d7-4750-b971-1ea0235deb73"), persistentList);

            if (FormDialogs.Show(form) == FormDialogResult.OK)
            {
                BLL.Role.PersistentList roles = persistentList.SelectedItems;
   
                // Nothing is added when the dialog is not confirmed or the selection is null.
                if (roles != null)
                {
                    foreach (BLL.Role rol in roles)
                    {
                        BLL.UserRole userRole = new BLL.UserRole(BusinessObjects.Application, BusinessObjects.User, rol);
                        AddNewPersistentObject(userRole);
                    }
                }
            }
        }

        /// <summary>
        /// Returns application roles not linked in this grid; links marked for deletion don't
        /// count, so a role being removed can be picked again. Example: roles A, B, C with A held
        /// and B marked for delete gives B and C.
        /// </summary>
        private BLL.Role.PersistentList GetAvailableRoles()
        {
            BLL.Role.PersistentList roles = new BLL.Role.PersistentList(Application);
            bool found = false;

            foreach (BLL.Role rol in BusinessObjects.Application.Roles)
            {
                // Reset for each role so a match on an earlier role does not exclude later ones.
                found = false;
                foreach (BLL.UserRole ur in BusinessObjects)
                {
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
