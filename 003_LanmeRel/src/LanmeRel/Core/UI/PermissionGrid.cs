using System;
using System.Windows.Forms;
using LanmeRel.Core.Resources;
using LanmeRel.Core.UI;
using Permission = LanmeRel.Framework.Business.Permission;
using PermissionCollection = LanmeRel.Framework.Business.Permissions;

namespace LanmeRel.Core.UI
{
    /// <summary>
    /// The permissions of a role, one row per permission item: the object, the action and a
    /// check box that grants it. Rows are neither added nor removed; FillObjectFromRows writes the
    /// check boxes back into the permissions.
    /// </summary>
    public class PermissionGrid : GridBase<PermissionCollection, Permission>
    {
        private System.ComponentModel.IContainer components = null;
        private GridCheckBoxColumn allowColumn;

        public PermissionGrid(bool displayOnly, PermissionCollection permissions, Guid uid)
            : base(uid, displayOnly, permissions)
        {
            InitializeComponent();
        }

        protected override void DoCreateColumns()
        {
            Columns.Add(new GridTextColumn(CoreTexts.Object, 150f));
            Columns.Add(new GridTextColumn(CoreTexts.ActionName, 150f));
            allowColumn = new GridCheckBoxColumn(CoreTexts.Allow, 60f);
            // Only the check box can be changed, and only when the role may be edited.
            allowColumn.ReadOnly = DisplayOnly;
            Columns.Add(allowColumn);
        }

        protected override object[] GetValues(Permission persistentObject)
        {
            return new object[] {persistentObject.ObjectName, persistentObject.ActionName, persistentObject.Allow};
        }

        /// <summary>
        /// The list is fixed by the permission items, so there is nothing to create, open or
        /// delete.
        /// </summary>
        protected override void DoRefreshContextMenu()
        {
            mniNew.Enabled = false;
            mniEdit.Enabled = false;
            mniView.Enabled = false;
            mniDelete.Enabled = false;
        }

        /// <summary>
        /// Copies each row's check box into its permission.
        /// </summary>
        public void FillObjectFromRows()
        {
            DataGridView.EndEdit();
            foreach (DataGridViewRow row in DataGridView.Rows)
            {
                Permission permission = (Permission)row.Tag;
                object allow = row.Cells[allowColumn.DataGridViewColumn.Index].Value;
                permission.Allow = (allow != null) && (bool)allow;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
