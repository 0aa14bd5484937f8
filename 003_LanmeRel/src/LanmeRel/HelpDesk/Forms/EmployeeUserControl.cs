/*
 * Edits one EmployeeUser login. The constructor caps the text box lengths, fills the employee
 * combo from the application's employee list and puts a role grid over a clone of login.Roles on
 * the Roles tab. FillControlFromObject loads the fields, and DoCreateEventHandlers ties each field
 * to ValidateControl. ValidateControl asks the business object to check the value and shows the
 * result through errProvider. FillObjectFromControl writes the fields back and hands the cloned
 * roles to login.Roles.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using LanmeRel.Core.Resources;

using LanmeRel.HelpDesk.Resources;

namespace LanmeRel.HelpDesk.Forms
{
	using LanmeRel.HelpDesk.Business;
	using LanmeRel.Core.Business;
	using LanmeRel.Core.UI;
	using UserRoleGrid = LanmeRel.HelpDesk.UI.UserRoleGrid;
	using UserRoleList = LanmeRel.Core.Objects.UserRoleFilterCollection;

	/// <summary>
	/// Edit form for one employee login: the employee, the login name, the password, domain
	/// authentication, the blocked flag and, on a tab, the roles. The roles are edited on a clone
	/// of the list, which FillObjectFromControl copies back. An empty password box keeps the
	/// stored password of an existing login.
	/// </summary>
	public class EmployeeUserControl : FormControl<EmployeeUser>
	{
		private System.ComponentModel.IContainer components;
		private ComboBoxHelper<Employee> employeeHelper;
		private UserRoleList rolesClone;
		private UserRoleGrid roleGrid;

		private System.Windows.Forms.TabControl tabLogin;
		private System.Windows.Forms.TabPage tpgGeneral;
		private System.Windows.Forms.TabPage tpgRoles;
		private System.Windows.Forms.Label lblEmployee;
		private System.Windows.Forms.ComboBox cboEmployee;
		private System.Windows.Forms.Label lblUserName;
		private System.Windows.Forms.TextBox txtUserName;
		private System.Windows.Forms.Label lblPassword;
		private System.Windows.Forms.TextBox txtPassword;
		private System.Windows.Forms.CheckBox chkAdAuthentication;
		private System.Windows.Forms.Label lblDomain;
		private System.Windows.Forms.TextBox txtDomain;
		private System.Windows.Forms.CheckBox chkDisabled;

		public EmployeeUserControl(EmployeeUser login, bool displayOnly)
			: base(login, new Guid("e8b14d3a-5c27-4f90-a6d2-3b9f0c71e582"), displayOnly)
		{
			InitializeComponent();
			hlpProvider.SetHelpKeyword(this, "ApplicationDescription/Administration/Users.htm");

			// The limits come from EmployeeUser, so the boxes stop typing at the lengths that the
			// business object defines.
			txtUserName.MaxLength = EmployeeUser.MaxLengthLoginName;
			txtPassword.MaxLength = EmployeeUser.MaxLengthPassword;
			txtDomain.MaxLength = EmployeeUser.MaxLengthDomain;

			employeeHelper = new ComboBoxHelper<Employee>(cboEmployee, displayOnly);
			// The cast throws InvalidCastException when Application is not a HelpDeskApplication.
			employeeHelper.FillData(((HelpDeskApplication)Application).Employees);

			// Until FillObjectFromControl runs, role edits in the grid reach only rolesClone and
			// leave login.Roles untouched.
			rolesClone = (UserRoleList)login.Roles.Clone();
			roleGrid = new UserRoleGrid(displayOnly, rolesClone, new Guid("1c7a9e42-b853-4d06-9f1e-6d20a8c4b3f7"));
			roleGrid.CreateRows();
			roleGrid.Dock = DockStyle.Fill;
			tpgRoles.Controls.Add(roleGrid);
		}

		/// <summary>
		/// The tab control is anchored on all four sides and the role grid is docked to fill, so
		/// both grow when the window is resized.
		/// </summary>
		public override bool IsSizable
		{
			get { return true; }
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
				components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Only the General page gets fields here. The Roles page stays empty until the constructor
		/// adds the grid, and UseResources replaces these captions.
		/// </summary>
		private void InitializeComponent()
		{
			this.tabLogin = new System.Windows.Forms.TabControl();
			this.tpgGeneral = new System.Windows.Forms.TabPage();
			this.tpgRoles = new System.Windows.Forms.TabPage();
			this.lblEmployee = new System.Windows.Forms.Label();
			this.cboEmployee = new System.Windows.Forms.ComboBox();
			this.lblUserName = new System.Windows.Forms.Label();
			this.txtUserName = new System.Windows.Forms.TextBox();
			this.lblPassword = new System.Windows.Forms.Label();
			this.txtPassword = new System.Windows.Forms.TextBox();
			this.chkAdAuthentication = new System.Windows.Forms.CheckBox();
			this.lblDomain = new System.Windows.Forms.Label();
			this.txtDomain = new System.Windows.Forms.TextBox();
			this.chkDisabled = new System.Windows.Forms.CheckBox();
			this.tabLogin.SuspendLayout();
			this.tpgGeneral.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabLogin
			// 
			this.tabLogin.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.tabLogin.Controls.Add(this.tpgGeneral);
			this.tabLogin.Controls.Add(this.tpgRoles);
			this.tabLogin.Location = new System.Drawing.Point(6, 6);
			this.tabLogin.Name = "tabLogin";
			this.tabLogin.SelectedIndex = 0;
			this.tabLogin.Size = new System.Drawing.Size(420, 224);
			this.tabLogin.TabIndex = 0;
			// 
			// tpgGeneral
			// 
			this.tpgGeneral.BackColor = System.Drawing.SystemColors.Control;
			this.tpgGeneral.Controls.Add(this.lblEmployee);
			this.tpgGeneral.Controls.Add(this.cboEmployee);
			this.tpgGeneral.Controls.Add(this.lblUserName);
			this.tpgGeneral.Controls.Add(this.txtUserName);
			this.tpgGeneral.Controls.Add(this.lblPassword);
			this.tpgGeneral.Controls.Add(this.txtPassword);
			this.tpgGeneral.Controls.Add(this.chkAdAuthentication);
			this.tpgGeneral.Controls.Add(this.lblDomain);
			this.tpgGeneral.Controls.Add(this.txtDomain);
			this.tpgGeneral.Controls.Add(this.chkDisabled);
			this.tpgGeneral.Location = new System.Drawing.Point(4, 22);
			this.tpgGeneral.Name = "tpgGeneral";
			this.tpgGeneral.Padding = new System.Windows.Forms.Padding(3);
			this.tpgGeneral.Size = new System.Drawing.Size(412, 198);
			this.tpgGeneral.TabIndex = 0;
			this.tpgGeneral.Text = "Obecné";
			// 
			// tpgRoles
			// 
			this.tpgRoles.BackColor = System.Drawing.SystemColors.Control;
			this.tpgRoles.Location = new System.Drawing.Point(4, 22);
			this.tpgRoles.Name = "tpgRoles";
			this.tpgRoles.Padding = new System.Windows.Forms.Padding(3);
			this.tpgRoles.Size = new System.Drawing.Size(412, 198);
			this.tpgRoles.TabIndex = 1;
			this.tpgRoles.Text = "Role";
			// 
			// lblEmployee
			// 
			this.lblEmployee.AutoSize = true;
			this.lblEmployee.Location = new System.Drawing.Point(6, 12);
			this.lblEmployee.Name = "lblEmployee";
			this.lblEmployee.TabIndex = 0;
			this.lblEmployee.Text = "Zaměstnanec:";
			// 
			// cboEmployee
			// 
			this.cboEmployee.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboEmployee.Location = new System.Drawing.Point(130, 9);
			this.cboEmployee.Name = "cboEmployee";
			this.cboEmployee.Size = new System.Drawing.Size(260, 21);
			this.cboEmployee.TabIndex = 1;
			// 
			// lblUserName
			// 
			this.lblUserName.AutoSize = true;
			this.lblUserName.Location = new System.Drawing.Point(6, 39);
			this.lblUserName.Name = "lblUserName";
			this.lblUserName.TabIndex = 2;
			this.lblUserName.Text = "Uživatel:";
			// 
			// txtUserName
			// 
			this.txtUserName.Location = new System.Drawing.Point(130, 36);
			this.txtUserName.Name = "txtUserName";
			this.txtUserName.Size = new System.Drawing.Size(180, 20);
			this.txtUserName.TabIndex = 3;
			// 
			// lblPassword
			// 
			this.lblPassword.AutoSize = true;
			this.lblPassword.Location = new System.Drawing.Point(6, 65);
			this.lblPassword.Name = "lblPassword";
			this.lblPassword.TabIndex = 4;
			this.lblPassword.Text = "Heslo:";
			// 
			// txtPassword
			// 
			this.txtPassword.Location = new System.Drawing.Point(130, 62);
			this.txtPassword.Name = "txtPassword";
			this.txtPassword.Size = new System.Drawing.Size(180, 20);
			this.txtPassword.TabIndex = 5;
			this.txtPassword.UseSystemPasswordChar = true;
			// 
			// chkAdAuthentication
			// 
			this.chkAdAuthentication.AutoSize = true;
			this.chkAdAuthentication.Location = new System.Drawing.Point(130, 90);
			this.chkAdAuthentication.Name = "chkAdAuthentication";
			this.chkAdAuthentication.TabIndex = 6;
			this.chkAdAuthentication.Text = "Doménová autentizace";
			this.chkAdAuthentication.UseVisualStyleBackColor = true;
			// 
			// lblDomain
			// 
			this.lblDomain.AutoSize = true;
			this.lblDomain.Location = new System.Drawing.Point(6, 117);
			this.lblDomain.Name = "lblDomain";
			this.lblDomain.TabIndex = 7;
			this.lblDomain.Text = "Doména:";
			// 
			// txtDomain
			// 
			this.txtDomain.Location = new System.Drawing.Point(130, 114);
			this.txtDomain.Name = "txtDomain";
			this.txtDomain.Size = new System.Drawing.Size(180, 20);
			this.txtDomain.TabIndex = 8;
			// 
			// chkDisabled
			// 
			this.chkDisabled.AutoSize = true;
			this.chkDisabled.Location = new System.Drawing.Point(130, 142);
			this.chkDisabled.Name = "chkDisabled";
			this.chkDisabled.TabIndex = 9;
			this.chkDisabled.Text = "Účet je zablokován";
			this.chkDisabled.UseVisualStyleBackColor = true;
			// 
			// EmployeeUserControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tabLogin);
			this.Name = "EmployeeUserControl";
			this.Size = new System.Drawing.Size(432, 236);
			this.tabLogin.ResumeLayout(false);
			this.tpgGeneral.ResumeLayout(false);
			this.tpgGeneral.PerformLayout();
			this.ResumeLayout(false);
		}

		protected override void DoCreateEventHandlers()
		{
			// The combo is checked as soon as its selection changes. The text boxes are checked
			// only on Validating, and no handler sets e.Cancel, so focus can still leave a field
			// that shows an error.
			cboEmployee.SelectedValueChanged += delegate(object sender, EventArgs e)
			{
				ValidateControl(cboEmployee);
			};
			txtUserName.Validating += delegate(object sender, CancelEventArgs e)
			{
				ValidateControl(txtUserName);
			};
			txtPassword.Validating += delegate(object sender, CancelEventArgs e)
			{
				ValidateControl(txtPassword);
			};
			txtDomain.Validating += delegate(object sender, CancelEventArgs e)
			{
				ValidateControl(txtDomain);
			};
			// Both the password and the domain validators take the checkbox state, so toggling it
			// checks both fields again.
			chkAdAuthentication.CheckedChanged += delegate(object sender, EventArgs e)
			{
				ValidateControl(txtPassword);
				ValidateControl(txtDomain);
			};
		}

		protected override void UseResources()
		{
			tpgGeneral.Text = CoreTexts.General;
			tpgRoles.Text = CoreTexts.Roles;
			// The resource texts carry no colon, so it is added here for labels only.
			lblEmployee.Text = Texts.Employee + ":";
			lblUserName.Text = CoreTexts.UserName + ":";
			lblPassword.Text = CoreTexts.Password + ":";
			chkAdAuthentication.Text = CoreTexts.DomainAuthentication;
			lblDomain.Text = CoreTexts.Domain + ":";
			chkDisabled.Text = CoreTexts.AccountIsBlocked;
		}

		public override void FillControlFromObject()
		{
			// A login with no employee leaves the combo empty and does not look up an employee.
			if (PersistentObject.IdEmployee.HasValue)
				employeeHelper.SelectedItem = ((HelpDeskApplication)Application).Employees.GetById(PersistentObject.IdEmployee.Value);
			else
				employeeHelper.Clear();
			txtUserName.Text = PersistentObject.LoginName;
			// The stored password is never shown, so the box is cleared on every load.
			txtPassword.Text = "";
			chkAdAuthentication.Checked = PersistentObject.AdAuthentication;
			txtDomain.Text = PersistentObject.AdDomain;
			chkDisabled.Checked = PersistentObject.Disabled;
		}

		/// <summary>
		/// The password is hashed only when one was typed, so an empty box keeps the stored one.
		/// </summary>
		protected override void FillObjectFromControl()
		{
			if (employeeHelper.IsEmpty())
				PersistentObject.IdEmployee = null;
			else
				PersistentObject.IdEmployee = employeeHelper.SelectedItem.Id;
			PersistentObject.LoginName = txtUserName.Text;
			if (txtPassword.Text != "")
				PersistentObject.SetPassword(txtPassword.Text);
			PersistentObject.AdAuthentication = chkAdAuthentication.Checked;
			PersistentObject.AdDomain = txtDomain.Text;
			PersistentObject.Disabled = chkDisabled.Checked;

			// Role changes made in the grid reach the login only through this Append of the clone.
			PersistentObject.Roles.Append(rolesClone);
		}

		/// <summary>
		/// A null item validates every field. The password box is checked only for a new login or
		/// when something was typed into it.
		/// </summary>
		protected override void ValidateControl(Control item)
		{
			if (item == null || item == cboEmployee)
			{
				// An empty combo maps to null, the same way as in FillObjectFromControl, so the
				// check covers the value that would be saved.
				int? idEmployee = null;
				if (!employeeHelper.IsEmpty())
					idEmployee = employeeHelper.SelectedItem.Id;
				errProvider.SetError(cboEmployee, PersistentObject.ValidateEmployee(idEmployee).Text);
			}
			if (item == null || item == txtUserName)
				errProvider.SetError(txtUserName, PersistentObject.ValidateLoginName(txtUserName.Text).Text);
			if (item == null || item == txtPassword)
			{
				// A login whose Id is null is new and always gets checked. For example, an
				// existing login with an empty box has its error cleared, because saving keeps its
				// password.
				if (PersistentObject.Id == null || txtPassword.Text != "")
					errProvider.SetError(txtPassword, PersistentObject.ValidatePassword(chkAdAuthentication.Checked, txtPassword.Text).Text);
				else
					errProvider.SetError(txtPassword, "");
			}
			if (item == null || item == txtDomain)
				errProvider.SetError(txtDomain, PersistentObject.ValidateDomain(chkAdAuthentication.Checked, txtDomain.Text).Text);
		}

		public override void SaveUserSetting()
		{
			// Only the role grid has settings to save, so the call is passed on to it.
			roleGrid.SaveUserSetting();
		}
	}
}
