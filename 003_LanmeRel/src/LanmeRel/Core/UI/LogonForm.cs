/*
 * Shows a fixed-size logon dialog whose caption, labels, button texts and icon come from
 * resources, with the user name prefilled from the constructor argument. Construction order
 * matters: the controls are built first, then their texts are applied, then the name is filled in.
 * Pressing OK, or Enter through AcceptButton, goes through the overridable ActionAfterOk, which by
 * default marks State as Ok and closes. Cancel or Escape just closes.
 */
namespace LanmeRel.Core.UI
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using LanmeRel.Core.Business;
    using LanmeRel.Core.Resources;

    /// <summary>
    /// Logon dialog: user name, password, OK and Cancel. OK calls ActionAfterOk; State stays
    /// Storno unless a subclass sets it, so closing the dialog any other way means no logon.
    /// </summary>
    public class LogonForm : Form
    {
        // Fields
        private IContainer components;
        private OperationResult state = OperationResult.Storno;
        private EmployeeUser user;
        private PictureBox picLogon;
        private Label lblUserName;
        private Label lblPassword;
        /// <summary>
        /// Protected so subclasses can read the typed user name and password inside an overridden
        /// ActionAfterOk.
        /// </summary>
        protected TextBox txtUserName;
        protected TextBox txtPassword;
        private Button btnOk;
        private Button btnCancel;

        // Constructors
        protected LogonForm(string loginName)
        {
            this.InitializeComponent();
            this.UseResources();
            this.txtUserName.Text = loginName;
        }

        // Properties
        public OperationResult State
        {
            get
            {
                return this.state;
            }
            set
            {
                this.state = value;
            }
        }

        /// <summary>
        /// The employee who logged on.
        /// </summary>
        public EmployeeUser User
        {
            get
            {
                return this.user;
            }
            set
            {
                this.user = value;
            }
        }

        // Methods
        private void UseResources()
        {
            this.Text = CoreTexts.Login;
            this.lblUserName.Text = CoreTexts.UserName + ":";
            this.lblPassword.Text = CoreTexts.Password + ":";
            this.btnOk.Text = CoreTexts.OK;
            this.btnCancel.Text = CoreTexts.Cancel1;
            this.picLogon.Image = CoreIcons.Logon.ToBitmap();
        }

        /// <summary>
        /// Runs when OK is pressed; the base accepts the entries and closes the dialog.
        /// </summary>
        protected virtual void ActionAfterOk()
        {
            // State is set before Close so a caller reading it after the dialog closes sees Ok.
            this.State = OperationResult.Ok;
            this.Close();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            this.ActionAfterOk();
        }

        /// <summary>
        /// Leaves State as it was; since this button is also the CancelButton, Escape follows the
        /// same path.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if ((disposing && (this.components != null)))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.picLogon = new System.Windows.Forms.PictureBox();
            this.lblUserName = new System.Windows.Forms.Label();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize) (this.picLogon)).BeginInit();
            base.SuspendLayout();
            this.picLogon.Location = new System.Drawing.Point(12, 12);
            this.picLogon.Name = "picLogon";
            this.picLogon.Size = new System.Drawing.Size(32, 32);
            this.picLogon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picLogon.TabIndex = 0;
            this.picLogon.TabStop = false;
            this.lblUserName.AutoSize = true;
            this.lblUserName.Location = new System.Drawing.Point(60, 15);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.TabIndex = 1;
            this.txtUserName.Location = new System.Drawing.Point(150, 12);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(170, 20);
            this.txtUserName.TabIndex = 2;
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(60, 41);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.TabIndex = 3;
            this.txtPassword.Location = new System.Drawing.Point(150, 38);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(170, 20);
            this.txtPassword.TabIndex = 4;
            this.btnOk.Location = new System.Drawing.Point(164, 74);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 5;
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(245, 74);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(334, 109);
            base.Controls.Add(this.picLogon);
            base.Controls.Add(this.lblUserName);
            base.Controls.Add(this.txtUserName);
            base.Controls.Add(this.lblPassword);
            base.Controls.Add(this.txtPassword);
            base.Controls.Add(this.btnOk);
            base.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            base.Name = "LogonForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            ((System.ComponentModel.ISupportInitialize) (this.picLogon)).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
