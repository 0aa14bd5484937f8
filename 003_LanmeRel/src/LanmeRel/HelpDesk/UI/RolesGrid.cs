/*
 * Lists roles in a grid derived from GridBase. Its overrides set up name, description and
 * system-flag columns, supply each role's values in that order, open a RoleControl in a FormWindow
 * for viewing or editing, and create new roles for the application. InitializeComponent creates
 * the components container that Dispose later releases.
 */
using System.Windows.Forms;

using LanmeRel.Core.UI;
using Role = LanmeRel.Core.Business.Role;
using LanmeRel.HelpDesk.Resources;

using MFC = LanmeRel.Core.Resources.CoreTexts;

namespace LanmeRel.Core.UI
{
    public class RolesGrid : GridBase<LanmeRel.Core.Business.Roles, Role> 
    {
        private System.ComponentModel.IContainer components = null;

        public RolesGrid(bool displayOnly, LanmeRel.Core.Business.Roles roles, System.Guid uid)
            : base(uid, displayOnly, roles)
        {
            InitializeComponent();
        }

        protected override void DoCreateColumns()
        {
            Columns.Add(new GridTextColumn(MFC.Name, 100f));
            Columns.Add(new GridTextColumn(MFC.Description, 150f));
            Columns.Add(new GridCheckBoxColumn(MFC.IsSystem, 150f));
        }

        protected override object[] GetValues(Role persistentObject)
        {
            // The array order must match the columns added in DoCreateColumns: name, description,
            // then IsSystem.
            return new object[] 
                {persistentObject.Name,
                    persistentObject.Description,
                    persistentObject.IsSystem};
        }

        /// <summary>
        /// Viewing or editing a role opens a RoleControl in a dialog window.
        /// </summary>
        protected override FormWindow GetNewForm(Role persistentObject, bool displayOnly)
        {
            ApplicationUserControl form = new RoleControl(persistentObject, displayOnly);
            return new FormWindow(form);
        }

        protected override Role GetNewBusinessObject()
        {
            // A new role is tied to the same application object that the grid's collection belongs
            // to.
            return new Role(BusinessObjects.Application);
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
            // This runs whether or not disposing is true, so the base class always releases its
            // own resources.
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = AutoScaleMode.Font;
        }
    }
}
