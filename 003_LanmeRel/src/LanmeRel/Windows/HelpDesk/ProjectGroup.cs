/*
 * Edits one project group's code and name through two text boxes on a form control bound to a
 * ProjectGroupBinding. The constructor builds the controls, sets the help page and caps each box's
 * length from the binding's limits. FillControlFromObject copies the bound object's values into
 * the boxes and FillObjectFromControl copies them back. Leaving either box runs ValidateControl,
 * which shows that value's validation text beside the box.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using LanmeRel.Core.Resources;
using LanmeRel.HelpDesk.Business;
using LanmeRel.Core.UI;

namespace LanmeRel.Windows.HelpDesk
{
    /// <summary>
    /// Edit form for one project group: its code and name.
    /// </summary>
    public class ProjectGroup : FormControl<ProjectGroupBinding>
    {
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Label lblCode;
        private System.Windows.Forms.TextBox txtCode;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtName;

        public ProjectGroup(ProjectGroupBinding projectGroup, bool displayOnly)
            : base(projectGroup, new Guid("0d4c7b19-e58a-4b62-9f31-2c6a8e5d7b04"), displayOnly)
        {
            InitializeComponent();
            hlpProvider.SetHelpKeyword(this, "ApplicationDescription/Codelist/ProjectGroups.htm");

            // The caps come from the binding's constants, so a change there reaches this form
            // without editing it.
            txtCode.MaxLength = ProjectGroupBinding.MaxLengthCode;
            txtName.MaxLength = ProjectGroupBinding.MaxLengthName;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblCode = new System.Windows.Forms.Label();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // lblCode
            // 
            this.lblCode.AutoSize = true;
            this.lblCode.Location = new System.Drawing.Point(6, 12);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(29, 13);
            this.lblCode.TabIndex = 0;
            this.lblCode.Text = "Kód:";
            // 
            // txtCode
            // 
            this.txtCode.Location = new System.Drawing.Point(58, 9);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(80, 20);
            this.txtCode.TabIndex = 1;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(6, 38);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(41, 13);
            this.lblName.TabIndex = 2;
            this.lblName.Text = "Název:";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(58, 35);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(243, 20);
            this.txtName.TabIndex = 3;
            // 
            // ProjectGroup
            // 
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.lblCode);
            this.Name = "ProjectGroupControl";
            this.Size = new System.Drawing.Size(317, 65);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        protected override void DoCreateEventHandlers()
        {
            // The handlers never set e.Cancel, so focus can still leave a box with an invalid
            // value; the error provider's mark is the only sign.
            txtCode.Validating += delegate(object sender, CancelEventArgs e)
            {
                ValidateControl(txtCode);
            };
            txtName.Validating += delegate(object sender, CancelEventArgs e)
            {
                ValidateControl(txtName);
            };
        }

        protected override void UseResources()
        {
            // Replaces the designer's fixed captions with resource texts and adds the colon.
            lblCode.Text = CoreTexts.Code + ":";
            lblName.Text = CoreTexts.Name + ":";
        }

        public override void FillControlFromObject()
        {
            txtCode.Text = PersistentObject.Code;
            txtName.Text = PersistentObject.Name;
        }

        protected override void FillObjectFromControl()
        {
            PersistentObject.Code = txtCode.Text;
            PersistentObject.Name = txtName.Text;
        }

        /// <summary>
        /// A null item checks both boxes; a control other than the two boxes checks neither and
        /// sets no error.
        /// </summary>
        protected override void ValidateControl(Control item)
        {
            if (item == null || item == txtCode)
                errProvider.SetError(txtCode, PersistentObject.ValidateCode(txtCode.Text).Text);
            if (item == null || item == txtName)
                errProvider.SetError(txtName, PersistentObject.ValidateName(txtName.Text).Text);
        }
    }
}
