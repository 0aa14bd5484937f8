/*
 * Edits a CustomerUser in a Windows Forms control: the customer is picked through locality, IC and
 * name combos, the agreement through pin and name combos, and there are fields for login name,
 * password and a blocked flag. FillControlFromObject copies the object into the controls, and
 * FillObjectFromControl copies them back. Between these two calls, SelectedValueChanged handlers
 * keep each pair of combos on the same item and refill the customer lists when the locality
 * changes. In display-only mode the lists are not filled, the sync handlers return at once, and
 * the detail buttons read straight from the object.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using LanmeRel.HelpDesk.Business;
using LanmeRel.HelpDesk.Forms;
using LanmeRel.HelpDesk.Forms.Lists;
using LanmeRel.Core.UI;
using LanmeRel.Core.Resources;
using LanmeRel.HelpDesk.Resources;

namespace LanmeRel.HelpDesk.Client
{
	using Locality = Locality;
	using Customer = Customer;
	using Agreement = Agreement;
	using CustomerDisplayControl = CustomerGrid;
	using CustomerLV = CustomerFilter;
	using AgreementDisplayControl = AgreementGrid;
	using AgreementLV = AgreementFilter;
	using CustomerControl = CustomerControl;
	using AgreementControl = AgreementControl;

	/// <summary>
	/// Form for one CustomerUser. The base class receives the object, a fixed Guid and the
	/// display-only flag, and exposes them as PersistentObject and DisplayOnly.
	/// </summary>
	public class UserCustomerControl : FormControl<CustomerUser>
	{
		#region Private data members
		/// <summary>
		/// Set only by txtPassword_TextChanged. It decides whether FillObjectFromControl passes the
		/// typed text to SetPassword, so the masked placeholder is not stored unless the user edits
		/// the field.
		/// </summary>
		private bool PasswordChanged = false;
		/// <summary>
		/// Each helper wraps one combo box. The two customer helpers share one item type, and so do
		/// the two agreement helpers, so a selection can be copied from one to the other directly.
		/// </summary>
		private ComboBoxHelper<Agreement> comboBoxAgreementPin;
		private ComboBoxHelper<Agreement> comboBoxAgreementName;
		private ComboBoxHelper<Locality> comboBoxCustomerLocality;
		private ComboBoxHelper<Customer> comboBoxCustomerIc;
		private ComboBoxHelper<Customer> comboBoxCustomerName;
		#endregion
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		#region Implementing interface
		/// <summary>
		/// When displayOnly is true, no selection lists are loaded and the sync handlers do
		/// nothing, so the combos only show what FillControlFromObject puts in them.
		/// </summary>
		public UserCustomerControl(CustomerUser userCustomer, bool displayOnly)
			: base(userCustomer, new Guid("3cf6bf4f-ee1a-4c02-80f3-3a8927840ce4"), displayOnly)
		{
			// Must run first, because the helpers created below wrap combo boxes that only exist
			// after this call.
			InitializeComponent();

			// Help Provider
			this.hlpProvider.SetHelpKeyword(this, @"ApplicationDescription/Administration/Users.htm");

			// Edit Max Length of input fields
			txtLoginName.MaxLength = 32;
			// These limits apply only to typing in the boxes. Whether the values are acceptable is
			// decided by ValidateLoginName and ValidatePassword.
			txtPassword.MaxLength = 16;

			// Combo Customer
			comboBoxCustomerLocality = new ComboBoxHelper<Locality>(cboCustomerLocality, displayOnly);
			// The ComboBoxWithDetail controls are wrapped through their inner ComboBox property,
			// while the plain combos are passed directly.
			comboBoxCustomerName = new ComboBoxHelper<Customer>(cboCustomerName.ComboBox, displayOnly);
			comboBoxCustomerIc = new ComboBoxHelper<Customer>(cboCustomerIc, displayOnly, true);

			// Code Agreement
			comboBoxAgreementPin = new ComboBoxHelper<Agreement>(cboAgreementPin, displayOnly);

			// Name Agreement
			comboBoxAgreementName = new ComboBoxHelper<Agreement>(cboAgreementName.ComboBox, displayOnly, true);

			// Prepare combo boxes if not only for display
			if (! displayOnly)
			{
				// Agreements and localities are loaded once here. The customer lists are not
				// loaded here; FillCustomerComboBox fills them according to the selected locality.
				comboBoxAgreementPin.FillData(((HelpDeskApplication)this.PersistentObject.Application).Agreements);
				comboBoxAgreementName.FillData(((HelpDeskApplication)this.PersistentObject.Application).Agreements);
				comboBoxCustomerLocality.FillData(((HelpDeskApplication)this.PersistentObject.Application).Localities);
			}
		}
		#endregion

		#region event handles and function

		/// <summary>
		/// Choose the customer from the list of customers
		/// </summary>
		private void lblCustomer_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// Opens a grid of all customers as a picker. The outcome is read back from
			// customerDisplay.SelectedItem after the dialog closes.
			CustomerDisplayControl customerDisplay = new CustomerDisplayControl(true, ((HelpDeskApplication)PersistentObject.Application).Customers, new Guid("249d2dbe-3b7b-4aea-9670-818efee3c84a"));
			GridPanel<Customer> formForChoice = new GridPanel<Customer>(this.PersistentObject.Application, new Guid("401fdf86-9036-4361-9fff-be256d67d327"), customerDisplay, new CustomerLV((HelpDeskApplication)this.PersistentObject.Application));
			// The chosen item is applied only when the dialog is closed with OK. Any other result
			// leaves the combos unchanged.
			if (MessageDialog.ShowForm(formForChoice) == DialogResult.OK)
			{
				// change values select customer combo box
				if (customerDisplay.SelectedItem != null)
				{
					// The locality is set first so that its handler refills the IC and name lists
					// before the customer is selected. Otherwise the customer might not be in the
					// current list.
					comboBoxCustomerLocality.SelectedItem = customerDisplay.SelectedItem.Locality;
					comboBoxCustomerIc.SelectedItem = customerDisplay.SelectedItem;
				}
			}
		}
		/// <summary>
		/// If changed Locality 
		/// </summary>
		private void cboCustomerLocality_SelectedValueChanged(object sender, System.EventArgs e)
		{
			// Every locality change refills both customer lists, including a change to nothing,
			// which lists all customers.
			FillCustomerComboBox();
		}
		/// <summary>
		/// If changed CustomerName in the Customer report also 
		/// CustomerIc and selected Agreement
		/// </summary>
		private void cboCustomerName_SelectedValueChanged(object sender, System.EventArgs e)
		{
			// Selecting a customer by name mirrors the choice into the IC combo. The IC handler
			// then checks the agreement.
			if (DisplayOnly) return;

			if (!comboBoxCustomerName.IsEmpty())
			{
				comboBoxCustomerIc.SelectedItem = comboBoxCustomerName.SelectedItem;
			}
			else
			{
				// An empty name also empties the IC. The IC handler then clears the agreement.
				comboBoxCustomerIc.Clear();
			}
			// Validate selected name of Customers
			ValidateControl(cboCustomerName);
		}
		/// <summary>
		/// If changed CustomerIc also CustomerName and selected Agreement
		/// </summary>
		private void cboCustomerIc_SelectedValueChanged (object sender, System.EventArgs e)
		{
			// The IC combo drives the rest: it mirrors into the name combo and removes an
			// agreement that belongs to another customer.
			if (DisplayOnly) return;

			if (!comboBoxCustomerIc.IsEmpty())
			{
				// select the same occurences of customer ic and customer name
				comboBoxCustomerName.SelectedItem = comboBoxCustomerIc.SelectedItem;

				// If same Customer is not selected combobox Agreement is empty
				if (!comboBoxAgreementPin.IsEmpty() && comboBoxCustomerIc.SelectedItem != comboBoxAgreementPin.SelectedItem.Customer)
				{
					// Clearing the pin also clears the agreement name through
					// cboAgreementPin_SelectedValueChanged. This keeps the user from saving an
					// agreement of a different customer.
					comboBoxAgreementPin.Clear();
				}
			}
			else
			{
				// With no customer, no agreement can stay selected either.
				comboBoxCustomerName.Clear();
				comboBoxAgreementPin.Clear();
			}
		}

		/// <summary>
		/// Choose the agreement from the list of agreements
		/// </summary>
		private void lblAgreement_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			AgreementDisplayControl agreementDisplay = new AgreementDisplayControl(true, ((HelpDeskApplication)PersistentObject.Application).Agreements, new Guid("85ee7dd0-3801-4702-a3d1-6a350f4cdf05"));
			AgreementLV agreementSettings = new AgreementLV((HelpDeskApplication)PersistentObject.Application);
			// Restricts the agreement picker to the customer currently chosen in the name combo.
			// If no customer is selected, null is passed.
			agreementSettings.Customer = comboBoxCustomerName.SelectedItem;

			// Only the agreement name combo is set from the result. Its handler sets the pin, and
			// the pin handler then sets locality and customer.
			GridPanel<Agreement> formForChoice = new GridPanel<Agreement>(this.PersistentObject.Application, new Guid("9984a031-1159-4b79-b53c-e5b614daa680"), agreementDisplay, agreementSettings);
			if (MessageDialog.ShowForm(formForChoice) == DialogResult.OK)
			{
				// change values select customer combo box
				if (agreementDisplay.SelectedItem != null)
				{
					// change all combo boxes
					comboBoxAgreementName.SelectedItem = agreementDisplay.SelectedItem;
				}
			}
		}

		/// <summary>
		/// Changed Selected item of CustomerPIN
		/// </summary>
		private void cboAgreementPin_SelectedValueChanged(object sender, System.EventArgs e)
		{
			// Selecting an agreement moves the whole customer block to that agreement's customer.
			if (DisplayOnly) return;

			// Chnage combo box alle VALUES
			if (!comboBoxAgreementPin.IsEmpty())
			{
				// The same order applies here: locality first, so the customer lists are refilled
				// before the agreement's customer is selected in them.
				// The refill empties the customer, which clears the agreement, so it is chosen again.
				Agreement agreement = comboBoxAgreementPin.SelectedItem;
				// For example, if agreement A belongs to customer C in locality L while locality M
				// is shown, this refills the lists with L's customers. That empties C's combos
				// and, through the IC handler, clears the pin.
				comboBoxCustomerLocality.SelectedItem = comboBoxAgreementPin.SelectedItem.Customer.Locality;
				// Restores the agreement that the cascade above just cleared, using the copy taken
				// before the locality changed.
				comboBoxAgreementPin.SelectedItem = agreement;

				// Checks that the restore left an agreement in place before its Customer is read.
				if (comboBoxAgreementPin.SelectedItem != null)
				{
					// Selecting C in the IC combo also sets the name combo. Because the pin's
					// customer now matches, the pin is kept.
					comboBoxCustomerIc.SelectedItem = comboBoxAgreementPin.SelectedItem.Customer;
				}
				comboBoxAgreementName.SelectedItem = comboBoxAgreementPin.SelectedItem;
			}
			else
			{
				// Clearing the pin empties the agreement name combo too, so the two agreement
				// combos never disagree.
				comboBoxAgreementName.Clear();
			}
		}
		/// <summary>
		///  Changed Selected item of Customer Code
		/// </summary>
		private void cboAgreementName_SelectedValueChanged(object sender, System.EventArgs e)
		{
			if (DisplayOnly) return; 
			// Mirrors the name selection into the pin combo, which then runs the full cascade in
			// cboAgreementPin_SelectedValueChanged.
			if (!comboBoxAgreementName.IsEmpty())
			{
				comboBoxAgreementPin.SelectedItem = comboBoxAgreementName.SelectedItem;
			}
			else
			{
				comboBoxAgreementPin.Clear();
			}
		}
		/// <summary>
		/// Input filed login name is validated
		/// </summary>
		private void txtLoginName_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Validation happens when focus leaves the field. The error is shown through
			// errProvider and does not cancel the focus change.
			ValidateControl(txtLoginName);
		}
		/// <summary>
		/// Input filed Password is validated
		/// </summary>
		private void txtPassword_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			ValidateControl(txtPassword);
		}
		/// <summary>
		/// IF changed Password TEXT
		/// </summary>
		private void txtPassword_TextChanged(object sender, System.EventArgs e)
		{
			// I have to know that I change the password only from GUI
			if (!proceedFillControl) PasswordChanged = true;
		}

		/// <summary>
		/// In display-only mode the combos have no lists, so the customer is taken from the object
		/// instead of the combo selection.
		/// </summary>
		private void cboCustomerName_ViewDetailButtonClick(object sender, System.EventArgs e)
		{
			Customer cust = null;
			if (DisplayOnly)
			{
				cust = PersistentObject.Customer;
			}
			else
			{
				cust = comboBoxCustomerName.SelectedItem;
			}
			if (cust != null)
			{
				// The detail view is always opened in display-only mode, so it cannot edit the
				// customer.
				CustomerControl customerGUIControl = new CustomerControl(cust, true);
				MessageDialog.ShowDetailDisplay(customerGUIControl, cust);
			}
		}
		/// <summary>
		/// Same rule as the customer detail button: the object is used when display-only, otherwise
		/// the current agreement name selection.
		/// </summary>
		private void cboAgreementName_ViewDetailButtonClick(object sender, System.EventArgs e)
		{
			Agreement agr = null;
			if (DisplayOnly)
			{
				agr = PersistentObject.Agreement;
			}
			else
			{
				agr = comboBoxAgreementName.SelectedItem;
			}

			if (agr != null)
			{
				AgreementControl agrGUIControl = new AgreementControl(agr, true);
				MessageDialog.ShowDetailDisplay(agrGUIControl, agr);
			}
		}
		#endregion
		/// <summary>
		/// Wires the sync, picker and validation handlers. The detail-button handlers are wired in
		/// InitializeComponent.
		/// </summary>
		protected override void DoCreateEventHandlers()
		{
			lblCustomer.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler (lblCustomer_LinkClicked);
			cboCustomerLocality.SelectedValueChanged += new System.EventHandler (cboCustomerLocality_SelectedValueChanged);
			cboCustomerName.SelectedValueChanged += new System.EventHandler(cboCustomerName_SelectedValueChanged);
			cboCustomerIc.SelectedValueChanged += new System.EventHandler(cboCustomerIc_SelectedValueChanged);
			lblAgreement.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler (lblAgreement_LinkClicked);
			cboAgreementPin.SelectedValueChanged += new System.EventHandler(cboAgreementPin_SelectedValueChanged);
			cboAgreementName.SelectedValueChanged += new System.EventHandler(cboAgreementName_SelectedValueChanged);
			txtLoginName.Validating += new System.ComponentModel.CancelEventHandler (txtLoginName_Validating);
			txtPassword.Validating += new System.ComponentModel.CancelEventHandler (txtPassword_Validating);
			txtPassword.TextChanged += new EventHandler(txtPassword_TextChanged);
		}
		/// <summary>
		/// Replaces the design-time label texts with resource strings. A colon is added to every
		/// label except the checkbox.
		/// </summary>
		protected override void UseResources ()
		{
			// Load strings for the labels
			lblCustomer.Text = Texts.Customer + ":";
			lblAgreement.Text = Texts.Agreement + ":";
			lblLoginName.Text = CoreTexts.UserName + ":";
			lblPassword.Text = CoreTexts.Password + ":";
			chkDisabled.Text = CoreTexts.AccountIsBlocked;
		}
		/// <summary>
		/// Fill all controls
		/// </summary>
		public override void FillControlFromObject()
		{
			// label Customer
			if (this.PersistentObject.Customer == null)
			{
				// Locality combo is not chaged
				comboBoxCustomerLocality.SelectedItem = null;
			}
			else 
			{
				// locality
				comboBoxCustomerLocality.SelectedItem = this.PersistentObject.Customer.Locality;
				// fill other combo boxes with customers if necessary
				if (!DisplayOnly) FillCustomerComboBox();
			}
			// Set after the locality so that the customer lists already match it. A null customer
			// clears both combos.
			comboBoxCustomerIc.SelectedItem = this.PersistentObject.Customer;
			comboBoxCustomerName.SelectedItem = this.PersistentObject.Customer;

			// Label Agreement
			comboBoxAgreementPin.SelectedItem = this.PersistentObject.Agreement;
			// Both agreement combos are set directly from the object, not through the cascade.
			comboBoxAgreementName.SelectedItem = this.PersistentObject.Agreement;

			// login name
			txtLoginName.Text = this.PersistentObject.LoginName;

			// Password
			txtPassword.Text = "**********";

			// disabled
			chkDisabled.Checked = this.PersistentObject.Disabled;
		}
		/// <summary>
		/// Persistent object is filled from Controls
		/// </summary>
		protected override void FillObjectFromControl()
		{
			// Customer and Agreement
			this.PersistentObject.Customer =  comboBoxCustomerName.SelectedItem;
			// The customer is read from the name combo and the agreement from the pin combo. The
			// sync handlers keep these equal to their partner combos.
			this.PersistentObject.Agreement = comboBoxAgreementPin.SelectedItem;

			// Login name and Password
			this.PersistentObject.LoginName = txtLoginName.Text;
			// Without this check, saving would overwrite the stored password with the placeholder
			// text.
			if (PasswordChanged) this.PersistentObject.SetPassword(txtPassword.Text);

			// Disabled
			this.PersistentObject.Disabled = chkDisabled.Checked;
		}
		/// <summary>
		/// Do synchronization between customer Name and customer IC combo box 
		/// </summary>
		private void FillCustomerComboBox()
		{
			// Display-only mode has no lists to refill.
			if (DisplayOnly) return;

			// With no locality selected, all customers are listed. Otherwise only that locality's
			// customers are listed. Both combos always receive the same set.
			if (comboBoxCustomerLocality.IsEmpty())
			{
				// no locality selected: display all customers
				comboBoxCustomerName.FillData(((HelpDeskApplication)this.PersistentObject.Application).Customers.GetNewBusinessObjects());
				comboBoxCustomerIc.FillData(((HelpDeskApplication)this.PersistentObject.Application).Customers.GetNewBusinessObjects());
			}
			else
			{
				// clear old items and put there new items
				comboBoxCustomerName.FillData(((HelpDeskApplication)this.PersistentObject.Application).Customers.GetCustomersByLocality(comboBoxCustomerLocality.SelectedItem));
                // Refilling replaces the items, which is why callers reselect the customer
                // afterwards.
                comboBoxCustomerIc.FillData(((HelpDeskApplication)this.PersistentObject.Application).Customers.GetCustomersByLocality(comboBoxCustomerLocality.SelectedItem));
			}
		}
		/// <summary>
		/// Validate control. When control is null - validate all
		/// </summary>
		/// <param name="item"></param>
		protected override void ValidateControl(Control item)
		{
			// Customer
			if (item == null || item == cboCustomerName)
			{
				// With null, every field is checked. Otherwise only the field that changed is
				// checked. Each result's Text becomes that control's error message.
				errProvider.SetError(this.cboCustomerName, this.PersistentObject.ValidateCustomer(this.comboBoxCustomerName.SelectedItem).Text);
			}
            // LoginNAme
            if (item == null || item == txtLoginName)
            {
                // The login name is checked exactly as typed.
                errProvider.SetError(this.txtLoginName, this.PersistentObject.ValidateLoginName(this.txtLoginName.Text).Text);
            }

			// Password
			if (item == null || item == txtPassword)
			{
                // This checks whatever text the box holds, including the placeholder when the
                // field is untouched.
                errProvider.SetError(this.txtPassword, this.PersistentObject.ValidatePassword(this.txtPassword.Text).Text);
			}
		}
        #region Implementation of IDisposable Interface.
        /// <summary>
        /// Disposes the designer components only on an explicit dispose, then always calls the base
        /// class.
        /// </summary>
        protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if(components != null){components.Dispose();}
			}
			base.Dispose(disposing);
		}
        #endregion

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
		{
			this.cboCustomerName = new ComboBoxWithDetail();
			this.cboAgreementName = new ComboBoxWithDetail();
            this.lblAgreement = new System.Windows.Forms.LinkLabel();
            this.lblCustomer = new System.Windows.Forms.LinkLabel();
            this.cboCustomerLocality = new System.Windows.Forms.ComboBox();
			this.cboCustomerIc = new System.Windows.Forms.ComboBox();
			this.cboAgreementPin = new System.Windows.Forms.ComboBox();
            this.lblLoginName = new System.Windows.Forms.Label();
            this.txtLoginName = new System.Windows.Forms.TextBox();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.chkDisabled = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // cboCustomerName
            // 
            this.cboCustomerName.Location = new System.Drawing.Point(230, 8);
            this.cboCustomerName.Name = "cboCustomerName";
            this.cboCustomerName.Size = new System.Drawing.Size(258, 23);
            this.cboCustomerName.TabIndex = 3;
            this.cboCustomerName.ViewDetailButtonClick += new System.EventHandler(this.cboCustomerName_ViewDetailButtonClick);
            // 
            // cboAgreementName
            // 
            this.cboAgreementName.Location = new System.Drawing.Point(136, 35);
            this.cboAgreementName.Name = "cboAgreementName";
            this.cboAgreementName.Size = new System.Drawing.Size(352, 23);
            this.cboAgreementName.TabIndex = 6;
            this.cboAgreementName.ViewDetailButtonClick += new System.EventHandler(this.cboAgreementName_ViewDetailButtonClick);
            // 
            // lblAgreement
            // 
            this.lblAgreement.AutoSize = true;
            this.lblAgreement.Location = new System.Drawing.Point(6, 39);
            this.lblAgreement.Name = "lblAgreement";
            this.lblAgreement.Size = new System.Drawing.Size(51, 13);
            this.lblAgreement.TabIndex = 4;
            this.lblAgreement.TabStop = true;
            this.lblAgreement.Text = "Smlouva:";
            // 
            // lblCustomer
            // 
            this.lblCustomer.AutoSize = true;
            this.lblCustomer.Location = new System.Drawing.Point(6, 12);
            this.lblCustomer.Name = "lblCustomer";
            this.lblCustomer.Size = new System.Drawing.Size(56, 13);
            this.lblCustomer.TabIndex = 0;
            this.lblCustomer.TabStop = true;
            this.lblCustomer.Text = "Zákazník:";
            // 
            // cboCustomerLocality
            // 
            this.cboCustomerLocality.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCustomerLocality.FormattingEnabled = true;
            this.cboCustomerLocality.Location = new System.Drawing.Point(80, 8);
            this.cboCustomerLocality.Name = "cboCustomerLocality";
            this.cboCustomerLocality.Size = new System.Drawing.Size(50, 21);
            this.cboCustomerLocality.TabIndex = 1;
            // 
            // cboCustomerIc
            // 
            this.cboCustomerIc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCustomerIc.FormattingEnabled = true;
            this.cboCustomerIc.Location = new System.Drawing.Point(136, 9);
            this.cboCustomerIc.Name = "cboCustomerIc";
            this.cboCustomerIc.Size = new System.Drawing.Size(88, 21);
            this.cboCustomerIc.TabIndex = 2;
            // 
            // cboAgreementPin
            // 
            this.cboAgreementPin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAgreementPin.FormattingEnabled = true;
            this.cboAgreementPin.Location = new System.Drawing.Point(80, 36);
            this.cboAgreementPin.Name = "cboAgreementPin";
            this.cboAgreementPin.Size = new System.Drawing.Size(50, 21);
            this.cboAgreementPin.TabIndex = 5;
            // 
            // lblLoginName
            // 
            this.lblLoginName.AutoSize = true;
            this.lblLoginName.Location = new System.Drawing.Point(6, 66);
            this.lblLoginName.Name = "lblLoginName";
            this.lblLoginName.Size = new System.Drawing.Size(101, 13);
            this.lblLoginName.TabIndex = 7;
            this.lblLoginName.Text = "Přihlašovací jméno:";
            // 
            // txtLoginName
            // 
            this.txtLoginName.Location = new System.Drawing.Point(136, 63);
            this.txtLoginName.Name = "txtLoginName";
            this.txtLoginName.Size = new System.Drawing.Size(149, 20);
            this.txtLoginName.TabIndex = 8;
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(136, 89);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(149, 20);
            this.txtPassword.TabIndex = 10;
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(6, 92);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(37, 13);
            this.lblPassword.TabIndex = 9;
            this.lblPassword.Text = "Heslo:";
            // 
            // chkDisabled
            // 
            this.chkDisabled.AutoSize = true;
            this.chkDisabled.Location = new System.Drawing.Point(136, 115);
            this.chkDisabled.Name = "chkDisabled";
            this.chkDisabled.Size = new System.Drawing.Size(118, 17);
            this.chkDisabled.TabIndex = 11;
            this.chkDisabled.Text = "Účet je zablokován";
            this.chkDisabled.UseVisualStyleBackColor = true;
            // 
            // UserCustomerControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chkDisabled);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.lblLoginName);
            this.Controls.Add(this.txtLoginName);
            this.Controls.Add(this.cboCustomerName);
            this.Controls.Add(this.cboAgreementName);
            this.Controls.Add(this.lblAgreement);
            this.Controls.Add(this.lblCustomer);
            this.Controls.Add(this.cboCustomerLocality);
            this.Controls.Add(this.cboCustomerIc);
            this.Controls.Add(this.cboAgreementPin);
            this.Name = "UserCustomerControl";
            this.Size = new System.Drawing.Size(503, 137);
            this.ResumeLayout(false);
            this.PerformLayout();
		}

		/// <summary>
		/// These two combos raise ViewDetailButtonClick for the detail views, and their inner
		/// ComboBox is what the helpers wrap.
		/// </summary>
		private ComboBoxWithDetail cboCustomerName;
		private ComboBoxWithDetail cboAgreementName;
		private System.Windows.Forms.LinkLabel lblAgreement;
		private System.Windows.Forms.LinkLabel lblCustomer;
		private System.Windows.Forms.ComboBox cboCustomerLocality;
		private System.Windows.Forms.ComboBox cboCustomerIc;
		private System.Windows.Forms.ComboBox cboAgreementPin;
		private System.Windows.Forms.Label lblLoginName;
		private System.Windows.Forms.TextBox txtLoginName;
		private System.Windows.Forms.TextBox txtPassword;
		private System.Windows.Forms.Label lblPassword;
		private System.Windows.Forms.CheckBox chkDisabled;
		#endregion
    }
}
