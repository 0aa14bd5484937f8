/*
 * A form control for editing a Role. It shows the name, the description, a read-only system flag,
 * three checkboxes mapped to bits of AccessType, and a permission grid on a second tab.
 * FillControlFromObject loads these fields and gives the grid a clone of the role's permissions.
 * FillObjectFromControl writes the fields back, rebuilds AccessType from the checkboxes, flushes
 * the grid rows into the clone and appends the clone to the role. FillControlFromObject must run
 * first, because permissionClone is set only there.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using LanmeRel.Core.Business;
using LanmeRel.Core.UI;
using PermissionCollection = LanmeRel.Framework.Business.Permissions;
using RoleAccessType = LanmeRel.HelpDesk.Business.HelpDeskApplication.RoleAccessType;
using LanmeRel.Core.Resources;
using LanmeRel.HelpDesk.Resources;

namespace LanmeRel.Core.UI
{
    public class RoleControl : FormControl<Role>
    {
        #region Fields

        private System.ComponentModel.IContainer components;

        private Label lblName;

        private Label lblDescription;

        private CheckBox chkIsSystem;

        private TextBox txtName;

        private TextBox txtDescription;

        private TabControl tabRole;

        private TabPage tpgGeneral;

        private TabPage tpgPermission;

        private GroupBox grbAccess;

        private CheckBox chkManagerSection;
        
        private CheckBox chkTechnicianSection;

        private CheckBox chkWindows;

        /// <summary>
        /// The working copy the grid edits. It is null until FillControlFromObject runs, and the
        /// grid's edits stay off the role until FillObjectFromControl appends it.
        /// </summary>
        private PermissionCollection permissionClone;

        private PermissionGrid permissionGrid;

        #endregion

        #region Construstor

        /// <summary>
        /// The grid is added after InitializeComponent because tpgPermission exists only from then
        /// on. Its initial collection is replaced by the clone in FillControlFromObject. The
        /// MaxLength values limit typed input to 20 and 128 characters.
        /// </summary>
        public RoleControl(Role role, bool displayOnly)
            : base(role, new Guid("f54d5bb8-c0fa-4ba0-8104-86dc68bff13a"), displayOnly)
        {
            this.InitializeComponent();
            this.hlpProvider.SetHelpKeyword(this, "ApplicationDescription/Administration/Roles.htm");

            this.txtName.MaxLength = 20;
            this.txtDescription.MaxLength = 128;

            this.permissionGrid = new PermissionGrid(displayOnly, new PermissionCollection(this.PersistentObject), new Guid("529d502b-112a-436f-9dc5-e7b2399ec893"));
            this.permissionGrid.Dock = DockStyle.Fill;
            this.tpgPermission.Controls.Add(this.permissionGrid);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Form designer

        private void InitializeComponent()
        {
            this.lblName = new System.Windows.Forms.Label();
            this.lblDescription = new System.Windows.Forms.Label();
            this.chkIsSystem = new System.Windows.Forms.CheckBox();
            this.txtName = new System.Windows.Forms.TextBox();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.tabRole = new System.Windows.Forms.TabControl();
            this.tpgGeneral = new System.Windows.Forms.TabPage();
            this.grbAccess = new System.Windows.Forms.GroupBox();
            this.chkManagerSection = new System.Windows.Forms.CheckBox();
            this.chkTechnicianSection = new System.Windows.Forms.CheckBox();
            this.chkWindows = new System.Windows.Forms.CheckBox();
            this.tpgPermission = new System.Windows.Forms.TabPage();
            this.tabRole.SuspendLayout();
            this.tpgGeneral.SuspendLayout();
            this.grbAccess.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(6, 12);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(41, 13);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "Název:";
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.Location = new System.Drawing.Point(6, 166);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(36, 13);
            this.lblDescription.TabIndex = 3;
            this.lblDescription.Text = "Popis:";
            // 
            // chkIsSystem
            // 
            this.chkIsSystem.AutoSize = true;
            this.chkIsSystem.Enabled = false;
            this.chkIsSystem.Location = new System.Drawing.Point(21, 136);
            this.chkIsSystem.Name = "chkIsSystem";
            this.chkIsSystem.Size = new System.Drawing.Size(77, 17);
            this.chkIsSystem.TabIndex = 2;
            this.chkIsSystem.Text = "Systémový";
            this.chkIsSystem.UseVisualStyleBackColor = true;
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(57, 9);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(263, 20);
            this.txtName.TabIndex = 1;
            // 
            // txtDescription
            // 
            this.txtDescription.AcceptsReturn = true;
            this.txtDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDescription.Location = new System.Drawing.Point(6, 182);
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDescription.Size = new System.Drawing.Size(439, 90);
            this.txtDescription.TabIndex = 4;
            // 
            // tabRole
            // 
            this.tabRole.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tabRole.Controls.Add(this.tpgGeneral);
            this.tabRole.Controls.Add(this.tpgPermission);
            this.tabRole.Location = new System.Drawing.Point(6, 6);
            this.tabRole.Name = "tabRole";
            this.tabRole.SelectedIndex = 0;
            this.tabRole.Size = new System.Drawing.Size(468, 304);
            this.tabRole.TabIndex = 0;
            // 
            // tpgGeneral
            // 
            this.tpgGeneral.BackColor = System.Drawing.SystemColors.Control;
            this.tpgGeneral.Controls.Add(this.grbAccess);
            this.tpgGeneral.Controls.Add(this.txtDescription);
            this.tpgGeneral.Controls.Add(this.lblName);
            this.tpgGeneral.Controls.Add(this.txtName);
            this.tpgGeneral.Controls.Add(this.lblDescription);
            this.tpgGeneral.Controls.Add(this.chkIsSystem);
            this.tpgGeneral.Location = new System.Drawing.Point(4, 22);
            this.tpgGeneral.Name = "tpgGeneral";
            this.tpgGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.tpgGeneral.Size = new System.Drawing.Size(460, 278);
            this.tpgGeneral.TabIndex = 0;
            this.tpgGeneral.Text = "Obecné";
            // 
            // grbAccess
            // 
            this.grbAccess.Controls.Add(this.chkManagerSection);
            this.grbAccess.Controls.Add(this.chkTechnicianSection);
            this.grbAccess.Controls.Add(this.chkWindows);
            this.grbAccess.Location = new System.Drawing.Point(9, 35);
            this.grbAccess.Name = "grbAccess";
            this.grbAccess.Size = new System.Drawing.Size(311, 90);
            this.grbAccess.TabIndex = 1;
            this.grbAccess.TabStop = false;
            this.grbAccess.Text = "Přístup";
            // 
            // chkManagerSection
            // 
            this.chkManagerSection.AutoSize = true;
            this.chkManagerSection.Location = new System.Drawing.Point(12, 65);
            this.chkManagerSection.Name = "chkManagerSection";
            this.chkManagerSection.Size = new System.Drawing.Size(116, 17);
            this.chkManagerSection.TabIndex = 2;
            this.chkManagerSection.Text = "Manažerská sekce";
            this.chkManagerSection.UseVisualStyleBackColor = true;
            // 
            // chkTechnicianSection
            // 
            this.chkTechnicianSection.AutoSize = true;
            this.chkTechnicianSection.Location = new System.Drawing.Point(12, 42);
            this.chkTechnicianSection.Name = "chkTechnicianSection";
            this.chkTechnicianSection.Size = new System.Drawing.Size(107, 17);
            this.chkTechnicianSection.TabIndex = 1;
            this.chkTechnicianSection.Text = "Řešitelská sekce";
            this.chkTechnicianSection.UseVisualStyleBackColor = true;
            // 
            // chkWindows
            // 
            this.chkWindows.AutoSize = true;
            this.chkWindows.Location = new System.Drawing.Point(12, 19);
            this.chkWindows.Name = "chkWindows";
            this.chkWindows.Size = new System.Drawing.Size(113, 17);
            this.chkWindows.TabIndex = 0;
            this.chkWindows.Text = "Windows aplikace";
            this.chkWindows.UseVisualStyleBackColor = true;
            // 
            // tpgPermission
            // 
            this.tpgPermission.BackColor = System.Drawing.SystemColors.Control;
            this.tpgPermission.Location = new System.Drawing.Point(4, 22);
            this.tpgPermission.Name = "tpgPermission";
            this.tpgPermission.Padding = new System.Windows.Forms.Padding(3);
            this.tpgPermission.Size = new System.Drawing.Size(460, 278);
            this.tpgPermission.TabIndex = 1;
            this.tpgPermission.Text = "Oprávnění";
            // 
            // RoleControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabRole);
            this.Name = "RoleControl";
            this.Size = new System.Drawing.Size(480, 316);
            this.tabRole.ResumeLayout(false);
            this.tpgGeneral.ResumeLayout(false);
            this.tpgGeneral.PerformLayout();
            this.grbAccess.ResumeLayout(false);
            this.grbAccess.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        #region Event handlers

        /// <summary>
        /// Routes the check through ValidateControl, so the name rule lives in one place.
        /// </summary>
        private void txtName_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.ValidateControl(this.txtName);
        }
        #endregion

        #region Properties

        /// <summary>
        /// Reports true for IsSizable. The tab control and the description box are anchored on all
        /// sides, so they grow with the control.
        /// </summary>
        public override bool IsSizable
        {
            get
            {
                return true;
            }
        }
        #endregion

        #region Protected methods

        protected override void DoCreateEventHandlers()
        {
            this.txtName.Validating += new CancelEventHandler(this.txtName_Validating);
        }

        /// <summary>
        /// Replaces the literal texts set in InitializeComponent with resource strings, and appends
        /// a colon to the two labels.
        /// </summary>
        protected override void UseResources()
        {
            this.lblName.Text = CoreTexts.Name + ":";
            this.lblDescription.Text = CoreTexts.Description + ":";
            this.chkIsSystem.Text = CoreTexts.IsSystem;

            this.tpgGeneral.Text = CoreTexts.General;            
            
            this.grbAccess.Text = CoreTexts.Access;
            this.chkManagerSection.Text = Texts.ManagerSection;
            this.chkTechnicianSection.Text = Texts.TechnicianSection;
            this.chkWindows.Text = Texts.WindowsApplication;
            this.tpgPermission.Text = CoreTexts.Permission;
        }

        /// <summary>
        /// Each checkbox is ticked when its flag bit is set in AccessType. For example, with the
        /// Desktop and ManagerSection bits set, chkWindows and chkManagerSection are checked and
        /// chkTechnicianSection is not.
        /// </summary>
        public override void FillControlFromObject()
        {
            this.txtName.Text = this.PersistentObject.Name;
            this.txtDescription.Text = this.PersistentObject.Description;
            this.chkIsSystem.Checked = this.PersistentObject.IsSystem;

            /* Oprávnění */
            this.chkWindows.Checked = (((RoleAccessType)this.PersistentObject.AccessType & RoleAccessType.Desktop) != 0) ? true : false;
            this.chkTechnicianSection.Checked = (((RoleAccessType)this.PersistentObject.AccessType & RoleAccessType.TechnicianSection) != 0) ? true : false;
            this.chkManagerSection.Checked = (((RoleAccessType)this.PersistentObject.AccessType & RoleAccessType.ManagerSection) != 0) ? true : false;
            // The grid is bound to a clone, so row edits do not touch the role's own permissions
            // while the control is open.
            this.permissionClone = (PermissionCollection)this.PersistentObject.Permissions.Clone();

            this.permissionGrid.BusinessObjects = this.permissionClone;
            this.permissionGrid.CreateRows();
        }

        /// <summary>
        /// AccessType is reset to None, and each checked box then XORs in its flag. With only
        /// Windows and Manager checked, the result is None ^ Desktop ^ ManagerSection. The name is
        /// not validated here.
        /// </summary>
        protected override void FillObjectFromControl()
        {
            this.PersistentObject.Name = this.txtName.Text;
            this.PersistentObject.Description = this.txtDescription.Text;
            this.PersistentObject.AccessType = (short)RoleAccessType.None;
            if (this.chkWindows.Checked)
                this.PersistentObject.AccessType ^= (short)RoleAccessType.Desktop;
            if (this.chkTechnicianSection.Checked)
                this.PersistentObject.AccessType ^= (short)RoleAccessType.TechnicianSection;
            if (this.chkManagerSection.Checked)
                this.PersistentObject.AccessType ^= (short)RoleAccessType.ManagerSection;

            // The grid must write its rows into the clone before the clone is appended, or the
            // appended permissions would miss the latest edits.
            this.permissionGrid.FillObjectFromRows();
            this.PersistentObject.Permissions.Append(this.permissionClone);
        }

        /// <summary>
        /// A null item checks every field, and only txtName has a rule. The Text returned by the
        /// role's ValidateName is shown as the error next to the box.
        /// </summary>
        protected override void ValidateControl(Control item)
        {
            if (item == null || item == this.txtName)
                this.errProvider.SetError(this.txtName, this.PersistentObject.ValidateName(this.txtName.Text).Text);
        }

        /// <summary>
        /// Only the permission grid has user settings to save.
        /// </summary>
        public override void SaveUserSetting()
        {
            this.permissionGrid.SaveUserSetting();
        }
        #endregion
    }
}
