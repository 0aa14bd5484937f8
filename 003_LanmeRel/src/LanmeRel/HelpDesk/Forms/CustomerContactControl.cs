/*
 * Binds six text boxes to the same-named properties of one CustomerContact. FillControlFromObject
 * copies name, description, phone, mobile, fax and e-mail into the boxes, and
 * FillObjectFromControl writes all six back as typed. Only the name box has a Validating handler,
 * which runs ValidateControl; that method puts the Text of GetNameStatus on the error provider
 * next to the name box. UseResources swaps the designer's label texts for resource strings
 * followed by a colon.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using LanmeRel.HelpDesk.Resources;
using LanmeRel.Core.Resources;

namespace LanmeRel.HelpDesk.Forms
{
    /// <summary>
    /// Edit form for one contact person of a customer. Only the name is validated, as the contact
    /// itself validates only the name.
    /// </summary>
    public class CustomerContactControl : LanmeRel.Core.UI.FormControl<LanmeRel.HelpDesk.Business.CustomerContact>
    {
        System.ComponentModel.IContainer components;

        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.Label lblPhone;
        private System.Windows.Forms.TextBox txtPhone;
        private System.Windows.Forms.Label lblMobile;
        private System.Windows.Forms.TextBox txtMobile;
        private System.Windows.Forms.Label lblFax;
        private System.Windows.Forms.TextBox txtFax;
        private System.Windows.Forms.Label lblEmail;
        private System.Windows.Forms.TextBox txtEmail;

        public CustomerContactControl(LanmeRel.HelpDesk.Business.CustomerContact contact, Boolean displayOnly)
            : base(contact, new Guid("c6b0f5d2-6f0e-4f43-9a57-2f1b7c3e8d14"), displayOnly)
        {
            // Must run first, because the MaxLength settings below use the text boxes it creates
            // and would throw on null otherwise.
            InitializeComponent();

            hlpProvider.SetHelpKeyword(this, "ApplicationDescription/Customers.htm");

            // The lengths are the column lengths the contact declares.
            txtName.MaxLength = LanmeRel.HelpDesk.Business.CustomerContact.MaxLengthName;
            txtDescription.MaxLength = LanmeRel.HelpDesk.Business.CustomerContact.MaxLengthDescription;
            txtPhone.MaxLength = LanmeRel.HelpDesk.Business.CustomerContact.MaxLengthPhone;
            txtMobile.MaxLength = LanmeRel.HelpDesk.Business.CustomerContact.MaxLengthMobile;
            txtFax.MaxLength = LanmeRel.HelpDesk.Business.CustomerContact.MaxLengthFax;
            txtEmail.MaxLength = LanmeRel.HelpDesk.Business.CustomerContact.MaxLengthEmail;

            // A contact is saved with its customer, not on its own.
            IsComposite = true;
        }

        protected override void Dispose(Boolean disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Labels sit in one column at x 6 and boxes at x 78, each row 26 pixels below the last
        /// (12, 38, 64, 90, 116, 142 for the labels), and the tab order runs label then box from 0
        /// to 11.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblDescription = new System.Windows.Forms.Label();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.lblPhone = new System.Windows.Forms.Label();
            this.txtPhone = new System.Windows.Forms.TextBox();
            this.lblMobile = new System.Windows.Forms.Label();
            this.txtMobile = new System.Windows.Forms.TextBox();
            this.lblFax = new System.Windows.Forms.Label();
            this.txtFax = new System.Windows.Forms.TextBox();
            this.lblEmail = new System.Windows.Forms.Label();
            this.txtEmail = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(6, 12);
            this.lblName.Name = "lblName";
            this.lblName.TabIndex = 0;
            this.lblName.Text = "Jméno:";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(78, 9);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(292, 20);
            this.txtName.TabIndex = 1;
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.Location = new System.Drawing.Point(6, 38);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.TabIndex = 2;
            this.lblDescription.Text = "Popis:";
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(78, 35);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(292, 20);
            this.txtDescription.TabIndex = 3;
            // 
            // lblPhone
            // 
            this.lblPhone.AutoSize = true;
            this.lblPhone.Location = new System.Drawing.Point(6, 64);
            this.lblPhone.Name = "lblPhone";
            this.lblPhone.TabIndex = 4;
            this.lblPhone.Text = "Telefon:";
            // 
            // txtPhone
            // 
            this.txtPhone.Location = new System.Drawing.Point(78, 61);
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Size = new System.Drawing.Size(292, 20);
            this.txtPhone.TabIndex = 5;
            // 
            // lblMobile
            // 
            this.lblMobile.AutoSize = true;
            this.lblMobile.Location = new System.Drawing.Point(6, 90);
            this.lblMobile.Name = "lblMobile";
            this.lblMobile.TabIndex = 6;
            this.lblMobile.Text = "Mobil:";
            // 
            // txtMobile
            // 
            this.txtMobile.Location = new System.Drawing.Point(78, 87);
            this.txtMobile.Name = "txtMobile";
            this.txtMobile.Size = new System.Drawing.Size(292, 20);
            this.txtMobile.TabIndex = 7;
            // 
            // lblFax
            // 
            this.lblFax.AutoSize = true;
            this.lblFax.Location = new System.Drawing.Point(6, 116);
            this.lblFax.Name = "lblFax";
            this.lblFax.TabIndex = 8;
            this.lblFax.Text = "Fax:";
            // 
            // txtFax
            // 
            this.txtFax.Location = new System.Drawing.Point(78, 113);
            this.txtFax.Name = "txtFax";
            this.txtFax.Size = new System.Drawing.Size(292, 20);
            this.txtFax.TabIndex = 9;
            // 
            // lblEmail
            // 
            this.lblEmail.AutoSize = true;
            this.lblEmail.Location = new System.Drawing.Point(6, 142);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.TabIndex = 10;
            this.lblEmail.Text = "E-mail:";
            // 
            // txtEmail
            // 
            this.txtEmail.Location = new System.Drawing.Point(78, 139);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(292, 20);
            this.txtEmail.TabIndex = 11;
            // 
            // CustomerContactControl
            // 
            this.Controls.Add(this.txtEmail);
            this.Controls.Add(this.lblEmail);
            this.Controls.Add(this.txtFax);
            this.Controls.Add(this.lblFax);
            this.Controls.Add(this.txtMobile);
            this.Controls.Add(this.lblMobile);
            this.Controls.Add(this.txtPhone);
            this.Controls.Add(this.lblPhone);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblName);
            this.Name = "CustomerContactControl";
            this.Size = new System.Drawing.Size(386, 169);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Runs when the name box loses focus; e.Cancel is left unset, so focus can move on even
        /// when the name is reported as wrong.
        /// </summary>
        private void NameValidating(object sender, CancelEventArgs e)
        {
            ValidateControl(txtName);
        }

        protected override void DoCreateEventHandlers()
        {
            txtName.Validating += new CancelEventHandler(NameValidating);
        }

        protected override void UseResources()
        {
            lblName.Text = CoreTexts.Name1 + ":";
            lblDescription.Text = CoreTexts.Description + ":";
            lblPhone.Text = Texts.Phone + ":";
            lblMobile.Text = Texts.Mobile + ":";
            lblFax.Text = Texts.Fax + ":";
            lblEmail.Text = Texts.Email + ":";
        }

        public override void FillControlFromObject()
        {
            // Each box takes the property as it is; setting TextBox.Text to null leaves the box
            // empty.
            txtName.Text = PersistentObject.Name;
            txtDescription.Text = PersistentObject.Description;
            txtPhone.Text = PersistentObject.Phone;
            txtMobile.Text = PersistentObject.Mobile;
            txtFax.Text = PersistentObject.Fax;
            txtEmail.Text = PersistentObject.Email;
        }

        protected override void FillObjectFromControl()
        {
            // Values are copied as typed, with no trimming and no checks in this method; the
            // name's status is shown only through the error provider.
            PersistentObject.Name = txtName.Text;
            PersistentObject.Description = txtDescription.Text;
            PersistentObject.Phone = txtPhone.Text;
            PersistentObject.Mobile = txtMobile.Text;
            PersistentObject.Fax = txtFax.Text;
            PersistentObject.Email = txtEmail.Text;
        }

        protected override void ValidateControl(Control item)
        {
            // Null means check every validated field, which here is only the name, and any other
            // control is ignored. GetNameStatus gets the typed text, not the stored Name, so the
            // message matches what is in the box.
            if (item == null || item == txtName)
                errProvider.SetError(txtName, PersistentObject.GetNameStatus(txtName.Text).Text);
        }
    }
}
