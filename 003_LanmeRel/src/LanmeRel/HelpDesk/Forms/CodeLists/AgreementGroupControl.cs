/*
 * Binds an AgreementGroup to a name text box and a chief drop-down filled from the application's
 * employees. Values move into the controls in FillControlFromObject and back in
 * FillObjectFromControl. Only the name is validated, through the group's ValidateName, when the
 * text box raises Validating or when ValidateControl gets null.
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
    /// Edit form for one agreement group: its name and its chief, chosen from the employees.
    /// </summary>
    public class AgreementGroupControl : FormControl<AgreementGroup>
    {
        private System.ComponentModel.IContainer components;
        private ComboBoxHelper<Employee> chiefHelper;

        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblChief;
        private System.Windows.Forms.ComboBox cboChief;

        public AgreementGroupControl(AgreementGroup agreementGroup, bool displayOnly)
            : base(agreementGroup, new Guid("6e19d0b7-4c2a-4f85-b3e1-7a9c5d2e8f40"), displayOnly)
        {
            // Has to precede the MaxLength line and the helper, which use controls it creates.
            InitializeComponent();
            hlpProvider.SetHelpKeyword(this, "ApplicationDescription/Codelist/AgreementGroups.htm");

            txtName.MaxLength = AgreementGroup.MaxLengthName;

            chiefHelper = new ComboBoxHelper<Employee>(cboChief, displayOnly);
            // The chief list comes from Employees rather than UserEmployees; the cast throws if
            // Application is not a HelpDeskApplication.
            chiefHelper.FillData(((HelpDeskApplication)Application).Employees);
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
            this.lblChief = new System.Windows.Forms.Label();
            this.cboChief = new System.Windows.Forms.ComboBox();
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
            this.txtName.Location = new System.Drawing.Point(80, 9);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(243, 20);
            this.txtName.TabIndex = 1;
            // 
            // lblChief
            // 
            this.lblChief.AutoSize = true;
            this.lblChief.Location = new System.Drawing.Point(6, 38);
            this.lblChief.Name = "lblChief";
            this.lblChief.Size = new System.Drawing.Size(68, 13);
            this.lblChief.TabIndex = 2;
            this.lblChief.Text = "Vedoucí:";
            // 
            // cboChief
            // 
            this.cboChief.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboChief.Location = new System.Drawing.Point(80, 35);
            this.cboChief.Name = "cboChief";
            this.cboChief.Size = new System.Drawing.Size(243, 21);
            this.cboChief.TabIndex = 3;
            // 
            // AgreementGroupControl
            // 
            this.Controls.Add(this.cboChief);
            this.Controls.Add(this.lblChief);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblName);
            this.Name = "AgreementGroupControl";
            this.Size = new System.Drawing.Size(339, 67);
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
            lblChief.Text = Texts.GroupChief + ":";
        }

        public override void FillControlFromObject()
        {
            txtName.Text = PersistentObject.Name;
            chiefHelper.SelectedItem = PersistentObject.Chief;
        }

        protected override void FillObjectFromControl()
        {
            PersistentObject.Name = txtName.Text;
            // Chief is stored exactly as the helper returns it; ValidateControl has no check for
            // it.
            PersistentObject.Chief = chiefHelper.SelectedItem;
        }

        protected override void ValidateControl(Control item)
        {
            // Null means validate everything, which here is just the name.
            if (item == null || item == txtName)
                errProvider.SetError(txtName, PersistentObject.ValidateName(txtName.Text).Text);
        }
    }
}
