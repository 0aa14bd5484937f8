/*
 * Binds a BusinessRelation to a name text box and two check boxes. The system box is disabled in
 * the designer, so it only mirrors IsSystem and the user cannot change it. The name is checked
 * through ValidateName when the text box raises Validating, or when ValidateControl receives null.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using LanmeRel.Core.Resources;
using LanmeRel.HelpDesk.Resources;
using LanmeRel.HelpDesk.Business;
using LanmeRel.Core.UI;

namespace LanmeRel.HelpDesk.Forms.CodeLists
{
    /// <summary>
    /// Edit form for one business relation: its name and whether it is an agreement type. The
    /// system flag is only shown.
    /// </summary>
    public class BusinessRelationControl : FormControl<BusinessRelation>
    {
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.CheckBox chkIsAgreementType;
        private System.Windows.Forms.CheckBox chkIsSystem;

        public BusinessRelationControl(BusinessRelation businessRelation, bool displayOnly)
            : base(businessRelation, new Guid("c2a8e4d1-6b3f-4e07-a95c-0d7f2b18e6c4"), displayOnly)
        {
            // Runs before MaxLength is set, because txtName is created there.
            InitializeComponent();
            hlpProvider.SetHelpKeyword(this, "ApplicationDescription/Codelist/BusinessRelations.htm");

            // Caps what can be typed into the box at the business object's limit; ValidateName
            // still checks the text when the box raises Validating.
            txtName.MaxLength = BusinessRelation.MaxLengthName;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.chkIsAgreementType = new System.Windows.Forms.CheckBox();
            this.chkIsSystem = new System.Windows.Forms.CheckBox();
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
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(58, 9);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(243, 20);
            this.txtName.TabIndex = 1;
            // 
            // chkIsAgreementType
            // 
            this.chkIsAgreementType.AutoSize = true;
            this.chkIsAgreementType.Location = new System.Drawing.Point(58, 37);
            this.chkIsAgreementType.Name = "chkIsAgreementType";
            this.chkIsAgreementType.Size = new System.Drawing.Size(90, 17);
            this.chkIsAgreementType.TabIndex = 2;
            this.chkIsAgreementType.Text = "Typ smlouvy";
            this.chkIsAgreementType.UseVisualStyleBackColor = true;
            // 
            // chkIsSystem
            // 
            this.chkIsSystem.AutoSize = true;
            this.chkIsSystem.Enabled = false;
            this.chkIsSystem.Location = new System.Drawing.Point(58, 60);
            this.chkIsSystem.Name = "chkIsSystem";
            this.chkIsSystem.Size = new System.Drawing.Size(80, 17);
            this.chkIsSystem.TabIndex = 3;
            this.chkIsSystem.Text = "Systémový";
            this.chkIsSystem.UseVisualStyleBackColor = true;
            // 
            // BusinessRelationControl
            // 
            this.Controls.Add(this.chkIsSystem);
            this.Controls.Add(this.chkIsAgreementType);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblName);
            this.Name = "BusinessRelationControl";
            this.Size = new System.Drawing.Size(317, 87);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        protected override void DoCreateEventHandlers()
        {
            txtName.Validating += delegate(object sender, CancelEventArgs e)
            {
                ValidateControl(txtName);
            };
        }

        protected override void UseResources()
        {
            lblName.Text = CoreTexts.Name + ":";
            chkIsAgreementType.Text = Texts.AgreementType;
            // The check boxes get their resource text as is, without the colon added to the label.
            chkIsSystem.Text = CoreTexts.IsSystem;
        }

        public override void FillControlFromObject()
        {
            txtName.Text = PersistentObject.Name;
            chkIsAgreementType.Checked = PersistentObject.IsAgreementType;
            // IsSystem is shown here, but the box stays read-only because it is disabled.
            chkIsSystem.Checked = PersistentObject.IsSystem;
        }

        /// <summary>
        /// The system flag is not written back; it is set by the program, not by the user.
        /// </summary>
        protected override void FillObjectFromControl()
        {
            PersistentObject.Name = txtName.Text;
            PersistentObject.IsAgreementType = chkIsAgreementType.Checked;
        }

        protected override void ValidateControl(Control item)
        {
            // Only the name has a rule; neither check box is validated, and a null item also
            // checks just the name.
            if (item == null || item == txtName)
                errProvider.SetError(txtName, PersistentObject.ValidateName(txtName.Text).Text);
        }
    }
}
