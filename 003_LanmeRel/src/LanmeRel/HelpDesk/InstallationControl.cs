/*
 * Edits one Installation record in a WinForms control built on FormControl<Installation>. The
 * constructor builds typed combo helpers and, only when editing, loads the agreement, locality and
 * technology lists. FillControlFromObject copies the record into the controls, and
 * FillObjectFromControl writes them back. While the user edits, the agreement PIN and name combos
 * mirror each other and set the customer. The locality limits the customer list, and the
 * technology limits the equipment list. Attachments are edited on a clone that is handed back to
 * the record on save.
 */
using System;
using LanmeRel.Core;
using System.Windows.Forms;
using LanmeRel.Core.Resources;
using LanmeRel.Core.UI;
using LanmeRel.HelpDesk.Forms.Lists;
using LanmeRel.HelpDesk.Forms.CodeLists;
using Installation = LanmeRel.HelpDesk.Business.Installation;
using Agreement = LanmeRel.HelpDesk.Business.Agreement;
using Locality = LanmeRel.HelpDesk.Business.Locality;
using Customer = LanmeRel.HelpDesk.Business.Customer;
using Technology = LanmeRel.HelpDesk.Business.Technology;
using Equipment = LanmeRel.HelpDesk.Business.Equipment;
using HelpDeskApplication = LanmeRel.HelpDesk.Business.HelpDeskApplication;
using AttachmentList = LanmeRel.HelpDesk.Business.Attachments;
using AttachmentGrid = LanmeRel.HelpDesk.Forms.AttachmentsDialog;
using ListDetailComboBox = LanmeRel.Core.UI.ComboBoxWithDetail;
using AgreementHandleListControl = LanmeRel.HelpDesk.Forms.Lists.AgreementGrid;
using InstallationNewFormController = LanmeRel.HelpDesk.Forms.Lists.AgreementFilter;
using CustomerHandleListControl = LanmeRel.HelpDesk.Forms.Lists.CustomerGrid;
using NewCustomerFormController = LanmeRel.HelpDesk.Forms.Lists.CustomerFilter;
using Controller = LanmeRel.Core.UI.MessageDialog;
using TechnologyControl = RenreZa.Controls.TechnologyControl;
using LanmeRel.HelpDesk.Resources;
using System.Drawing;

namespace LanmeRel.HelpDesk.Forms
{
	public class InstallationControl : FormControl<Installation>
	{
		private TabControl tabInstallation;
		private TabPage tpgGeneral;
		private TextBox txtAddress;
		private TextBox txtTown;
		private Label lblAddress;
		private Label lblTown;
		private Label lblEquipment;
		private Label lblTechnology;
		private ListDetailComboBox cboTechnology;
		private ListDetailComboBox cboEquipment;
		private ComboBox cboAgreementPin;
		private LinkLabel lblCustomer;
		private LinkLabel lblAgreement;
		private TextBox txtEquipmentString;
		private Label lblEquipmentString;


		/// <summary>
		/// Typed wrappers over the combo boxes; all reads and writes of selections in this class go
		/// through them rather than the raw controls.
		/// </summary>
		private ComboBoxHelper<Agreement> comboBoxAgreementPin;
		private ComboBoxHelper<Agreement> comboBoxAgreementName;
		private ComboBoxHelper<Locality> comboBoxCustomerLocality;
		private ComboBoxHelper<Customer> comboBoxCustomerName;
		private ComboBoxHelper<Technology> comboBoxTechnology;
		private ComboBoxHelper<Equipment> comboBoxEquipment;


		private ListDetailComboBox cboAgreementName;
		private ListDetailComboBox cboCustomerName;
		private ComboBox cboCustomerLocality;
		private TextBox txtDescription;
		private TextBox txtName;
		private TextBox txtCode;
		private Label lblDescription;
		private Label lblName;
		private Label lblCode;
		/// <summary>
		/// Copy of the record's attachments, made in FillControlFromObject so grid edits do not
		/// touch the record until FillObjectFromControl passes it to Attachments.Append;
		/// FillControlFromObject must therefore run before FillObjectFromControl.
		/// </summary>
		private AttachmentList attachmentsClone;
		private AttachmentGrid attachmentGrid;
		private TabPage tpgAttachments;

		public InstallationControl(Installation installation, bool displayOnly)
			: base(installation, new Guid("a57111f6-69c7-4195-86a1-62d982cd67d1"), displayOnly)
		{
			InitializeComponent();
			hlpProvider.SetHelpKeyword(this, "ApplicationDescription/InstallationPlaces.htm");

			// Length caps on user input; each applies to one record field written back in
			// FillObjectFromControl.
			txtCode.MaxLength = 32;
			txtEquipmentString.MaxLength = 16;
			txtName.MaxLength = 64;
			txtDescription.MaxLength = 1280;
			txtTown.MaxLength = 32;
			txtAddress.MaxLength = 64;

			// Helpers are created after InitializeComponent because the combos exist only then;
			// the detail combos expose their inner ComboBox for the helper to wrap.
			comboBoxCustomerLocality = new ComboBoxHelper<Locality>(cboCustomerLocality, displayOnly);
			comboBoxCustomerName = new ComboBoxHelper<Customer>(cboCustomerName.ComboBox, displayOnly);
			comboBoxAgreementPin = new ComboBoxHelper<Agreement>(cboAgreementPin, displayOnly);
			comboBoxAgreementName = new ComboBoxHelper<Agreement>(cboAgreementName.ComboBox, displayOnly, true);
			comboBoxTechnology = new ComboBoxHelper<Technology>(cboTechnology.ComboBox, displayOnly);
			comboBoxEquipment = new ComboBoxHelper<Equipment>(cboEquipment.ComboBox, displayOnly);
			// In display-only mode no lists are loaded, so the detail handlers read from the
			// record instead of the combos. The customer and equipment lists are never loaded
			// here; they depend on the locality and technology choices.
			if (!displayOnly)
			{
				comboBoxAgreementPin.FillData(((HelpDeskApplication)PersistentObject.Application).Agreements);
				comboBoxAgreementName.FillData(((HelpDeskApplication)PersistentObject.Application).Agreements);
				comboBoxCustomerLocality.FillData(((HelpDeskApplication)PersistentObject.Application).Localities);
				comboBoxTechnology.FillData(((HelpDeskApplication)PersistentObject.Application).Technologies);
			}

			// The grid starts on a new attachment list for the record; FillControlFromObject later
			// replaces it with the clone.
			attachmentGrid = new AttachmentGrid(displayOnly, new AttachmentList(base.PersistentObject), new Guid("7f1b5090-8ad5-4ae9-800d-1ccde7e2e34a"));
			attachmentGrid.Dock = DockStyle.Fill;

			tpgAttachments.Controls.Add(attachmentGrid);
		}

		private void cboCustomerLocality_SelectedValueChanged(object sender, EventArgs e)
		{
			FillCustomerNameCombo();
		}
		/// <summary>
		/// Selecting a PIN selects the same agreement in the name combo and its customer. The
		/// locality is set before the customer so that, if that change refills the customer list
		/// through cboCustomerLocality_SelectedValueChanged, the customer is picked from the
		/// refilled list.
		/// </summary>
		private void cboAgreementPin_SelectedValueChanged(object sender, EventArgs e)
		{
			if (!DisplayOnly)
			{
				if (!comboBoxAgreementPin.IsEmpty())
				{
					comboBoxAgreementName.SelectedItem = comboBoxAgreementPin.SelectedItem;
					comboBoxCustomerLocality.SelectedItem = comboBoxAgreementPin.SelectedItem.Customer.Locality;
					comboBoxCustomerName.SelectedItem = comboBoxAgreementPin.SelectedItem.Customer;
				}
				else
				{
					// Clearing the PIN clears the name; the name handler clears the PIN in turn,
					// so the two stay empty together.
					comboBoxAgreementName.Clear();
				}
			}
		}

		/// <summary>
		/// Mirror of the PIN handler, with the same locality-before-customer order.
		/// </summary>
		private void cboAgreementName_SelectedValueChanged(object sender, EventArgs e)
		{
			if (!DisplayOnly)
			{
				if (!comboBoxAgreementName.IsEmpty())
				{
					comboBoxCustomerLocality.SelectedItem = comboBoxAgreementName.SelectedItem.Customer.Locality;
					comboBoxCustomerName.SelectedItem = comboBoxAgreementName.SelectedItem.Customer;
					comboBoxAgreementPin.SelectedItem = comboBoxAgreementName.SelectedItem;
				}
				else
				{
					comboBoxAgreementPin.Clear();
				}
			}
		}

		/// <summary>
		/// Keeps agreement and customer consistent: if agreement A belongs to customer X and the
		/// user picks customer Y, the agreement is cleared. Emptying the customer leaves the
		/// agreement as it is.
		/// </summary>
		private void cboCustomerName_SelectedValueChanged(object sender, EventArgs e)
		{
			if (!DisplayOnly)
			{
				if (!comboBoxCustomerName.IsEmpty()
					&& !comboBoxAgreementName.IsEmpty()
					&& comboBoxCustomerName.SelectedItem != comboBoxAgreementName.SelectedItem.Customer)
				{
					comboBoxAgreementName.Clear();
				}
			}
		}

		/// <summary>
		/// Only updates the error provider; e.Cancel is never set, so focus can leave a field that
		/// fails validation.
		/// </summary>
		private void txtName_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			ValidateControl(txtName);
		}

		private void txtCode_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			ValidateControl(txtCode);
		}

		/// <summary>
		/// Opens an agreement picker whose new-record controller is preset with the current
		/// customer, which may be null. On OK the choice goes into the name combo, whose handler
		/// then syncs the PIN and the customer.
		/// </summary>
		private void lblAgreement_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			AgreementHandleListControl agreementListControl = new AgreementHandleListControl(true, ((HelpDeskApplication)PersistentObject.Application).Agreements, new Guid("66ab36d1-6058-4dc8-b878-8b6627120bfa"));
			InstallationNewFormController NewFormController = new InstallationNewFormController((HelpDeskApplication)PersistentObject.Application);
			NewFormController.Customer = comboBoxCustomerName.SelectedItem;
			GridPanel<Agreement> formController = new GridPanel<Agreement>(PersistentObject.Application, new Guid("1b64ffb1-5348-4658-8779-c03f34e8928e"), agreementListControl, NewFormController);

			if (MessageDialog.ShowForm(formController) == System.Windows.Forms.DialogResult.OK)
			{
				Agreement agreement = agreementListControl.SelectedItem;

				if (agreement != null)
					comboBoxAgreementName.SelectedItem = agreement;
			}
		}

		/// <summary>
		/// Customer picker; on OK the locality is set before the customer, the same order the
		/// agreement handlers use.
		/// </summary>
		private void lblCustomer_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			CustomerHandleListControl customerListControl = new CustomerHandleListControl(true, ((HelpDeskApplication)PersistentObject.Application).Customers, new Guid("d3bcef06-0f83-4517-b38d-c32d9c43d8cc"));
			GridPanel<Customer> formController = new GridPanel<Customer>(PersistentObject.Application, new Guid("8c6439c8-8b9d-4d18-8192-78e9ad6f3911"), customerListControl, new NewCustomerFormController((HelpDeskApplication)PersistentObject.Application));
			if(MessageDialog.ShowForm(formController) == DialogResult.OK)
			{
				Customer customer = customerListControl.SelectedItem;

				if(customer!=null)
				{
					comboBoxCustomerLocality.SelectedItem = customer.Locality;
					comboBoxCustomerName.SelectedItem = customer;
				}
			}
		}

		private void cboTechnology_SelectedValueChanged(object sender, EventArgs e)
		{
			FillEquipmentCombo();
		}

		/// <summary>
		/// In display-only mode the combos hold no lists, so the record's own agreement is shown;
		/// otherwise the current, possibly unsaved, selection is shown.
		/// </summary>
		private void cboAgreementName_ViewDetailButtonClick(object sender, EventArgs e)
		{
			Agreement agreement = null;
			if (DisplayOnly)
				agreement = PersistentObject.Agreement;
			else
				agreement = comboBoxAgreementName.SelectedItem;
			if (agreement != null)
			{
				AgreementControl control = new AgreementControl(agreement, true);
				Controller.ShowDetailDisplay(control, agreement);
			}
		}
		/// <summary>
		/// Same source choice as the agreement detail, for the customer.
		/// </summary>
		private void cboCustomerName_ViewDetailButtonClick(object sender, EventArgs e)
		{
			Customer customer = null;
			if (DisplayOnly)
				customer = PersistentObject.Customer;
			else
				customer = comboBoxCustomerName.SelectedItem;
			if (customer != null)
			{
				CustomerControl control = new CustomerControl(customer, true);
				Controller.ShowDetailDisplay(control, customer);
			}
		}
		/// <summary>
		/// Same source choice, for the technology.
		/// </summary>
		private void cboTechnology_ViewDetailButtonClick(object sender, EventArgs e)
		{
			Technology technology = null;
			if (DisplayOnly)
				technology = PersistentObject.Technology;
			else
				technology = comboBoxTechnology.SelectedItem;
			if (technology != null)
			{
				TechnologyControl control = new TechnologyControl(technology, true);
				Controller.ShowDetailDisplay(control, technology);
			}
		}
		/// <summary>
		/// Same source choice, for the equipment.
		/// </summary>
		private void cboEquipment_ViewDetailButtonClick(object sender, EventArgs e)
		{
			Equipment equipment = null;
			if (DisplayOnly)
				equipment = PersistentObject.Equipment;
			else
				equipment = comboBoxEquipment.SelectedItem;
			if (equipment != null)
			{
				EquipmentControl control = new EquipmentControl(equipment, true);
				Controller.ShowDetailDisplay(control, equipment);
			}
		}

		/// <summary>
		/// The tab control and description box are anchored on all sides, so they grow with the
		/// control.
		/// </summary>
		public override bool IsSizable
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// Subscribes the edit-time handlers; the four ViewDetailButtonClick handlers are wired in
		/// InitializeComponent instead.
		/// </summary>
		protected override void DoCreateEventHandlers()
		{
			txtCode.Validating += new System.ComponentModel.CancelEventHandler(this.txtCode_Validating);
			txtName.Validating += new System.ComponentModel.CancelEventHandler(this.txtName_Validating);
			cboCustomerLocality.SelectedValueChanged += new System.EventHandler(this.cboCustomerLocality_SelectedValueChanged);
			cboAgreementPin.SelectedValueChanged += new System.EventHandler(this.cboAgreementPin_SelectedValueChanged);
			cboAgreementName.SelectedValueChanged += new System.EventHandler(this.cboAgreementName_SelectedValueChanged);
			cboCustomerName.SelectedValueChanged += new System.EventHandler(this.cboCustomerName_SelectedValueChanged);
			lblAgreement.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblAgreement_LinkClicked);
			lblCustomer.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblCustomer_LinkClicked);
			cboTechnology.SelectedValueChanged += new EventHandler(cboTechnology_SelectedValueChanged);
		}

		/// <summary>
		/// Replaces the texts set in InitializeComponent with resource texts, adding a colon to
		/// each field label.
		/// </summary>
		protected override void UseResources()
		{
			tpgGeneral.Text = CoreTexts.General;
			lblTown.Text = Texts.Town + ":";
			lblAddress.Text = Texts.Address + ":";
			lblDescription.Text = CoreTexts.Description + ":";
			lblAgreement.Text = Texts.Agreement + ":";
			lblCustomer.Text = Texts.Customer + ":";
			lblName.Text = CoreTexts.Name + ":";
			lblCode.Text = CoreTexts.Code + ":";
			tpgAttachments.Text = Texts.Attachments;
			lblEquipmentString.Text = Texts.String + ":";
			lblEquipment.Text = Texts.Equipment + ":";
			lblTechnology.Text = Texts.Technology + ":";
		}

		/// <summary>
		/// Copies the record into the controls; within it the agreement is set before the customer,
		/// and the technology before the equipment.
		/// </summary>
		public override void FillControlFromObject()
		{
			txtCode.Text = PersistentObject.Code;
			txtEquipmentString.Text = PersistentObject.EquipmentString;
			txtName.Text = PersistentObject.Name;
			txtTown.Text = PersistentObject.Town;
			txtAddress.Text = PersistentObject.Address;
			// Both agreement combos are set directly, since their sync handlers do nothing in
			// display-only mode.
			if (PersistentObject.Agreement!=null)
			{
				comboBoxAgreementPin.SelectedItem = PersistentObject.Agreement;
				comboBoxAgreementName.SelectedItem = PersistentObject.Agreement;
			}
			if (PersistentObject.Customer != null)
			{
				comboBoxCustomerLocality.SelectedItem = PersistentObject.Customer.Locality;
				// Loads the customers for the record's locality before selecting the customer, so
				// the customer can be found in the list.
				if (!DisplayOnly)
				{
					FillCustomerNameCombo();
				}
				comboBoxCustomerName.SelectedItem = PersistentObject.Customer;
			}
			comboBoxTechnology.SelectedItem = PersistentObject.Technology;
			comboBoxEquipment.SelectedItem = PersistentObject.Equipment;
			txtDescription.Text = PersistentObject.Info;

			// The grid works on a clone, so the record's own list stays untouched until save.
			attachmentsClone = (AttachmentList)PersistentObject.Attachments.Clone();
			attachmentGrid.BusinessObjects = attachmentsClone;
			attachmentGrid.CreateRows();
		}

		/// <summary>
		/// Writes the controls back to the record. The agreement comes from the name combo only,
		/// because the PIN combo mirrors it.
		/// </summary>
		protected override void FillObjectFromControl()
		{
			PersistentObject.Code = txtCode.Text;
			PersistentObject.EquipmentString = txtEquipmentString.Text;
			PersistentObject.Name = txtName.Text;
			PersistentObject.Town = txtTown.Text;
			PersistentObject.Address = txtAddress.Text;
			PersistentObject.Agreement = comboBoxAgreementName.SelectedItem;
			PersistentObject.Customer = comboBoxCustomerName.SelectedItem;
			PersistentObject.Technology = comboBoxTechnology.SelectedItem;
			PersistentObject.Equipment = comboBoxEquipment.SelectedItem;
			PersistentObject.Info = txtDescription.Text;

			// Hands the edited attachment copy back to the record.
			PersistentObject.Attachments.Append(attachmentsClone); 
		}

		/// <summary>
		/// With no locality chosen, the list is filled from Customers.GetNewBusinessObjects;
		/// otherwise only the customers of the chosen locality are offered. Does nothing in
		/// display-only mode.
		/// </summary>
		private void FillCustomerNameCombo()
		{
			if (!DisplayOnly)
			{
				if (comboBoxCustomerLocality.IsEmpty())
					comboBoxCustomerName.FillData(((HelpDeskApplication)PersistentObject.Application).Customers.GetNewBusinessObjects());
				else
					comboBoxCustomerName.FillData(((HelpDeskApplication)PersistentObject.Application).Customers.GetCustomersByLocality(comboBoxCustomerLocality.SelectedItem));
			}
		}
		/// <summary>
		/// Equipment choices come from the selected technology's Equipments; with no technology the
		/// combo gets null. Does nothing in display-only mode.
		/// </summary>
		private void FillEquipmentCombo()
		{
			if (!DisplayOnly)
			{
				if (comboBoxTechnology.IsEmpty())
				{
					comboBoxEquipment.FillData(null);
				}
				else
				{
					comboBoxEquipment.FillData(comboBoxTechnology.SelectedItem.Equipments);
				}
			}
		}

		/// <summary>
		/// A null item validates both the code and the name. The text of each validation result is
		/// shown next to its box by the error provider.
		/// </summary>
		protected override void ValidateControl(Control item)
		{
			if (item == null || item == txtCode)
				errProvider.SetError(txtCode, PersistentObject.ValidateCode(txtCode.Text).Text);

			if (item == null || item == txtName)
				errProvider.SetError(txtName, PersistentObject.ValidateName(txtName.Text).Text);
		}

		/// <summary>
		/// Only the attachment grid keeps user settings here.
		/// </summary>
		public override void SaveUserSetting()
		{
			attachmentGrid.SaveUserSetting();
		}


		#region Component Designer generated code
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Disposes designer components only when called from Dispose, not from a finalizer.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.tabInstallation = new System.Windows.Forms.TabControl();
			this.tpgGeneral = new System.Windows.Forms.TabPage();
			this.txtAddress = new System.Windows.Forms.TextBox();
			this.txtTown = new System.Windows.Forms.TextBox();
			this.lblAddress = new System.Windows.Forms.Label();
			this.lblTown = new System.Windows.Forms.Label();
			this.lblEquipment = new System.Windows.Forms.Label();
			this.lblTechnology = new System.Windows.Forms.Label();
			this.cboTechnology = new ListDetailComboBox();
			this.cboEquipment = new ListDetailComboBox();
			this.cboAgreementPin = new System.Windows.Forms.ComboBox();
			this.lblCustomer = new System.Windows.Forms.LinkLabel();
			this.lblAgreement = new System.Windows.Forms.LinkLabel();
			this.txtEquipmentString = new System.Windows.Forms.TextBox();
			this.lblEquipmentString = new System.Windows.Forms.Label();
			this.cboAgreementName = new ListDetailComboBox();
			this.cboCustomerName = new ListDetailComboBox();
			this.cboCustomerLocality = new System.Windows.Forms.ComboBox();
			this.txtDescription = new System.Windows.Forms.TextBox();
			this.txtName = new System.Windows.Forms.TextBox();
			this.txtCode = new System.Windows.Forms.TextBox();
			this.lblDescription = new System.Windows.Forms.Label();
			this.lblName = new System.Windows.Forms.Label();
			this.lblCode = new System.Windows.Forms.Label();
			this.tpgAttachments = new System.Windows.Forms.TabPage();
			this.tabInstallation.SuspendLayout();
			this.tpgGeneral.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabInstallation
			// 
			this.tabInstallation.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.tabInstallation.Controls.Add(this.tpgGeneral);
			this.tabInstallation.Controls.Add(this.tpgAttachments);
			this.tabInstallation.Location = new System.Drawing.Point(6, 6);
			this.tabInstallation.Name = "tabInstallation";
			this.tabInstallation.SelectedIndex = 0;
			this.tabInstallation.Size = new System.Drawing.Size(490, 397);
			this.tabInstallation.TabIndex = 0;
			// 
			// tpgGeneral
			// 
			this.tpgGeneral.BackColor = System.Drawing.SystemColors.Control;
			this.tpgGeneral.Controls.Add(this.txtAddress);
			this.tpgGeneral.Controls.Add(this.txtTown);
			this.tpgGeneral.Controls.Add(this.lblAddress);
			this.tpgGeneral.Controls.Add(this.lblTown);
			this.tpgGeneral.Controls.Add(this.lblEquipment);
			this.tpgGeneral.Controls.Add(this.lblTechnology);
			this.tpgGeneral.Controls.Add(this.cboTechnology);
			this.tpgGeneral.Controls.Add(this.cboEquipment);
			this.tpgGeneral.Controls.Add(this.cboAgreementPin);
			this.tpgGeneral.Controls.Add(this.lblCustomer);
			this.tpgGeneral.Controls.Add(this.lblAgreement);
			this.tpgGeneral.Controls.Add(this.txtEquipmentString);
			this.tpgGeneral.Controls.Add(this.lblEquipmentString);
			this.tpgGeneral.Controls.Add(this.cboAgreementName);
			this.tpgGeneral.Controls.Add(this.cboCustomerName);
			this.tpgGeneral.Controls.Add(this.cboCustomerLocality);
			this.tpgGeneral.Controls.Add(this.txtDescription);
			this.tpgGeneral.Controls.Add(this.txtName);
			this.tpgGeneral.Controls.Add(this.txtCode);
			this.tpgGeneral.Controls.Add(this.lblDescription);
			this.tpgGeneral.Controls.Add(this.lblName);
			this.tpgGeneral.Controls.Add(this.lblCode);
			this.tpgGeneral.Location = new System.Drawing.Point(4, 22);
			this.tpgGeneral.Name = "tpgGeneral";
			this.tpgGeneral.Padding = new System.Windows.Forms.Padding(3);
			this.tpgGeneral.Size = new System.Drawing.Size(482, 371);
			this.tpgGeneral.TabIndex = 0;
			this.tpgGeneral.Text = "Obecné";
			// 
			// txtAddress
			// 
			this.txtAddress.Location = new System.Drawing.Point(78, 92);
			this.txtAddress.Name = "txtAddress";
			this.txtAddress.Size = new System.Drawing.Size(388, 20);
			this.txtAddress.TabIndex = 9;
			// 
			// txtTown
			// 
			this.txtTown.Location = new System.Drawing.Point(78, 65);
			this.txtTown.Name = "txtTown";
			this.txtTown.Size = new System.Drawing.Size(388, 20);
			this.txtTown.TabIndex = 7;
			// 
			// lblAddress
			// 
			this.lblAddress.AutoSize = true;
			this.lblAddress.Location = new System.Drawing.Point(6, 95);
			this.lblAddress.Name = "lblAddress";
			this.lblAddress.Size = new System.Drawing.Size(43, 13);
			this.lblAddress.TabIndex = 8;
			this.lblAddress.Text = "Adresa:";
			// 
			// lblTown
			// 
			this.lblTown.AutoSize = true;
			this.lblTown.Location = new System.Drawing.Point(6, 68);
			this.lblTown.Name = "lblTown";
			this.lblTown.Size = new System.Drawing.Size(39, 13);
			this.lblTown.TabIndex = 6;
			this.lblTown.Text = "Město:";
			// 
			// lblEquipment
			// 
			this.lblEquipment.AutoSize = true;
			this.lblEquipment.Location = new System.Drawing.Point(6, 203);
			this.lblEquipment.Name = "lblEquipment";
			this.lblEquipment.Size = new System.Drawing.Size(52, 13);
			this.lblEquipment.TabIndex = 18;
			this.lblEquipment.Text = "Zařízení:";
			// 
			// lblTechnology
			// 
			this.lblTechnology.AutoSize = true;
			this.lblTechnology.Location = new System.Drawing.Point(6, 176);
			this.lblTechnology.Name = "lblTechnology";
			this.lblTechnology.Size = new System.Drawing.Size(69, 13);
			this.lblTechnology.TabIndex = 16;
			this.lblTechnology.Text = "Technologie:";
			// 
			// cboTechnology
			// 
			this.cboTechnology.Location = new System.Drawing.Point(78, 172);
			this.cboTechnology.Name = "cboTechnology";
			this.cboTechnology.Size = new System.Drawing.Size(388, 23);
			this.cboTechnology.TabIndex = 17;
			this.cboTechnology.ViewDetailButtonClick += new System.EventHandler(this.cboTechnology_ViewDetailButtonClick);
			// 
			// cboEquipment
			// 
			this.cboEquipment.Location = new System.Drawing.Point(78, 199);
			this.cboEquipment.Name = "cboEquipment";
			this.cboEquipment.Size = new System.Drawing.Size(388, 23);
			this.cboEquipment.TabIndex = 19;
			this.cboEquipment.ViewDetailButtonClick += new System.EventHandler(this.cboEquipment_ViewDetailButtonClick);
			// 
			// cboAgreementPin
			// 
			this.cboAgreementPin.FormattingEnabled = true;
			this.cboAgreementPin.Location = new System.Drawing.Point(78, 119);
			this.cboAgreementPin.Name = "cboAgreementPin";
			this.cboAgreementPin.Size = new System.Drawing.Size(64, 21);
			this.cboAgreementPin.TabIndex = 11;
			// 
			// lblCustomer
			// 
			this.lblCustomer.AutoSize = true;
			this.lblCustomer.Location = new System.Drawing.Point(6, 149);
			this.lblCustomer.Name = "lblCustomer";
			this.lblCustomer.Size = new System.Drawing.Size(56, 13);
			this.lblCustomer.TabIndex = 13;
			this.lblCustomer.TabStop = true;
			this.lblCustomer.Text = "Zákazník:";
			// 
			// lblAgreement
			// 
			this.lblAgreement.AutoSize = true;
			this.lblAgreement.Location = new System.Drawing.Point(6, 122);
			this.lblAgreement.Name = "lblAgreement";
			this.lblAgreement.Size = new System.Drawing.Size(51, 13);
			this.lblAgreement.TabIndex = 10;
			this.lblAgreement.TabStop = true;
			this.lblAgreement.Text = "Smlouva:";
			// 
			// txtEquipmentString
			// 
			this.txtEquipmentString.Location = new System.Drawing.Point(317, 12);
			this.txtEquipmentString.Name = "txtEquipmentString";
			this.txtEquipmentString.Size = new System.Drawing.Size(149, 20);
			this.txtEquipmentString.TabIndex = 3;
			// 
			// lblEquipmentString
			// 
			this.lblEquipmentString.AutoSize = true;
			this.lblEquipmentString.Location = new System.Drawing.Point(274, 15);
			this.lblEquipmentString.Name = "lblEquipmentString";
			this.lblEquipmentString.Size = new System.Drawing.Size(37, 13);
			this.lblEquipmentString.TabIndex = 2;
			this.lblEquipmentString.Text = "String:";
			// 
			// cboAgreementName
			// 
			this.cboAgreementName.Location = new System.Drawing.Point(147, 118);
			this.cboAgreementName.Name = "cboAgreementName";
			this.cboAgreementName.Size = new System.Drawing.Size(319, 23);
			this.cboAgreementName.TabIndex = 12;
			this.cboAgreementName.ViewDetailButtonClick += new System.EventHandler(this.cboAgreementName_ViewDetailButtonClick);
			// 
			// cboCustomerName
			// 
			this.cboCustomerName.Location = new System.Drawing.Point(147, 145);
			this.cboCustomerName.Name = "cboCustomerName";
			this.cboCustomerName.Size = new System.Drawing.Size(319, 23);
			this.cboCustomerName.TabIndex = 15;
			this.cboCustomerName.ViewDetailButtonClick += new System.EventHandler(this.cboCustomerName_ViewDetailButtonClick);
			// 
			// cboCustomerLocality
			// 
			this.cboCustomerLocality.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboCustomerLocality.FormattingEnabled = true;
			this.cboCustomerLocality.Location = new System.Drawing.Point(78, 146);
			this.cboCustomerLocality.Name = "cboCustomerLocality";
			this.cboCustomerLocality.Size = new System.Drawing.Size(64, 21);
			this.cboCustomerLocality.TabIndex = 14;
			// 
			// txtDescription
			// 
			this.txtDescription.AcceptsReturn = true;
			this.txtDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.txtDescription.Location = new System.Drawing.Point(9, 249);
			this.txtDescription.Multiline = true;
			this.txtDescription.Name = "txtDescription";
			this.txtDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtDescription.Size = new System.Drawing.Size(457, 111);
			this.txtDescription.TabIndex = 21;
			// 
			// txtName
			// 
			this.txtName.Location = new System.Drawing.Point(78, 38);
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(388, 20);
			this.txtName.TabIndex = 5;
			// 
			// txtCode
			// 
			this.txtCode.Location = new System.Drawing.Point(78, 12);
			this.txtCode.Name = "txtCode";
			this.txtCode.Size = new System.Drawing.Size(184, 20);
			this.txtCode.TabIndex = 1;
			// 
			// lblDescription
			// 
			this.lblDescription.AutoSize = true;
			this.lblDescription.Location = new System.Drawing.Point(6, 233);
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.Size = new System.Drawing.Size(36, 13);
			this.lblDescription.TabIndex = 20;
			this.lblDescription.Text = "Popis:";
			// 
			// lblName
			// 
			this.lblName.AutoSize = true;
			this.lblName.Location = new System.Drawing.Point(6, 41);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(41, 13);
			this.lblName.TabIndex = 4;
			this.lblName.Text = "Název:";
			// 
			// lblCode
			// 
			this.lblCode.AutoSize = true;
			this.lblCode.Location = new System.Drawing.Point(6, 15);
			this.lblCode.Name = "lblCode";
			this.lblCode.Size = new System.Drawing.Size(29, 13);
			this.lblCode.TabIndex = 0;
			this.lblCode.Text = "Kód:";
			// 
			// tpgAttachments
			// 
			this.tpgAttachments.BackColor = System.Drawing.SystemColors.Control;
			this.tpgAttachments.Location = new System.Drawing.Point(4, 22);
			this.tpgAttachments.Name = "tpgAttachments";
			this.tpgAttachments.Padding = new System.Windows.Forms.Padding(3);
			this.tpgAttachments.Size = new System.Drawing.Size(482, 371);
			this.tpgAttachments.TabIndex = 1;
			this.tpgAttachments.Text = "Přílohy";
			// 
			// InstallationControl
			// 
			this.Controls.Add(this.tabInstallation);
			this.Name = "InstallationControl";
			this.Size = new System.Drawing.Size(502, 409);
			this.tabInstallation.ResumeLayout(false);
			this.tpgGeneral.ResumeLayout(false);
			this.tpgGeneral.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		#endregion

	}
}
