/*
 * Lets an employee change their own password. The OK action checks, in order, that the typed
 * original password hashes to the stored hash, that a new password was entered, and that it was
 * typed the same twice; only then does it hand over to the inherited OK handling, which calls
 * FillObjectFromControl to store the new password and saves the employee. Every failed check
 * empties all three boxes, puts the focus back on the first one and shows a warning.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using LanmeRel.HelpDesk.Business;
using LanmeRel.Core.UI;
using LoginEmployee = LanmeRel.Core.Business.EmployeeUser;
using PasswordHasher = LanmeRel.Core.Data.Remoting.CoreSecurity;

namespace LanmeRel.HelpDesk.Forms
{
	/// <summary>
	/// Description of ChangePasswordControl.
	/// </summary>
    public class ChangePasswordControl : FormControl<LoginEmployee>    
	{
        System.ComponentModel.IContainer components;
        private Label lblOriginalPassword;
        private Label lblNewPassword;
        private Label lblConfirmNewPassword;
        /// <summary>
        /// The three boxes mask their input with the system password character, and ClearPasswords
        /// always empties them together.
        /// </summary>
        private TextBox txtOriginalPassword;
        private TextBox txtNewPassword;
        private TextBox txtConfirmNewPassword;       
        
		/// <summary>
		/// Constructor 
		/// </summary>
        public ChangePasswordControl(LoginEmployee loginEmployee)
            : base(loginEmployee, new Guid("{a950e1db-5c3b-457c-9cf3-addc89374367}"), false)
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();            
 		    
			// Inicializace komponent 
            txtOriginalPassword.MaxLength = 16;
            // The new and confirmation boxes get the same 16-character limit as the original box,
            // so no longer password can be typed into any of them.
            txtNewPassword.MaxLength = 16;
            txtConfirmNewPassword.MaxLength = 16;
		}



		/// <summary>
		//
		// Provedení operace "Ok"
		/// </summary>
		protected internal override bool DoActionOk()
		{
            // The typed text is hashed with the same routine as the stored value so the two hashes
            // can be compared as strings; a mismatch stops here before the new password is looked
            // at.
            if (PasswordHasher.GetPassword(this.txtOriginalPassword.Text) != this.PersistentObject.PasswordHash)
            {
                // All three boxes are wiped, not just the wrong one, so the user re-enters every
                // value before trying again.
                ClearPasswords();
                
                MessageDialog.ShowWarning(LanmeRel.Core.Resources.CoreTexts.WrongOriginalPassword, MessageBoxButtons.OK);
                
                return false;
            }

            // Only the exact empty string is rejected; a new password made of spaces passes this
            // check.
            if (this.txtNewPassword.Text == "")
            {
                ClearPasswords(); 
                
                MessageDialog.ShowWarning(LanmeRel.Core.Resources.CoreTexts.NewPasswordRequired, MessageBoxButtons.OK);

                return false;
            }

            // String inequality is ordinal and case-sensitive, so "Abc" typed against "abc" fails
            // here.
            if (this.txtNewPassword.Text != this.txtConfirmNewPassword.Text)
            {
                ClearPasswords(); 
                
                MessageDialog.ShowWarning(LanmeRel.Core.Resources.CoreTexts.PasswordsDoNotEqual, MessageBoxButtons.OK);
                
                return false;
            }

            // The base checks for error marks, copies the new password into the employee and saves
            // it, and its result becomes this method's result; this class adds no error marks of
            // its own, because its ValidateControl is empty.
            return base.DoActionOk();
		}

		/// <summary>
		//
		// Vymazání hesel
		/// </summary>
		private void ClearPasswords()
		{
			txtOriginalPassword.Text = ""; 
			txtNewPassword.Text = ""; 
			txtConfirmNewPassword.Text = ""; 
			// Focus returns to the original-password box because every retry starts again from the
			// first check.
			txtOriginalPassword.Focus();
		}

        protected override void UseResources()
        {
            // Replaces the designer's fixed Czech label text with resource text, keeping the
            // trailing colon.
            lblOriginalPassword.Text = LanmeRel.Core.Resources.CoreTexts.OriginalPassword + ":";
            lblNewPassword.Text = LanmeRel.Core.Resources.CoreTexts.NewPassword + ":";
            lblConfirmNewPassword.Text = LanmeRel.Core.Resources.CoreTexts.ConfirmNewPassword + ":";
        }

		/// <summary>
		/// Vytvoří handlery
		/// </summary>
		protected override void DoCreateEventHandlers() {}
        
		/// <summary>
		/// Uloží data z okna do objektu
		/// </summary>
		protected override void FillObjectFromControl()
		{
			// This runs only after all three checks in DoActionOk passed, so the text handed to
			// SetPassword is the confirmed new password in plain form.
			PersistentObject.SetPassword(this.txtNewPassword.Text);
		}
		

		/// <summary>
		/// Validace prvku
		/// </summary>
        protected override void ValidateControl(Control item)
        {
        }
        
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing ); 
		}
        
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.lblOriginalPassword = new System.Windows.Forms.Label();
            this.lblNewPassword = new System.Windows.Forms.Label();
            this.lblConfirmNewPassword = new System.Windows.Forms.Label();
            this.txtOriginalPassword = new System.Windows.Forms.TextBox();
            this.txtNewPassword = new System.Windows.Forms.TextBox();
            this.txtConfirmNewPassword = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // lblOriginalPassword
            // 
            this.lblOriginalPassword.AutoSize = true;
            this.lblOriginalPassword.Location = new System.Drawing.Point(6, 14);
            this.lblOriginalPassword.Name = "lblOriginalPassword";
            this.lblOriginalPassword.Size = new System.Drawing.Size(79, 13);
            this.lblOriginalPassword.TabIndex = 0;
            this.lblOriginalPassword.Text = "Původní heslo:";
            // 
            // lblNewPassword
            // 
            this.lblNewPassword.AutoSize = true;
            this.lblNewPassword.Location = new System.Drawing.Point(6, 40);
            this.lblNewPassword.Name = "lblNewPassword";
            this.lblNewPassword.Size = new System.Drawing.Size(64, 13);
            this.lblNewPassword.TabIndex = 2;
            this.lblNewPassword.Text = "Nové heslo:";
            // 
            // lblConfirmNewPassword
            // 
            this.lblConfirmNewPassword.AutoSize = true;
            this.lblConfirmNewPassword.Location = new System.Drawing.Point(6, 66);
            this.lblConfirmNewPassword.Name = "lblConfirmNewPassword";
            this.lblConfirmNewPassword.Size = new System.Drawing.Size(123, 13);
            this.lblConfirmNewPassword.TabIndex = 4;
            this.lblConfirmNewPassword.Text = "Potvrzení nového hesla:";
            // 
            // txtOriginalPassword
            // 
            this.txtOriginalPassword.Location = new System.Drawing.Point(156, 11);
            this.txtOriginalPassword.Name = "txtOriginalPassword";
            this.txtOriginalPassword.Size = new System.Drawing.Size(196, 20);
            this.txtOriginalPassword.TabIndex = 1;
            this.txtOriginalPassword.UseSystemPasswordChar = true;
            // 
            // txtNewPassword
            // 
            this.txtNewPassword.Location = new System.Drawing.Point(156, 37);
            this.txtNewPassword.Name = "txtNewPassword";
            this.txtNewPassword.Size = new System.Drawing.Size(196, 20);
            this.txtNewPassword.TabIndex = 3;
            this.txtNewPassword.UseSystemPasswordChar = true;
            // 
            // txtConfirmNewPassword
            // 
            this.txtConfirmNewPassword.Location = new System.Drawing.Point(156, 63);
            this.txtConfirmNewPassword.Name = "txtConfirmNewPassword";
            this.txtConfirmNewPassword.Size = new System.Drawing.Size(196, 20);
            this.txtConfirmNewPassword.TabIndex = 5;
            this.txtConfirmNewPassword.UseSystemPasswordChar = true;
            // 
            // ChangePasswordControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtConfirmNewPassword);
            this.Controls.Add(this.txtNewPassword);
            this.Controls.Add(this.txtOriginalPassword);
            this.Controls.Add(this.lblConfirmNewPassword);
            this.Controls.Add(this.lblNewPassword);
            this.Controls.Add(this.lblOriginalPassword);
            this.Name = "ChangePasswordControl";
            this.Size = new System.Drawing.Size(371, 95);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion
	}
}
