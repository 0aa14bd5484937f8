/*
 * Lets a user edit a Locality's code and contact in a two-field WinForms control built on a
 * generic form base. FillControlFromObject copies the object's Code and Contact into the text
 * boxes, and FillObjectFromControl writes them back. Leaving the code box triggers
 * ValidateControl, which shows the object's verdict on the typed text.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using LanmeRel.HelpDesk.Resources;
using LanmeRel.Core.Resources;

namespace LanmeRel.HelpDesk.Forms.CodeLists
{
    public class LocalityControl : LanmeRel.Core.UI.FormControl<LanmeRel.HelpDesk.Business.Locality>
    {
        System.ComponentModel.IContainer components;

        private System.Windows.Forms.Label lblCode;
        private System.Windows.Forms.TextBox txtCode;
        private System.Windows.Forms.Label lblContact;
        private System.Windows.Forms.TextBox txtContact;

        public LocalityControl(LanmeRel.HelpDesk.Business.Locality locality, Boolean displayOnly)
            : base(locality, new Guid("897fee70-4dd7-42f1-a65a-613805d74445"), displayOnly)
        {
            InitializeComponent();

            hlpProvider.SetHelpKeyword(this, "ApplicationDescription/Codelist/Localities.htm");

            // MaxLength only limits what the user types. Text assigned in FillControlFromObject is
            // not cut to 3 or 64 characters.
            txtCode.MaxLength = 3;
            txtContact.MaxLength = 64;
        }

        protected override void Dispose(Boolean disposing)
        {
            // InitializeComponent never creates the components container, so this check is what
            // keeps Dispose from touching a null reference.
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblCode = new System.Windows.Forms.Label();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.lblContact = new System.Windows.Forms.Label();
            this.txtContact = new System.Windows.Forms.TextBox();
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
            this.txtCode.Size = new System.Drawing.Size(44, 20);
            this.txtCode.TabIndex = 1;
            // 
            // lblContact
            // 
            this.lblContact.AutoSize = true;
            this.lblContact.Location = new System.Drawing.Point(6, 38);
            this.lblContact.Name = "lblContact";
            this.lblContact.Size = new System.Drawing.Size(47, 13);
            this.lblContact.TabIndex = 2;
            this.lblContact.Text = "Kontakt:";
            // 
            // txtContact
            // 
            this.txtContact.Location = new System.Drawing.Point(58, 35);
            this.txtContact.Name = "txtContact";
            this.txtContact.Size = new System.Drawing.Size(243, 20);
            this.txtContact.TabIndex = 3;
            // 
            // LocalityControl
            // 
            this.Controls.Add(this.txtContact);
            this.Controls.Add(this.lblContact);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.lblCode);
            this.Name = "LocalityControl";
            this.Size = new System.Drawing.Size(317, 65);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private void CodeValidating(object sender, CancelEventArgs e)
        {
            ValidateControl(txtCode);
        }

        protected override void DoCreateEventHandlers()
        {
            // Only the code box gets a Validating handler. The contact text is never checked.
            txtCode.Validating += new CancelEventHandler(CodeValidating);
        }


        protected override void UseResources()
        {
            // Overrides the fixed texts set in InitializeComponent with resource strings, adding
            // the colon.
            lblCode.Text = CoreTexts.Code + ":";
            lblContact.Text = Texts.Contact + ":";
        }

        public override void FillControlFromObject()
        {
            txtCode.Text = PersistentObject.Code;
            txtContact.Text = PersistentObject.Contact;
        }

        protected override void FillObjectFromControl()
        {
            PersistentObject.Code = txtCode.Text;
            PersistentObject.Contact = txtContact.Text;
        }

        /// <summary>
        /// A null item means validate every field. Since only the code is checked, null and txtCode
        /// have the same effect.
        /// </summary>
        protected override void ValidateControl(Control item)
        {
            // ValidateCode checks the text as entered, not the stored Code. The Text of its result becomes
            // the error message shown next to the code box.
            if (item == null || item == txtCode)
                errProvider.SetError(txtCode, PersistentObject.ValidateCode(txtCode.Text).Text);
        }
    }
}
