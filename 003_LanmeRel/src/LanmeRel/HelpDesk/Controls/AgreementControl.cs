/*
 * A Windows Forms editor for one Agreement object, built on FormControl<Agreement>. The
 * constructor builds the layout, limits text lengths and wraps each combo box in a ComboBoxHelper.
 * It loads lookup lists only when the control is editable, then docks three grid controls onto
 * their tabs. FillControlFromObject copies the agreement into the controls and hands each grid a
 * cloned collection; FillObjectFromControl writes the controls back and appends those clones to
 * the agreement. The customer and project-manager lists are filtered by their locality combos, and
 * all error icons are set in ValidateControl from the agreement's own Validate methods.
 */
using System;
using System.Windows.Forms;
using LanmeRel.Core.Resources;
using LanmeRel.HelpDesk.Resources;
using LanmeRel.Core.UI;
using Agreement = LanmeRel.HelpDesk.Business.Agreement;
using EmployeeGroup = LanmeRel.HelpDesk.Business.AgreementGroup;
using AgreementType = LanmeRel.HelpDesk.Business.BusinessRelation;
using Customer = LanmeRel.HelpDesk.Business.Customer;
using Locality = LanmeRel.HelpDesk.Business.Locality;
using Employee = LanmeRel.HelpDesk.Business.Employee;
using AgreementLevelCollection = LanmeRel.HelpDesk.Business.AgreementServiceLevels;
using AgreementContactCollection = LanmeRel.HelpDesk.Business.AgreementContacts;
using AttachmentCollection = LanmeRel.HelpDesk.Business.Attachments;
using HelpDeskApplication = LanmeRel.HelpDesk.Business.HelpDeskApplication;
using AgreementAgreementLevelGridControl = RenreZa.AgreementSLCollectionControl;
using AttachmentGridControl = LanmeRel.HelpDesk.Forms.AttachmentsDialog;
using IntegerBox = LanmeRel.Core.UI.IntegerTextBox;
using ObjectSelector = LanmeRel.Core.UI.ComboBoxWithDetail;
using DateUtils = LanmeRel.Core.CoreConstants;
using BaseDialog = LanmeRel.Core.UI.MessageDialog;
using PersistentObjectState = LanmeRel.Core.Data.RowState;

namespace LanmeRel.HelpDesk.Forms
{
    public class AgreementControl : FormControl<Agreement>
    {
        /// <summary>
        /// Typed wrappers around the raw combo boxes. The rest of the class reads and writes
        /// selections as business objects through these, never through the ComboBox items.
        /// </summary>
        private ComboBoxHelper<EmployeeGroup> comboBoxAgreementGroup;
        private ComboBoxHelper<AgreementType> comboBoxAgreementType;
        private ComboBoxHelper<Customer> comboBoxCustomer;
        private ComboBoxHelper<Locality> comboBoxCustomerLocality;
        private ComboBoxHelper<Employee> comboBoxProjectManager;
        private ComboBoxHelper<Locality> comboBoxProjectManagerLocality;

        /// <summary>
        /// Working copies, taken with Clone() in FillControlFromObject, that the grids are bound
        /// to. They are merged back into the agreement with Append only in FillObjectFromControl.
        /// </summary>
        private AgreementLevelCollection levelsClone;
        private AgreementAgreementLevelGridControl agreementLevelGrid;
        private AgreementContactCollection contactsClone;
        private AgreementContactGridControl agreementContactGrid;
        private AttachmentCollection attachmentsClone;
        private AttachmentGridControl attachmentGrid;

		#region Private fields

		private System.ComponentModel.IContainer components;
		private TabControl tabAgreement;
		private TabPage tpgGeneral;
		private TabPage tpgServiceLevels;
		private TabPage tpgAttachments;
		private Label lblRequiredContact;
		private Label lblPhone;
		private Label lblCustomer;
		private Label lblName;
		private Label lblPin;
		private Label lblAgreementType;
        private Label lblProjectNumber;
        private Label lblExpireDate;
        private Label lblAgreementGroup;
        private Label lblProjectManager;
        private ComboBox cboAgreementType;
        private ComboBox cboAgreementGroup;
        private ComboBox cboCustomerLocality;
        private ComboBox cboProjectManagerLocality;
        private TextBox txtDescription;
        private TextBox txtProjectNumber;
        private TextBox txtRequiredContact;
        private TextBox txtPhone;
        private TextBox txtName;
        private IntegerBox txtPin;
        private Label lblDescription;
        private ObjectSelector cboProjectManagerName;
        private ObjectSelector cboCustomerName;
        private DateBox txtExpireDate;
        private TextBox txtJobCard;
        private TabPage tpgContacts;
        private Label lblJobCard;
        private CheckBox chkSendNotification;
        private TextBox txtEmail;
        private Label lblEmail;
		#endregion

		/// <summary>
		/// The Guid passed to the base and the Guids given to each grid are fixed identifiers
		/// handed on unchanged. The displayOnly flag is also passed to every helper and grid.
		/// </summary>
		public AgreementControl(Agreement agreement, bool displayOnly)
            : base(agreement, new Guid("00579c14-a19a-4fbf-8fab-4a6a9bdf0427"), displayOnly)
        {
            InitializeComponent();
            hlpProvider.SetHelpKeyword(this, "ApplicationDescription/Agreements.htm");
            // These caps bound what the user can type; txtPin gets none because the designer makes
            // it read-only.
            txtName.MaxLength = 64;
            txtPhone.MaxLength = 32;
            txtRequiredContact.MaxLength = 64;
            txtProjectNumber.MaxLength = 10;
            txtDescription.MaxLength = 1280;
            txtEmail.MaxLength = 50;
            txtJobCard.MaxLength = 32;

            comboBoxAgreementGroup = new ComboBoxHelper<EmployeeGroup>(cboAgreementGroup, displayOnly);
            comboBoxAgreementType = new ComboBoxHelper<AgreementType>(cboAgreementType, displayOnly);
            comboBoxCustomerLocality = new ComboBoxHelper<Locality>(cboCustomerLocality, displayOnly);
            comboBoxProjectManagerLocality = new ComboBoxHelper<Locality>(cboProjectManagerLocality, displayOnly);
            // The customer and project-manager selectors are ComboBoxWithDetail controls, so the
            // helper wraps the inner ComboBox they expose.
            comboBoxCustomer = new ComboBoxHelper<Customer>(cboCustomerName.ComboBox, displayOnly);
            comboBoxProjectManager = new ComboBoxHelper<Employee>(cboProjectManagerName.ComboBox, displayOnly);
            // In display-only mode no lookup list is loaded. The locality-driven fills below also
            // return early, so selections are shown only through what FillControlFromObject
            // assigns.
            if (!displayOnly)
            {
                FillComboBoxes();
            }

            // The grid starts on an empty collection tied to the agreement; FillControlFromObject
            // later swaps in levelsClone and builds the rows.
            agreementLevelGrid = new AgreementAgreementLevelGridControl(displayOnly, new AgreementLevelCollection(PersistentObject), new Guid("347a10b7-848c-48b7-8fa5-2cfdcf0bd483"));
            agreementLevelGrid.Dock = DockStyle.Fill;
            tpgServiceLevels.Controls.Add(agreementLevelGrid);

            // The contact grid is also given the selected customer, in
            // cboCustomerName_SelectedValueChanged and in FillControlFromObject.
            agreementContactGrid = new AgreementContactGridControl(displayOnly, new AgreementContactCollection(PersistentObject), new Guid("1ab00b5c-d9a6-4039-a95c-81226cf7bd52"));
            agreementContactGrid.Dock = DockStyle.Fill;
            tpgContacts.Controls.Add(agreementContactGrid);

            attachmentGrid = new AttachmentGridControl(displayOnly, new AttachmentCollection(PersistentObject), new Guid("85f8ccda-08f1-404f-bdc7-955acd7707ab"));
            attachmentGrid.Dock = DockStyle.Fill;
            tpgAttachments.Controls.Add(attachmentGrid);
		}

        /// <summary>
        /// Always true, so the host may resize this control; the tab control and description box
        /// are anchored on all four sides to follow the size.
        /// </summary>
        public override bool IsSizable
        {
            get { return true; }
        }

        // ---- Kód pro ovládání vazeb mezi jednotlivými ovládacími prvky ----
        protected override void DoCreateEventHandlers()
        {
        	// Wires each field change to its refill or validation handler. The detail-button
        	// handlers are attached separately in InitializeComponent.
        	cboAgreementGroup.SelectedValueChanged += new EventHandler(this.Agreement_SelectedValueChanged);
    		cboCustomerLocality.SelectedValueChanged += new EventHandler(this.cboCustomerLocality_SelectedValueChanged);
    		cboProjectManagerLocality.SelectedValueChanged += new EventHandler(this.cboProjectEmployeeLocality_SelectedValueChanged);
    		txtName.Validating += new System.ComponentModel.CancelEventHandler(this.txtName_Validating);
    		cboAgreementType.SelectedValueChanged += new EventHandler(this.Agreement_Type_SelectedValueChanged);
    		cboCustomerName.SelectedValueChanged += new EventHandler(this.cboCustomerName_SelectedValueChanged);
    		txtExpireDate.Validating += new System.ComponentModel.CancelEventHandler(this.txtExpireDate_Validating);
            txtEmail.Validating += new System.ComponentModel.CancelEventHandler(this.txtEmail_Validating);
            txtJobCard.Validating += new System.ComponentModel.CancelEventHandler(this.txtJobCard_Validating);
        }

        #region Nastavení ovládacích prvků dle zvolené lokality
        /// <summary>
        /// Selecting a project-manager locality reloads the project-manager list for that locality.
        /// </summary>
        void cboProjectEmployeeLocality_SelectedValueChanged(object sender, EventArgs e)
        {
            FillProjectManagerComboBox();
        }

        /// <summary>
        /// Selecting a customer locality reloads the customer list for that locality.
        /// </summary>
        void cboCustomerLocality_SelectedValueChanged(object sender, EventArgs e)
        {
            FillCustomerComboBox();
        }
        #endregion

        #region Validace vstupů
        /// <summary>
        /// None of the Validating handlers set e.Cancel, so focus can still leave an invalid field.
        /// Only the error icon marks it.
        /// </summary>
        private void txtName_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ValidateControl(txtName);
        }

        private void txtEmail_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ValidateControl(txtEmail);
        }

        private void txtJobCard_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ValidateControl(txtJobCard);
        }

        void Agreement_SelectedValueChanged(object sender, EventArgs e)
        {
            ValidateControl(cboAgreementGroup);
        }

        void Agreement_Type_SelectedValueChanged(object sender, EventArgs e)
        {
            ValidateControl(cboAgreementType);
        }

        /// <summary>
        /// Besides validating, this keeps the contact grid's Customer in step with the current
        /// selection, including null when nothing is selected.
        /// </summary>
        private void cboCustomerName_SelectedValueChanged(object sender, EventArgs e)
        {
            ValidateControl(cboCustomerName);
            agreementContactGrid.Customer = comboBoxCustomer.SelectedItem;
        }

        /// <summary>
        /// Opens a read-only detail view of the customer chosen in the selector.
        /// </summary>
        void cboCustomerName_ViewDetailButtonClick(object sender, EventArgs e)
        {
            Customer customer = null;
            // In display-only mode the customer combo was never filled, so the customer is read
            // from the agreement instead of from the selection.
            if (DisplayOnly)
            {
                customer = PersistentObject.Customer;
            }
            else
            {
                customer = comboBoxCustomer.SelectedItem;
            }
            // With no customer there is nothing to show, and the click does nothing.
            if (customer != null)
            {
                // The second argument true opens the customer control in display-only mode.
                CustomerControl cone = new CustomerControl(customer, true);
                BaseDialog.ShowDetailDisplay(cone, customer);
            }
        }

        /// <summary>
        /// Mirrors the customer handler: the project manager comes from the agreement when
        /// display-only, otherwise from the selection, and null shows nothing.
        /// </summary>
        void cboProjectManagerName_ViewDetailButtonClick(object sender, EventArgs e)
        {
            Employee employee = null;
            if (DisplayOnly)
            {
                employee = PersistentObject.ProjectManager;
            }
            else
            {
                employee = comboBoxProjectManager.SelectedItem;
            }
            if (employee != null)
            {
                EmployeeControl cone = new EmployeeControl(employee, true);
                BaseDialog.ShowDetailDisplay(cone, employee);
            }
        }

        private void txtExpireDate_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ValidateControl(txtExpireDate);
        }

        /// <summary>
        /// Each block revalidates one control when item is that control; passing null runs all
        /// seven checks. The error text comes from the agreement's matching Validate method, and
        /// ErrorProvider removes the icon when given an empty string.
        /// </summary>
        protected override void ValidateControl(Control item)
        {
            if (item == null || item == txtName)
            {
                errProvider.SetError(txtName, PersistentObject.ValidateName(txtName.Text).Text);
            }
            if (item == null || item == txtEmail)
            {
                errProvider.SetError(txtEmail, PersistentObject.ValidateEmail(txtEmail.Text).Text);
            }
            if (item == null || item == txtJobCard)
            {
                errProvider.SetError(txtJobCard, PersistentObject.ValidateJobCard(txtJobCard.Text).Text);
            }
            if (item == null || item == cboAgreementGroup)
            {
                errProvider.SetError(cboAgreementGroup, PersistentObject.ValidateAgreementGroup(comboBoxAgreementGroup.SelectedItem).Text);
            }
            if (item == null || item == cboAgreementType)
            {
                errProvider.SetError(cboAgreementType, PersistentObject.ValidateAgreementType(comboBoxAgreementType.SelectedItem).Text);
            }
            if (item == null || item == cboCustomerName)
            {
                errProvider.SetError(cboCustomerName, PersistentObject.ValidateCustomer(comboBoxCustomer.SelectedItem).Text);
            }
            if (item == null || item == txtExpireDate)
            {
                // The raw box value is validated here, before FillObjectFromControl converts it
                // with DateTimeFrom.
                errProvider.SetError(txtExpireDate, PersistentObject.ValidateExpireDate(txtExpireDate.Value).Text);
            }
        }
        #endregion

        /// <summary>
        /// Replaces the designer's literal captions with resource texts; most labels get ":"
        /// appended here.
        /// </summary>
        protected override void UseResources()
        {
            this.tpgGeneral.Text = CoreTexts.General;
            this.lblDescription.Text = CoreTexts.Description + ":";
            this.lblAgreementType.Text = Texts.AgreementType + ":";
            this.lblProjectNumber.Text = Texts.ProjectNumber + ":";
            this.lblExpireDate.Text = Texts.ExpireDate + ":";
            this.lblAgreementGroup.Text = Texts.AgreementGroup + ":";
            this.lblProjectManager.Text = Texts.ProjectManager + ":";
            this.lblRequiredContact.Text = Texts.RequiredContact + ":";
            this.lblPhone.Text = Texts.Phone + ":";
            this.lblCustomer.Text = Texts.Customer + ":";
            this.lblName.Text = CoreTexts.Name;
            this.lblPin.Text = Texts.Pin + ":";
            this.lblJobCard.Text = Texts.JobCard + ":";
            this.lblEmail.Text = Texts.Email + ":";

            this.chkSendNotification.Text = Texts.SendNotification;

            this.tpgServiceLevels.Text = Texts.ServiceLevels;
            this.tpgAttachments.Text = Texts.Attachments;
            this.tpgContacts.Text = Texts.Contacts;


        }

        #region Implementace metod pro zobrazení a načtení hodnot
        /// <summary>
        /// Customer and project manager are restored in three steps: select the locality, refill
        /// the list for it, then select the person. The person must already be in the refilled list
        /// before it can be selected.
        /// </summary>
        public override void FillControlFromObject()
        {
            txtPin.Value = PersistentObject.Pin;
            txtName.Text = PersistentObject.Name;
            // Without a customer, the customer locality and customer combos are left as they are.
            if(PersistentObject.Customer != null)
            {
                comboBoxCustomerLocality.SelectedItem = PersistentObject.Customer.Locality;
                FillCustomerComboBox();
                comboBoxCustomer.SelectedItem = PersistentObject.Customer;
                agreementContactGrid.Customer = PersistentObject.Customer;
            }
            if(PersistentObject.ProjectManager != null)
            {
                comboBoxProjectManagerLocality.SelectedItem = PersistentObject.ProjectManager.Locality;
                FillProjectManagerComboBox();
                comboBoxProjectManager.SelectedItem = PersistentObject.ProjectManager;
            }
            txtPhone.Text = PersistentObject.Phone;
            txtRequiredContact.Text = PersistentObject.RequiredContact;
            comboBoxAgreementGroup.SelectedItem = PersistentObject.AgreementGroup;
            comboBoxAgreementType.SelectedItem = PersistentObject.AgreementType;
            // The expire date is assigned directly to the DateBox Value.
            txtExpireDate.Value = PersistentObject.ExpireDate;
            txtProjectNumber.Text = PersistentObject.ProjectNumber;
            txtDescription.Text = PersistentObject.Info;
            txtEmail.Text = PersistentObject.Email;
            txtJobCard.Text = PersistentObject.JobCard;
            chkSendNotification.Checked = PersistentObject.SendNotification;

            // Each grid is rebound to a clone of the agreement's collection and its rows are
            // rebuilt. Edits made in a grid stay in the clone until FillObjectFromControl.
            levelsClone = (AgreementLevelCollection)PersistentObject.ServiceLevels.Clone();
            agreementLevelGrid.BusinessObjects = levelsClone;
            agreementLevelGrid.CreateRows();


            contactsClone = (AgreementContactCollection)PersistentObject.AgreementContacts.Clone();
            agreementContactGrid.BusinessObjects = contactsClone;
            agreementContactGrid.CreateRows();

            attachmentsClone = (AttachmentCollection)PersistentObject.Attachments.Clone();
            attachmentGrid.BusinessObjects = attachmentsClone;
            attachmentGrid.CreateRows();

        }

        /// <summary>
        /// Writes every editable field back. Pin is not written because txtPin is read-only and
        /// only shows the stored value.
        /// </summary>
        protected override void FillObjectFromControl()
        {
            PersistentObject.Name = txtName.Text;
            PersistentObject.Customer = comboBoxCustomer.SelectedItem;
            PersistentObject.ProjectManager = comboBoxProjectManager.SelectedItem;
            PersistentObject.Phone = txtPhone.Text;
            PersistentObject.RequiredContact = txtRequiredContact.Text;
            PersistentObject.AgreementGroup = comboBoxAgreementGroup.SelectedItem;
            PersistentObject.AgreementType = comboBoxAgreementType.SelectedItem;
            // The box value goes through DateTimeFrom, and the result's Value is stored.
            PersistentObject.ExpireDate = DateUtils.DateTimeFrom(txtExpireDate.Value).Value;
            PersistentObject.ProjectNumber = txtProjectNumber.Text;
            PersistentObject.Info = txtDescription.Text;
            PersistentObject.Email = txtEmail.Text;
            PersistentObject.JobCard = txtJobCard.Text;
            PersistentObject.SendNotification = chkSendNotification.Checked;

            // The edited clones are appended into the agreement's own collections.
            PersistentObject.ServiceLevels.Append(levelsClone);
            PersistentObject.AgreementContacts.Append(contactsClone);
            PersistentObject.Attachments.Append(attachmentsClone);
        }
        #endregion



        #region Metody pro načtení dat do ComboBoxů
        /// <summary>
        /// Both locality combos are filled from the same Localities collection; agreement groups
        /// and types come from the application as well.
        /// </summary>
        private void FillComboBoxes()
        {
            comboBoxAgreementGroup.FillData(((HelpDeskApplication)PersistentObject.Application).AgreementGroups);
            comboBoxAgreementType.FillData(((HelpDeskApplication)PersistentObject.Application).BusinessRelations.AgreementTypes);
            comboBoxCustomerLocality.FillData(((HelpDeskApplication)PersistentObject.Application).Localities);
            comboBoxProjectManagerLocality.FillData(((HelpDeskApplication)PersistentObject.Application).Localities);
        }

        private void FillProjectManagerComboBox()
        {

            // Display-only controls never load lists, matching the constructor skipping
            // FillComboBoxes.
            if (DisplayOnly)
            {
            	return;
            }

            // With no locality chosen, the list comes from GetNewBusinessObjects. Otherwise it
            // comes from GetByLocality, which also receives whether the agreement's State is
            // NewRow.
            if (comboBoxProjectManagerLocality.IsEmpty())
            {
                comboBoxProjectManager.FillData(((HelpDeskApplication)PersistentObject.Application).Employees.GetNewBusinessObjects());
            }
            else
            {
                comboBoxProjectManager.FillData(((HelpDeskApplication)PersistentObject.Application).Employees.GetByLocality(comboBoxProjectManagerLocality.SelectedItem, (PersistentObject.State == PersistentObjectState.NewRow)));
            }
        }

        private void FillCustomerComboBox()
        {
            if (DisplayOnly)
            {
            	return;
            }
            // Same pattern as the project-manager list, but the locality branch calls
            // GetCustomersByLocality with no state flag.
            if (comboBoxCustomerLocality.IsEmpty())
            {
                comboBoxCustomer.FillData(((HelpDeskApplication)PersistentObject.Application).Customers.GetNewBusinessObjects());
            }
            else
            {
                comboBoxCustomer.FillData(((HelpDeskApplication)PersistentObject.Application).Customers.GetCustomersByLocality(comboBoxCustomerLocality.SelectedItem));
            }
        }
        #endregion



        #region Nastavení velikosti uživatelsky vybraných sloupců
        /// <summary>
        /// Saves the column settings of all three grids; the General tab holds no grid.
        /// </summary>
        public override void SaveUserSetting()
        {
            agreementLevelGrid.SaveUserSetting();
            attachmentGrid.SaveUserSetting();
            agreementContactGrid.SaveUserSetting();
        }

        #endregion
		
		#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Disposes the designer container only on an explicit dispose; the base class handles
			// the rest.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// Designer layout with four tabs. Only the General tab gets controls here; the other three
		/// stay empty until the constructor docks a grid on each. The captions set here are
		/// overwritten by UseResources.
		/// </summary>
		void InitializeComponent()
		{
			this.tabAgreement = new System.Windows.Forms.TabControl();
			this.tpgGeneral = new System.Windows.Forms.TabPage();
			this.txtEmail = new System.Windows.Forms.TextBox();
			this.chkSendNotification = new System.Windows.Forms.CheckBox();
			this.lblEmail = new System.Windows.Forms.Label();
			this.lblJobCard = new System.Windows.Forms.Label();
			this.txtJobCard = new System.Windows.Forms.TextBox();
			this.txtExpireDate = new DateBox();
			this.cboProjectManagerName = new ObjectSelector();
			this.cboCustomerName = new ObjectSelector();
			this.cboAgreementType = new System.Windows.Forms.ComboBox();
			this.cboAgreementGroup = new System.Windows.Forms.ComboBox();
			this.cboCustomerLocality = new System.Windows.Forms.ComboBox();
			this.cboProjectManagerLocality = new System.Windows.Forms.ComboBox();
			this.txtDescription = new System.Windows.Forms.TextBox();
			this.txtProjectNumber = new System.Windows.Forms.TextBox();
			this.txtRequiredContact = new System.Windows.Forms.TextBox();
			this.txtPhone = new System.Windows.Forms.TextBox();
			this.txtName = new System.Windows.Forms.TextBox();
			this.txtPin = new IntegerBox();
			this.lblDescription = new System.Windows.Forms.Label();
			this.lblAgreementType = new System.Windows.Forms.Label();
			this.lblProjectNumber = new System.Windows.Forms.Label();
			this.lblExpireDate = new System.Windows.Forms.Label();
			this.lblAgreementGroup = new System.Windows.Forms.Label();
			this.lblProjectManager = new System.Windows.Forms.Label();
			this.lblRequiredContact = new System.Windows.Forms.Label();
			this.lblPhone = new System.Windows.Forms.Label();
			this.lblCustomer = new System.Windows.Forms.Label();
			this.lblName = new System.Windows.Forms.Label();
			this.lblPin = new System.Windows.Forms.Label();
			this.tpgServiceLevels = new System.Windows.Forms.TabPage();
			this.tpgContacts = new System.Windows.Forms.TabPage();
			this.tpgAttachments = new System.Windows.Forms.TabPage();
			this.tabAgreement.SuspendLayout();
			this.tpgGeneral.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabAgreement
			// 
			this.tabAgreement.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			            | System.Windows.Forms.AnchorStyles.Left) 
			            | System.Windows.Forms.AnchorStyles.Right)));
			this.tabAgreement.Controls.Add(this.tpgGeneral);
			this.tabAgreement.Controls.Add(this.tpgServiceLevels);
			this.tabAgreement.Controls.Add(this.tpgContacts);
			this.tabAgreement.Controls.Add(this.tpgAttachments);
			this.tabAgreement.Location = new System.Drawing.Point(6, 6);
			this.tabAgreement.Name = "tabAgreement";
			this.tabAgreement.SelectedIndex = 0;
			this.tabAgreement.Size = new System.Drawing.Size(562, 432);
			this.tabAgreement.TabIndex = 0;
			// 
			// tpgGeneral
			// 
			this.tpgGeneral.BackColor = System.Drawing.SystemColors.Control;
			this.tpgGeneral.Controls.Add(this.txtEmail);
			this.tpgGeneral.Controls.Add(this.chkSendNotification);
			this.tpgGeneral.Controls.Add(this.lblEmail);
			this.tpgGeneral.Controls.Add(this.lblJobCard);
			this.tpgGeneral.Controls.Add(this.txtJobCard);
			this.tpgGeneral.Controls.Add(this.txtExpireDate);
			this.tpgGeneral.Controls.Add(this.cboProjectManagerName);
			this.tpgGeneral.Controls.Add(this.cboCustomerName);
			this.tpgGeneral.Controls.Add(this.cboAgreementType);
			this.tpgGeneral.Controls.Add(this.cboAgreementGroup);
			this.tpgGeneral.Controls.Add(this.cboCustomerLocality);
			this.tpgGeneral.Controls.Add(this.cboProjectManagerLocality);
			this.tpgGeneral.Controls.Add(this.txtDescription);
			this.tpgGeneral.Controls.Add(this.txtProjectNumber);
			this.tpgGeneral.Controls.Add(this.txtRequiredContact);
			this.tpgGeneral.Controls.Add(this.txtPhone);
			this.tpgGeneral.Controls.Add(this.txtName);
			this.tpgGeneral.Controls.Add(this.txtPin);
			this.tpgGeneral.Controls.Add(this.lblDescription);
			this.tpgGeneral.Controls.Add(this.lblAgreementType);
			this.tpgGeneral.Controls.Add(this.lblProjectNumber);
			this.tpgGeneral.Controls.Add(this.lblExpireDate);
			this.tpgGeneral.Controls.Add(this.lblAgreementGroup);
			this.tpgGeneral.Controls.Add(this.lblProjectManager);
			this.tpgGeneral.Controls.Add(this.lblRequiredContact);
			this.tpgGeneral.Controls.Add(this.lblPhone);
			this.tpgGeneral.Controls.Add(this.lblCustomer);
			this.tpgGeneral.Controls.Add(this.lblName);
			this.tpgGeneral.Controls.Add(this.lblPin);
			this.tpgGeneral.Location = new System.Drawing.Point(4, 22);
			this.tpgGeneral.Name = "tpgGeneral";
			this.tpgGeneral.Padding = new System.Windows.Forms.Padding(3);
			this.tpgGeneral.Size = new System.Drawing.Size(554, 406);
			this.tpgGeneral.TabIndex = 0;
			this.tpgGeneral.Text = "Obecné";
			// 
			// txtEmail
			// 
			this.txtEmail.Location = new System.Drawing.Point(98, 143);
			this.txtEmail.Name = "txtEmail";
			this.txtEmail.Size = new System.Drawing.Size(142, 20);
			this.txtEmail.TabIndex = 15;
			// 
			// chkSendNotification
			// 
			this.chkSendNotification.AutoSize = true;
			this.chkSendNotification.Location = new System.Drawing.Point(98, 234);
			this.chkSendNotification.Name = "chkSendNotification";
			this.chkSendNotification.Size = new System.Drawing.Size(156, 17);
			this.chkSendNotification.TabIndex = 26;
			this.chkSendNotification.Text = "Odesílat notifikační zprávy ";
			this.chkSendNotification.UseVisualStyleBackColor = true;
			// 
			// lblEmail
			// 
			this.lblEmail.AutoSize = true;
			this.lblEmail.Location = new System.Drawing.Point(6, 146);
			this.lblEmail.Name = "lblEmail";
			this.lblEmail.Size = new System.Drawing.Size(38, 13);
			this.lblEmail.TabIndex = 14;
			this.lblEmail.Text = "E-mail:";
			// 
			// lblJobCard
			// 
			this.lblJobCard.AutoSize = true;
			this.lblJobCard.Location = new System.Drawing.Point(260, 202);
			this.lblJobCard.Name = "lblJobCard";
			this.lblJobCard.Size = new System.Drawing.Size(64, 13);
			this.lblJobCard.TabIndex = 24;
			this.lblJobCard.TabStop = true;
			this.lblJobCard.Text = "Úkolový list:";
			// 
			// txtJobCard
			// 
			this.txtJobCard.Location = new System.Drawing.Point(351, 199);
			this.txtJobCard.Name = "txtJobCard";
			this.txtJobCard.Size = new System.Drawing.Size(186, 20);
			this.txtJobCard.TabIndex = 25;
			// 
			// txtExpireDate
			// 
			this.txtExpireDate.Location = new System.Drawing.Point(98, 170);
			this.txtExpireDate.Name = "txtExpireDate";
			this.txtExpireDate.ReadOnly = false;
			this.txtExpireDate.Size = new System.Drawing.Size(142, 23);
			this.txtExpireDate.TabIndex = 19;
			this.txtExpireDate.Value = null;
			// 
			// cboProjectManagerName
			// 
			this.cboProjectManagerName.Location = new System.Drawing.Point(167, 89);
			this.cboProjectManagerName.Name = "cboProjectManagerName";
			this.cboProjectManagerName.Size = new System.Drawing.Size(371, 23);
			this.cboProjectManagerName.TabIndex = 9;
			this.cboProjectManagerName.ViewDetailButtonClick += new System.EventHandler(this.cboProjectManagerName_ViewDetailButtonClick);
			// 
			// cboCustomerName
			// 
			this.cboCustomerName.Location = new System.Drawing.Point(167, 60);
			this.cboCustomerName.Name = "cboCustomerName";
			this.cboCustomerName.Size = new System.Drawing.Size(371, 23);
			this.cboCustomerName.TabIndex = 6;
			this.cboCustomerName.ViewDetailButtonClick += new System.EventHandler(this.cboCustomerName_ViewDetailButtonClick);
			// 
			// cboAgreementType
			// 
			this.cboAgreementType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboAgreementType.FormattingEnabled = true;
			this.cboAgreementType.Location = new System.Drawing.Point(351, 171);
			this.cboAgreementType.Name = "cboAgreementType";
			this.cboAgreementType.Size = new System.Drawing.Size(186, 21);
			this.cboAgreementType.TabIndex = 21;
			// 
			// cboAgreementGroup
			// 
			this.cboAgreementGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboAgreementGroup.FormattingEnabled = true;
			this.cboAgreementGroup.Location = new System.Drawing.Point(351, 143);
			this.cboAgreementGroup.Name = "cboAgreementGroup";
			this.cboAgreementGroup.Size = new System.Drawing.Size(187, 21);
			this.cboAgreementGroup.TabIndex = 17;
			// 
			// cboCustomerLocality
			// 
			this.cboCustomerLocality.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboCustomerLocality.FormattingEnabled = true;
			this.cboCustomerLocality.Location = new System.Drawing.Point(98, 61);
			this.cboCustomerLocality.Name = "cboCustomerLocality";
			this.cboCustomerLocality.Size = new System.Drawing.Size(63, 21);
			this.cboCustomerLocality.TabIndex = 5;
			// 
			// cboProjectManagerLocality
			// 
			this.cboProjectManagerLocality.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboProjectManagerLocality.FormattingEnabled = true;
			this.cboProjectManagerLocality.Location = new System.Drawing.Point(98, 90);
			this.cboProjectManagerLocality.Name = "cboProjectManagerLocality";
			this.cboProjectManagerLocality.Size = new System.Drawing.Size(63, 21);
			this.cboProjectManagerLocality.TabIndex = 8;
			// 
			// txtDescription
			// 
			this.txtDescription.AcceptsReturn = true;
			this.txtDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			            | System.Windows.Forms.AnchorStyles.Left) 
			            | System.Windows.Forms.AnchorStyles.Right)));
			this.txtDescription.Location = new System.Drawing.Point(9, 266);
			this.txtDescription.Multiline = true;
			this.txtDescription.Name = "txtDescription";
			this.txtDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtDescription.Size = new System.Drawing.Size(528, 132);
			this.txtDescription.TabIndex = 28;
			// 
			// txtProjectNumber
			// 
			this.txtProjectNumber.Location = new System.Drawing.Point(98, 199);
			this.txtProjectNumber.Name = "txtProjectNumber";
			this.txtProjectNumber.Size = new System.Drawing.Size(142, 20);
			this.txtProjectNumber.TabIndex = 23;
			// 
			// txtRequiredContact
			// 
			this.txtRequiredContact.Location = new System.Drawing.Point(351, 117);
			this.txtRequiredContact.Name = "txtRequiredContact";
			this.txtRequiredContact.Size = new System.Drawing.Size(187, 20);
			this.txtRequiredContact.TabIndex = 13;
			// 
			// txtPhone
			// 
			this.txtPhone.Location = new System.Drawing.Point(98, 117);
			this.txtPhone.Name = "txtPhone";
			this.txtPhone.Size = new System.Drawing.Size(142, 20);
			this.txtPhone.TabIndex = 11;
			// 
			// txtName
			// 
			this.txtName.Location = new System.Drawing.Point(98, 35);
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(440, 20);
			this.txtName.TabIndex = 3;
			// 
			// txtPin
			// 
			this.txtPin.Format = LanmeRel.Core.NumberStringFormat.NoFormat;
			this.txtPin.Location = new System.Drawing.Point(98, 9);
			this.txtPin.Name = "txtPin";
			this.txtPin.ReadOnly = true;
			this.txtPin.Size = new System.Drawing.Size(63, 20);
			this.txtPin.TabIndex = 1;
			this.txtPin.TabStop = false;
			// 
			// lblDescription
			// 
			this.lblDescription.AutoSize = true;
			this.lblDescription.Location = new System.Drawing.Point(6, 250);
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.Size = new System.Drawing.Size(36, 13);
			this.lblDescription.TabIndex = 27;
			this.lblDescription.Text = "Popis:";
			// 
			// lblAgreementType
			// 
			this.lblAgreementType.AutoSize = true;
			this.lblAgreementType.Location = new System.Drawing.Point(260, 174);
			this.lblAgreementType.Name = "lblAgreementType";
			this.lblAgreementType.Size = new System.Drawing.Size(69, 13);
			this.lblAgreementType.TabIndex = 20;
			this.lblAgreementType.Text = "Typ smlouvy:";
			// 
			// lblProjectNumber
			// 
			this.lblProjectNumber.AutoSize = true;
			this.lblProjectNumber.Location = new System.Drawing.Point(6, 202);
			this.lblProjectNumber.Name = "lblProjectNumber";
			this.lblProjectNumber.Size = new System.Drawing.Size(75, 13);
			this.lblProjectNumber.TabIndex = 22;
			this.lblProjectNumber.Text = "Číslo projektu:";
			// 
			// lblExpireDate
			// 
			this.lblExpireDate.AutoSize = true;
			this.lblExpireDate.Location = new System.Drawing.Point(6, 174);
			this.lblExpireDate.Name = "lblExpireDate";
			this.lblExpireDate.Size = new System.Drawing.Size(63, 13);
			this.lblExpireDate.TabIndex = 18;
			this.lblExpireDate.Text = "Platnost do:";
			// 
			// lblAgreementGroup
			// 
			this.lblAgreementGroup.AutoSize = true;
			this.lblAgreementGroup.Location = new System.Drawing.Point(260, 146);
			this.lblAgreementGroup.Name = "lblAgreementGroup";
			this.lblAgreementGroup.Size = new System.Drawing.Size(79, 13);
			this.lblAgreementGroup.TabIndex = 16;
			this.lblAgreementGroup.Text = "Skupina smluv:";
			// 
			// lblProjectManager
			// 
			this.lblProjectManager.AutoSize = true;
			this.lblProjectManager.Location = new System.Drawing.Point(6, 93);
			this.lblProjectManager.Name = "lblProjectManager";
			this.lblProjectManager.Size = new System.Drawing.Size(86, 13);
			this.lblProjectManager.TabIndex = 7;
			this.lblProjectManager.Text = "Projekt manažer:";
			// 
			// lblRequiredContact
			// 
			this.lblRequiredContact.AutoSize = true;
			this.lblRequiredContact.Location = new System.Drawing.Point(258, 121);
			this.lblRequiredContact.Name = "lblRequiredContact";
			this.lblRequiredContact.Size = new System.Drawing.Size(87, 13);
			this.lblRequiredContact.TabIndex = 12;
			this.lblRequiredContact.Text = "Povinný kontakt:";
			// 
			// lblPhone
			// 
			this.lblPhone.AutoSize = true;
			this.lblPhone.Location = new System.Drawing.Point(6, 121);
			this.lblPhone.Name = "lblPhone";
			this.lblPhone.Size = new System.Drawing.Size(46, 13);
			this.lblPhone.TabIndex = 10;
			this.lblPhone.Text = "Telefon:";
			// 
			// lblCustomer
			// 
			this.lblCustomer.AutoSize = true;
			this.lblCustomer.Location = new System.Drawing.Point(6, 64);
			this.lblCustomer.Name = "lblCustomer";
			this.lblCustomer.Size = new System.Drawing.Size(56, 13);
			this.lblCustomer.TabIndex = 4;
			this.lblCustomer.Text = "Zákazník:";
			// 
			// lblName
			// 
			this.lblName.AutoSize = true;
			this.lblName.Location = new System.Drawing.Point(6, 38);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(41, 13);
			this.lblName.TabIndex = 2;
			this.lblName.Text = "Název:";
			// 
			// lblPin
			// 
			this.lblPin.AutoSize = true;
			this.lblPin.Location = new System.Drawing.Point(6, 12);
			this.lblPin.Name = "lblPin";
			this.lblPin.Size = new System.Drawing.Size(28, 13);
			this.lblPin.TabIndex = 0;
			this.lblPin.Text = "PIN:";
			// 
			// tpgServiceLevels
			// 
			this.tpgServiceLevels.BackColor = System.Drawing.SystemColors.Control;
			this.tpgServiceLevels.Location = new System.Drawing.Point(4, 22);
			this.tpgServiceLevels.Name = "tpgServiceLevels";
			this.tpgServiceLevels.Padding = new System.Windows.Forms.Padding(3);
			this.tpgServiceLevels.Size = new System.Drawing.Size(554, 406);
			this.tpgServiceLevels.TabIndex = 2;
			this.tpgServiceLevels.Text = "Servisní úrovně";
			// 
			// tpgContacts
			// 
			this.tpgContacts.BackColor = System.Drawing.SystemColors.Control;
			this.tpgContacts.Location = new System.Drawing.Point(4, 22);
			this.tpgContacts.Name = "tpgContacts";
			this.tpgContacts.Padding = new System.Windows.Forms.Padding(3);
			this.tpgContacts.Size = new System.Drawing.Size(554, 406);
			this.tpgContacts.TabIndex = 3;
			this.tpgContacts.Text = "Kontakty";
			// 
			// tpgAttachments
			// 
			this.tpgAttachments.BackColor = System.Drawing.SystemColors.Control;
			this.tpgAttachments.Location = new System.Drawing.Point(4, 22);
			this.tpgAttachments.Name = "tpgAttachments";
			this.tpgAttachments.Padding = new System.Windows.Forms.Padding(3);
			this.tpgAttachments.Size = new System.Drawing.Size(554, 406);
			this.tpgAttachments.TabIndex = 4;
			this.tpgAttachments.Text = "Přílohy";
			// 
			// AgreementControl
			// 
			this.Controls.Add(this.tabAgreement);
			this.Name = "AgreementControl";
			this.Size = new System.Drawing.Size(574, 444);
			this.tabAgreement.ResumeLayout(false);
			this.tpgGeneral.ResumeLayout(false);
			this.tpgGeneral.PerformLayout();
			this.ResumeLayout(false);
		}
        #endregion



    }
}
