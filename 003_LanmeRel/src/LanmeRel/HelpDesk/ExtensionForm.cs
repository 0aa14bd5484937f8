/*
 * Binds an Agent to four edit controls: a drop-down of employee users and text boxes for name,
 * extension and context. The constructor builds the controls, caps text lengths from Agent's
 * limits and fills the user list. FillControlFromObject copies the agent into the controls and
 * FillObjectFromControl copies them back. ValidateControl asks the agent to check each value and
 * sets the returned text as that control's error.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using LanmeRel.Core.Resources;
using LanmeRel.HelpDesk.Resources;
using LanmeRel.HelpDesk.Business;
using LanmeRel.Core.Business;
using LanmeRel.Core.UI;

namespace LanmeRel.HelpDesk
{
	/// <summary>
	/// Edit form for one call-centre agent: the employee login it belongs to, its name, its
	/// extension and its context.
	/// </summary>
	public class ExtensionForm : FormControl<Agent>
	{
		private System.ComponentModel.IContainer components;
		private ComboBoxHelper<EmployeeUser> userHelper;

		private System.Windows.Forms.Label lblUser;
		private System.Windows.Forms.ComboBox cboUser;
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.TextBox txtName;
		private System.Windows.Forms.Label lblExten;
		private System.Windows.Forms.TextBox txtExten;
		private System.Windows.Forms.Label lblContext;
		private System.Windows.Forms.TextBox txtContext;

		public ExtensionForm(Agent agent, bool displayOnly)
			: base(agent, new Guid("9a3e5c71-0f2b-4d86-b4e9-57c1d8a20f36"), displayOnly)
		{
			// Must run first: the MaxLength lines and the combo helper below use controls that
			// InitializeComponent creates, and those fields are null before it runs.
			InitializeComponent();
			hlpProvider.SetHelpKeyword(this, "ApplicationDescription/Administration/Agents.htm");

			txtName.MaxLength = Agent.MaxLengthName;
			txtExten.MaxLength = Agent.MaxLengthExten;
			txtContext.MaxLength = Agent.MaxLengthContext;

			// The helper gets the same displayOnly flag as the form.
			userHelper = new ComboBoxHelper<EmployeeUser>(cboUser, displayOnly);
			// The cast throws InvalidCastException if Application is not a HelpDeskApplication;
			// the choices come from UserEmployees.
			userHelper.FillData(((HelpDeskApplication)Application).UserEmployees);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.lblUser = new System.Windows.Forms.Label();
			this.cboUser = new System.Windows.Forms.ComboBox();
			this.lblName = new System.Windows.Forms.Label();
			this.txtName = new System.Windows.Forms.TextBox();
			this.lblExten = new System.Windows.Forms.Label();
			this.txtExten = new System.Windows.Forms.TextBox();
			this.lblContext = new System.Windows.Forms.Label();
			this.txtContext = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// lblUser
			// 
			this.lblUser.AutoSize = true;
			this.lblUser.Location = new System.Drawing.Point(6, 12);
			this.lblUser.Name = "lblUser";
			this.lblUser.TabIndex = 0;
			this.lblUser.Text = "Uživatel:";
			// 
			// cboUser
			// 
			this.cboUser.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboUser.Location = new System.Drawing.Point(80, 9);
			this.cboUser.Name = "cboUser";
			this.cboUser.Size = new System.Drawing.Size(200, 21);
			this.cboUser.TabIndex = 1;
			// 
			// lblName
			// 
			this.lblName.AutoSize = true;
			this.lblName.Location = new System.Drawing.Point(6, 39);
			this.lblName.Name = "lblName";
			this.lblName.TabIndex = 2;
			this.lblName.Text = "Název:";
			// 
			// txtName
			// 
			this.txtName.Location = new System.Drawing.Point(80, 36);
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(200, 20);
			this.txtName.TabIndex = 3;
			// 
			// lblExten
			// 
			this.lblExten.AutoSize = true;
			this.lblExten.Location = new System.Drawing.Point(6, 65);
			this.lblExten.Name = "lblExten";
			this.lblExten.TabIndex = 4;
			this.lblExten.Text = "Linka:";
			// 
			// txtExten
			// 
			this.txtExten.Location = new System.Drawing.Point(80, 62);
			this.txtExten.Name = "txtExten";
			this.txtExten.Size = new System.Drawing.Size(80, 20);
			this.txtExten.TabIndex = 5;
			// 
			// lblContext
			// 
			this.lblContext.AutoSize = true;
			this.lblContext.Location = new System.Drawing.Point(6, 91);
			this.lblContext.Name = "lblContext";
			this.lblContext.TabIndex = 6;
			this.lblContext.Text = "Kontext:";
			// 
			// txtContext
			// 
			this.txtContext.Location = new System.Drawing.Point(80, 88);
			this.txtContext.Name = "txtContext";
			this.txtContext.Size = new System.Drawing.Size(200, 20);
			this.txtContext.TabIndex = 7;
			// 
			// ExtensionForm
			// 
			this.Controls.Add(this.txtContext);
			this.Controls.Add(this.lblContext);
			this.Controls.Add(this.txtExten);
			this.Controls.Add(this.lblExten);
			this.Controls.Add(this.txtName);
			this.Controls.Add(this.lblName);
			this.Controls.Add(this.cboUser);
			this.Controls.Add(this.lblUser);
			this.Name = "ExtensionForm";
			this.Size = new System.Drawing.Size(296, 118);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		protected override void DoCreateEventHandlers()
		{
			// The combo revalidates on every selection change, while the text boxes revalidate
			// only in Validating, when focus leaves them.
			cboUser.SelectedValueChanged += delegate(object sender, EventArgs e)
			{
				ValidateControl(cboUser);
			};
			txtName.Validating += delegate(object sender, CancelEventArgs e)
			{
				ValidateControl(txtName);
			};
			txtExten.Validating += delegate(object sender, CancelEventArgs e)
			{
				ValidateControl(txtExten);
			};
			txtContext.Validating += delegate(object sender, CancelEventArgs e)
			{
				ValidateControl(txtContext);
			};
		}

		protected override void UseResources()
		{
			// Replaces the design-time captions with resource texts, appending a colon to each.
			lblUser.Text = Texts.User + ":";
			lblName.Text = CoreTexts.Name + ":";
			lblExten.Text = Texts.Exten + ":";
			lblContext.Text = Texts.Context + ":";
		}

		public override void FillControlFromObject()
		{
			userHelper.SelectedItem = PersistentObject.User;
			txtName.Text = PersistentObject.Name;
			txtExten.Text = PersistentObject.Exten;
			txtContext.Text = PersistentObject.Context;
		}

		protected override void FillObjectFromControl()
		{
			PersistentObject.User = userHelper.SelectedItem;
			PersistentObject.Name = txtName.Text;
			PersistentObject.Exten = txtExten.Text;
			PersistentObject.Context = txtContext.Text;
		}

		/// <summary>
		/// A null item passes every test below, so all four controls are checked; a specific
		/// control checks only itself. Whatever text the agent's Validate call returns is set as
		/// that control's error.
		/// </summary>
		protected override void ValidateControl(Control item)
		{
			if (item == null || item == cboUser)
				errProvider.SetError(cboUser, PersistentObject.ValidateUser(userHelper.SelectedItem).Text);
			if (item == null || item == txtName)
				errProvider.SetError(txtName, PersistentObject.ValidateName(txtName.Text).Text);
			if (item == null || item == txtExten)
				errProvider.SetError(txtExten, PersistentObject.ValidateExten(txtExten.Text).Text);
			if (item == null || item == txtContext)
				errProvider.SetError(txtContext, PersistentObject.ValidateContext(txtContext.Text).Text);
		}
	}
}
