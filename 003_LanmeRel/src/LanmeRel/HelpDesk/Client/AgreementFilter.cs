/*
 * Provides a WinForms panel whose inputs become a query filter for agreements. The constructor
 * builds the designer controls, caps text lengths, wraps combo boxes in ComboBoxHelper and fills
 * the group, type and locality lists from the application, and then attaches the selection
 * handlers. Choosing a customer or project-manager locality refills that row's identifier and name
 * combos with matching customers or employees, and within each row the two combos keep each other
 * on the same selected object. BusinessFilter turns the current control state into a FilterGroup
 * with one criterion per filled input. Clear resets every input, and UseResources replaces the
 * designer label texts with resource strings.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LanmeRel.HelpDesk.Business;
using LanmeRel.Core.Business;
using LanmeRel.Core.Data;
using LanmeRel.Core.UI;
using AgreementType = LanmeRel.HelpDesk.Business.BusinessRelation;
using AgreementQueryCriteria = LanmeRel.HelpDesk.Business.Agreements;
using NumberField = LanmeRel.Core.UI.IntegerTextBox;
using LanmeRel.HelpDesk.Resources;
using LanmeRel.Core.Resources;

namespace LanmeRel.HelpDesk.Forms.Lists
{
    public class AgreementFilter : FilterControl<Agreement>
    {
        /// <summary>
        /// Container for designer components; Dispose releases it only when it is non-null.
        /// </summary>
        private IContainer components;
        private Label lblPin;
        private NumberField txtPin;
        private Label lblName;
        private TextBox txtName;
        private Label lblAgreementGroup;
        private ComboBox cboAgreementGroup;
        private Label lblType;
        private ComboBox cboAgreementType;
        private Label lblDescription;
        private Label lblProjectNumber;
        private TextBox txtDescription;
        private TextBox txtProjectNumber;
        private RadioButton rdbValid;
        private RadioButton rdbInvalid;
        private RadioButton rdbAll;
        private ComboBox cboCustomerName;
        private ComboBox cboCustomerLocality;
        private ComboBox cboCustomerIc;
        private Label lblCustomer;
        private Label lblProjectManager;
        private ComboBox cboProjectManagerLocality;
        private ComboBox cboProjectManagerPersonalNumber;
        private ComboBox cboProjectManagerName;
        /// <summary>
        /// Typed wrappers around the designer combo boxes; the filter, the Customer property and
        /// the handlers read and set selections through these, not through the raw ComboBox
        /// controls.
        /// </summary>
        private ComboBoxHelper<AgreementGroup> agreementGroupComboBox;
        private ComboBoxHelper<AgreementType> agreementTypeComboBox;
        /// <summary>
        /// The customer row uses three combos: locality, identifier and name. The identifier and
        /// name combos share the Customer type so one selected object can be passed between them.
        /// </summary>
        private ComboBoxHelper<Locality> comboBoxCustomerLocality;
        private ComboBoxHelper<Customer> comboBoxCustomerIc;
        private ComboBoxHelper<Customer> comboBoxCustomerName;
        private ComboBoxHelper<Locality> comboBoxProjectManagerLocality;
        private ComboBoxHelper<Employee> comboBoxProjectManagerPersonalNumber;
        private ComboBoxHelper<Employee> comboBoxProjectManagerName;

        public AgreementFilter(HelpDeskApplication application)
            : base(application)
        {
            // Must run first, because every line below uses controls that this call creates.
            InitializeComponent();

            // validators
            txtPin.MaxLength = 4;
            // The length caps bound what a user can type into each criterion, for example at most
            // four characters for the PIN.
            txtName.MaxLength = 64;
            txtProjectNumber.MaxLength = 10;
            txtDescription.MaxLength = 20;

            // combo box helpers
            agreementGroupComboBox = new ComboBoxHelper<AgreementGroup>(cboAgreementGroup, false);
            // Only the group, type and locality lists are filled here; the customer and employee
            // combos are filled later, when a locality selection triggers a refill.
            agreementGroupComboBox.FillData(application.AgreementGroups);
            agreementTypeComboBox = new ComboBoxHelper<AgreementType>(cboAgreementType, false);
            agreementTypeComboBox.FillData(application.BusinessRelations.AgreementTypes);
            comboBoxCustomerLocality = new ComboBoxHelper<Locality>(cboCustomerLocality, false);
            comboBoxCustomerLocality.FillData(application.Localities);
            // The identifier and name helpers for one row are built over different combos but hold
            // the same Customer objects, which lets the handlers copy a selection across.
            comboBoxCustomerIc = new ComboBoxHelper<Customer>(cboCustomerIc, false, true);
            comboBoxCustomerName = new ComboBoxHelper<Customer>(cboCustomerName, false);
            comboBoxProjectManagerLocality = new ComboBoxHelper<Locality>(cboProjectManagerLocality, false);
            comboBoxProjectManagerLocality.FillData(application.Localities);
            comboBoxProjectManagerPersonalNumber = new ComboBoxHelper<Employee>(cboProjectManagerPersonalNumber, false, true);
            comboBoxProjectManagerName = new ComboBoxHelper<Employee>(cboProjectManagerName, false);

            // event handlers
            InitializeEventHandlers();
        }

        /// <summary>
        /// Releases the designer container before the base class disposes the control itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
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
            this.lblPin = new System.Windows.Forms.Label();
            this.txtPin = new NumberField();
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblAgreementGroup = new System.Windows.Forms.Label();
            this.cboAgreementGroup = new System.Windows.Forms.ComboBox();
            this.lblType = new System.Windows.Forms.Label();
            this.cboAgreementType = new System.Windows.Forms.ComboBox();
            this.lblDescription = new System.Windows.Forms.Label();
            this.lblProjectNumber = new System.Windows.Forms.Label();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.txtProjectNumber = new System.Windows.Forms.TextBox();
            this.rdbValid = new System.Windows.Forms.RadioButton();
            this.rdbInvalid = new System.Windows.Forms.RadioButton();
            this.rdbAll = new System.Windows.Forms.RadioButton();
            this.cboCustomerName = new System.Windows.Forms.ComboBox();
            this.cboCustomerLocality = new System.Windows.Forms.ComboBox();
            this.cboCustomerIc = new System.Windows.Forms.ComboBox();
            this.lblCustomer = new System.Windows.Forms.Label();
            this.lblProjectManager = new System.Windows.Forms.Label();
            this.cboProjectManagerLocality = new System.Windows.Forms.ComboBox();
            this.cboProjectManagerPersonalNumber = new System.Windows.Forms.ComboBox();
            this.cboProjectManagerName = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // lblPin
            // 
            this.lblPin.AutoSize = true;
            this.lblPin.Location = new System.Drawing.Point(6, 13);
            this.lblPin.Name = "lblPin";
            this.lblPin.Size = new System.Drawing.Size(28, 13);
            this.lblPin.TabIndex = 0;
            this.lblPin.Text = "PIN:";
            // 
            // txtPin
            // 
            this.txtPin.Format = LanmeRel.Core.NumberStringFormat.NoFormat;
            this.txtPin.Location = new System.Drawing.Point(37, 9);
            this.txtPin.Name = "txtPin";
            this.txtPin.Size = new System.Drawing.Size(53, 20);
            this.txtPin.TabIndex = 1;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(96, 13);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(41, 13);
            this.lblName.TabIndex = 2;
            this.lblName.Text = "Název:";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(143, 9);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(169, 20);
            this.txtName.TabIndex = 3;
            // 
            // lblAgreementGroup
            // 
            this.lblAgreementGroup.AutoSize = true;
            this.lblAgreementGroup.Location = new System.Drawing.Point(318, 13);
            this.lblAgreementGroup.Name = "lblAgreementGroup";
            this.lblAgreementGroup.Size = new System.Drawing.Size(49, 13);
            this.lblAgreementGroup.TabIndex = 4;
            this.lblAgreementGroup.Text = "Skupina:";
            // 
            // cboAgreementGroup
            // 
            this.cboAgreementGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAgreementGroup.FormattingEnabled = true;
            this.cboAgreementGroup.Location = new System.Drawing.Point(412, 9);
            this.cboAgreementGroup.Name = "cboAgreementGroup";
            this.cboAgreementGroup.Size = new System.Drawing.Size(114, 21);
            this.cboAgreementGroup.TabIndex = 5;
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.Location = new System.Drawing.Point(532, 13);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(28, 13);
            this.lblType.TabIndex = 6;
            this.lblType.Text = "Typ:";
            // 
            // cboAgreementType
            // 
            this.cboAgreementType.FormattingEnabled = true;
            this.cboAgreementType.Location = new System.Drawing.Point(613, 9);
            this.cboAgreementType.Name = "cboAgreementType";
            this.cboAgreementType.Size = new System.Drawing.Size(129, 21);
            this.cboAgreementType.TabIndex = 7;
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.Location = new System.Drawing.Point(318, 39);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(36, 13);
            this.lblDescription.TabIndex = 11;
            this.lblDescription.Text = "Popis:";
            // 
            // lblProjectNumber
            // 
            this.lblProjectNumber.AutoSize = true;
            this.lblProjectNumber.Location = new System.Drawing.Point(532, 39);
            this.lblProjectNumber.Name = "lblProjectNumber";
            this.lblProjectNumber.Size = new System.Drawing.Size(75, 13);
            this.lblProjectNumber.TabIndex = 13;
            this.lblProjectNumber.Text = "Číslo projektu:";
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(412, 36);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(114, 20);
            this.txtDescription.TabIndex = 12;
            // 
            // txtProjectNumber
            // 
            this.txtProjectNumber.Location = new System.Drawing.Point(613, 36);
            this.txtProjectNumber.Name = "txtProjectNumber";
            this.txtProjectNumber.Size = new System.Drawing.Size(129, 20);
            this.txtProjectNumber.TabIndex = 14;
            // 
            // rdbValid
            // 
            this.rdbValid.AutoSize = true;
            this.rdbValid.Location = new System.Drawing.Point(7, 37);
            this.rdbValid.Name = "rdbValid";
            this.rdbValid.Size = new System.Drawing.Size(55, 17);
            this.rdbValid.TabIndex = 8;
            this.rdbValid.TabStop = true;
            this.rdbValid.Text = "Platné";
            this.rdbValid.UseVisualStyleBackColor = true;
            // 
            // rdbInvalid
            // 
            this.rdbInvalid.AutoSize = true;
            this.rdbInvalid.Location = new System.Drawing.Point(81, 37);
            this.rdbInvalid.Name = "rdbInvalid";
            this.rdbInvalid.Size = new System.Drawing.Size(68, 17);
            this.rdbInvalid.TabIndex = 9;
            this.rdbInvalid.Text = "Neplatné";
            this.rdbInvalid.UseVisualStyleBackColor = true;
            // 
            // rdbAll
            // 
            this.rdbAll.AutoSize = true;
            this.rdbAll.Checked = true;
            this.rdbAll.Location = new System.Drawing.Point(174, 37);
            this.rdbAll.Name = "rdbAll";
            this.rdbAll.Size = new System.Drawing.Size(104, 17);
            this.rdbAll.TabIndex = 10;
            this.rdbAll.TabStop = true;
            this.rdbAll.Text = "Platné i neplatné";
            this.rdbAll.UseVisualStyleBackColor = true;
            // 
            // cboCustomerName
            // 
            this.cboCustomerName.FormattingEnabled = true;
            this.cboCustomerName.Location = new System.Drawing.Point(249, 62);
            this.cboCustomerName.Name = "cboCustomerName";
            this.cboCustomerName.Size = new System.Drawing.Size(277, 21);
            this.cboCustomerName.TabIndex = 18;
            // 
            // cboCustomerLocality
            // 
            this.cboCustomerLocality.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCustomerLocality.FormattingEnabled = true;
            this.cboCustomerLocality.Location = new System.Drawing.Point(99, 62);
            this.cboCustomerLocality.Name = "cboCustomerLocality";
            this.cboCustomerLocality.Size = new System.Drawing.Size(50, 21);
            this.cboCustomerLocality.TabIndex = 16;
            // 
            // cboCustomerIc
            // 
            this.cboCustomerIc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCustomerIc.FormattingEnabled = true;
            this.cboCustomerIc.Location = new System.Drawing.Point(155, 62);
            this.cboCustomerIc.Name = "cboCustomerIc";
            this.cboCustomerIc.Size = new System.Drawing.Size(88, 21);
            this.cboCustomerIc.TabIndex = 17;
            // 
            // lblCustomer
            // 
            this.lblCustomer.AutoSize = true;
            this.lblCustomer.Location = new System.Drawing.Point(6, 65);
            this.lblCustomer.Name = "lblCustomer";
            this.lblCustomer.Size = new System.Drawing.Size(56, 13);
            this.lblCustomer.TabIndex = 15;
            this.lblCustomer.Text = "Zákazník:";
            // 
            // lblProjectManager
            // 
            this.lblProjectManager.AutoSize = true;
            this.lblProjectManager.Location = new System.Drawing.Point(6, 92);
            this.lblProjectManager.Name = "lblProjectManager";
            this.lblProjectManager.Size = new System.Drawing.Size(86, 13);
            this.lblProjectManager.TabIndex = 19;
            this.lblProjectManager.Text = "Projekt manažer:";
            // 
            // cboProjectManagerLocality
            // 
            this.cboProjectManagerLocality.FormattingEnabled = true;
            this.cboProjectManagerLocality.Location = new System.Drawing.Point(99, 89);
            this.cboProjectManagerLocality.Name = "cboProjectManagerLocality";
            this.cboProjectManagerLocality.Size = new System.Drawing.Size(50, 21);
            this.cboProjectManagerLocality.TabIndex = 20;
            // 
            // cboProjectManagerPersonalNumber
            // 
            this.cboProjectManagerPersonalNumber.FormattingEnabled = true;
            this.cboProjectManagerPersonalNumber.Location = new System.Drawing.Point(155, 89);
            this.cboProjectManagerPersonalNumber.Name = "cboProjectManagerPersonalNumber";
            this.cboProjectManagerPersonalNumber.Size = new System.Drawing.Size(88, 21);
            this.cboProjectManagerPersonalNumber.TabIndex = 21;
            // 
            // cboProjectManagerName
            // 
            this.cboProjectManagerName.FormattingEnabled = true;
            this.cboProjectManagerName.Location = new System.Drawing.Point(249, 89);
            this.cboProjectManagerName.Name = "cboProjectManagerName";
            this.cboProjectManagerName.Size = new System.Drawing.Size(277, 21);
            this.cboProjectManagerName.TabIndex = 22;
            // 
            // AgreementFilter
            // 
            this.Controls.Add(this.cboProjectManagerName);
            this.Controls.Add(this.cboProjectManagerPersonalNumber);
            this.Controls.Add(this.cboProjectManagerLocality);
            this.Controls.Add(this.lblProjectManager);
            this.Controls.Add(this.lblCustomer);
            this.Controls.Add(this.cboCustomerName);
            this.Controls.Add(this.cboCustomerLocality);
            this.Controls.Add(this.cboCustomerIc);
            this.Controls.Add(this.txtProjectNumber);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.lblProjectNumber);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.rdbAll);
            this.Controls.Add(this.rdbInvalid);
            this.Controls.Add(this.rdbValid);
            this.Controls.Add(this.cboAgreementType);
            this.Controls.Add(this.lblType);
            this.Controls.Add(this.cboAgreementGroup);
            this.Controls.Add(this.lblAgreementGroup);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.txtPin);
            this.Controls.Add(this.lblPin);
            this.Name = "AgreementFilter";
            this.Size = new System.Drawing.Size(752, 119);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// Reads the selected customer from the name combo. The setter first selects the customer's
        /// locality; through the locality handler this refills both customer combos with that
        /// locality's customers, so the following name selection can find the customer in the list.
        /// The name handler then mirrors the choice into the identifier combo. A null value changes
        /// nothing and does not clear the current selection.
        /// </summary>
        public Customer Customer
        {
            get { return comboBoxCustomerName.SelectedItem; }

            set
            {
                if (value != null)
                {
                    comboBoxCustomerLocality.SelectedItem = value.Locality;
                    comboBoxCustomerName.SelectedItem = value;
                }
            }
        }

        //Prekryti
        public override IBusinessFilter<Agreement> BusinessFilter
        {
            // Rebuilt from the controls on every read, so each caller receives a new group that
            // reflects the state at that moment. For example, with name "abc", the Valid button
            // checked and everything else empty, the group holds only AgreementNameFilter("abc")
            // and IsExpiredFilter(false). With all inputs empty and All checked, the group comes
            // back with no criteria.
            get
            {
                FilterGroup<Agreement> agreementFilter = new FilterGroup<Agreement>();

                // create Agreement filter
                if (txtName.Text != "")
                {
                    agreementFilter.Add(new AgreementQueryCriteria.AgreementNameFilter(txtName.Text));
                }
                // The raw text is tested for emptiness, but the numeric value is read from the
                // NumberField.
                if (txtPin.Text != "")
                {
                    agreementFilter.Add(new AgreementQueryCriteria.PinFilter(txtPin.Value.Value));
                }
                if (!agreementGroupComboBox.IsEmpty())
                {
                    // The group and type criteria, like the customer and manager criteria below,
                    // receive the selected object's Id rather than the object itself.
                    agreementFilter.Add(new AgreementQueryCriteria.AgreementGroupFilter(agreementGroupComboBox.SelectedItem.Id.Value));
                }
                if (!agreementTypeComboBox.IsEmpty())
                {
                    agreementFilter.Add(new AgreementQueryCriteria.AgreementTypeFilter(agreementTypeComboBox.SelectedItem.Id.Value));
                }
                // Valid maps to "not expired" and Invalid to "expired". The All button adds no
                // criterion, so both kinds of agreement pass.
                if (rdbValid.Checked)
                {
                    agreementFilter.Add(new AgreementQueryCriteria.IsExpiredFilter(false));
                }
                if (rdbInvalid.Checked)
                {
                    agreementFilter.Add(new AgreementQueryCriteria.IsExpiredFilter(true));
                }
                if (txtDescription.Text != "")
                {
                    agreementFilter.Add(new AgreementQueryCriteria.InfoFilter(txtDescription.Text));
                }
                if (txtProjectNumber.Text != "")
                {
                    agreementFilter.Add(new AgreementQueryCriteria.ProjectNumberFilter(txtProjectNumber.Text));
                }
                // The customer criterion reads the identifier combo and the manager criterion
                // below reads the name combo. The sync handlers keep each of these on the same
                // object as its partner.
                if (!comboBoxCustomerIc.IsEmpty())
                {
                    agreementFilter.Add(new AgreementQueryCriteria.AgreementCustomerFilter(comboBoxCustomerIc.SelectedItem.Id.Value));
                }
                if (!comboBoxProjectManagerName.IsEmpty())
                {
                    agreementFilter.Add(new AgreementQueryCriteria.ProjectManagerFilter(comboBoxProjectManagerName.SelectedItem.Id.Value));
                }
                return agreementFilter;
            }
        }

        #region
        // -------------- EVENT HANDLERS ---------------------

        //=== comboLocality.SelectedValueChanged ===
        //Name: comboLocality.SelectedValueChanged
        //Description: comboLocality SelectedValue changed
        //Inputs: source
        //Outputs:
        //RelatedForms: AgreementFilter
        //Remarks:
        //=== comboLocality.SelectedValueChanged ===
        private void cboLocality_SelectedValueChanged(object sender, EventArgs e)
        {
            // A change of customer locality replaces the lists in both customer combos.
            FillCustomersFromLocality();
        }

        //=== comboCustomerIc.SelectedValueChanged ===
        //Name: comboCustomerIc.SelectedValueChanged
        //Description: comboCustomerIc SelectedValue changed
        //Inputs: sender
        //Outputs:
        //RelatedForms: AgreementFilter
        //Remarks:
        //=== comboCustomerIc.SelectedValueChanged ===
        private void comboBoxCustomerIc_SelectedValueChanged(object sender, EventArgs e)
        {
            // Copies the identifier combo's selection into the name combo. Together with the next
            // handler, this keeps both customer combos on the same customer, whichever one the
            // user changes.
            comboBoxCustomerName.SelectedItem = comboBoxCustomerIc.SelectedItem;
        }

        //=== comboBoxCustomerName.SelectedValueChanged ===
        //Name: comboBoxCustomerName.SelectedValueChanged
        //Description: comboBoxCustomerName SelectedValue changed
        //Inputs: sender
        //Outputs:
        //RelatedForms: AgreementFilter
        //Remarks:
        //=== comboBoxCustomerName.SelectedValueChanged ===
        private void comboBoxCustomerName_SelectedValueChanged(object sender, EventArgs e)
        {
            // Mirror of the identifier handler. Setting the identifier combo here can raise that
            // combo's own change event in turn.
            comboBoxCustomerIc.SelectedItem = comboBoxCustomerName.SelectedItem;
        }

        //=== comboBoxProjectManagerPersonalNumber.SelectedValueChanged ===
        //Name: comboBoxProjectManagerPersonalNumber.SelectedValueChanged
        //Description: comboBoxProjectManagerPersonalNumber SelectedValue changed
        //Inputs: sender
        //Outputs:
        //RelatedForms: AgreementFilter
        //Remarks:
        //=== comboBoxProjectManagerPersonalNumber.SelectedValueChanged ===
        private void comboBoxProjectManagerPersonalNumber_SelectedValueChanged(object sender, EventArgs e)
        {
            // Keeps the project-manager name combo on the employee picked by personal number.
            comboBoxProjectManagerName.SelectedItem = comboBoxProjectManagerPersonalNumber.SelectedItem;
        }

        //=== comboBoxProjectManagerName.SelectedValueChanged ===
        //Name: comboBoxProjectManagerName.SelectedValueChanged
        //Description: comboBoxProjectManagerName SelectedValue changed
        //Inputs: sender
        //Outputs:
        //RelatedForms: AgreementFilter
        //Remarks:
        //=== comboBoxProjectManagerName.SelectedValueChanged ===
        private void comboBoxProjectManagerName_SelectedValueChanged(object sender, EventArgs e)
        {
            // Reverse direction of the personal-number sync, so both employee combos follow
            // whichever one was changed last.
            comboBoxProjectManagerPersonalNumber.SelectedItem = comboBoxProjectManagerName.SelectedItem;
        }

        #endregion

        //=== Initialize event handlers ===
        //Name: InitializeEventHandlers
        //Description: Initializes event handlers
        //Inputs:
        //Outputs:
        //RelatedForms: AgreementFilter
        //Remarks:
        //=== Initialize event handlers ===
        private void InitializeEventHandlers()
        {
            // comboboxes
            this.cboCustomerLocality.SelectedValueChanged += new System.EventHandler(this.cboLocality_SelectedValueChanged);
            // The customer identifier and name combos are each wired to copy their selection into
            // the other.
            this.cboCustomerIc.SelectedValueChanged += new EventHandler(this.comboBoxCustomerIc_SelectedValueChanged);
            this.cboCustomerName.SelectedValueChanged += new EventHandler(this.comboBoxCustomerName_SelectedValueChanged);
            // The project-manager locality handler is defined apart from the region above but is
            // attached here along with the others. This method runs after the constructor's
            // FillData calls, so filling the locality lists there cannot trigger these refills.
            this.cboProjectManagerLocality.SelectedValueChanged += new EventHandler(this.cboProjectManagerLocality_SelectedValueChanged);
            this.cboProjectManagerPersonalNumber.SelectedValueChanged += new EventHandler(this.comboBoxProjectManagerPersonalNumber_SelectedValueChanged);
            this.cboProjectManagerName.SelectedValueChanged += new EventHandler(this.comboBoxProjectManagerName_SelectedValueChanged);
        }

        //=== Fill comboCustomerIc & comboCustomerName from selected locality ===
        //Name: FillCustomersFromLocality
        //Description: Fill comboCustomerIc and comboCustomerName combosboxes from selected locality
        //Inputs:
        //Outputs:
        //RelatedForms: AgreementFilter
        //Remarks:
        //=== Fill comboCustomerIc & comboCustomerName from selected locality ===
        private void FillCustomersFromLocality()
        {
            // If no locality selected
            if (comboBoxCustomerLocality.IsEmpty())
            {
                // Fill empty
                comboBoxCustomerName.FillData(((HelpDeskApplication)Application).Customers.GetNewBusinessObjects());
                // Each combo is given the result of its own call rather than one list shared
                // between the two.
                comboBoxCustomerIc.FillData(((HelpDeskApplication)Application).Customers.GetNewBusinessObjects());
            }
            else
            {
                // Fill new items
                comboBoxCustomerName.FillData(((HelpDeskApplication)Application).Customers.GetCustomersByLocality(comboBoxCustomerLocality.SelectedItem));
                // Both combos receive the customers of the selected locality. Any selection they
                // held from before the refill may no longer be in their lists.
                comboBoxCustomerIc.FillData(((HelpDeskApplication)Application).Customers.GetCustomersByLocality(comboBoxCustomerLocality.SelectedItem));
            }
        }

        private void cboProjectManagerLocality_SelectedValueChanged(object sender, EventArgs e)
        {
            // A change of project-manager locality replaces the lists in both employee combos.
            FillEmployeesFromLocality();
        }

        //=== Fill comboBoxProjectManagerName & comboBoxProjectManagerPersonalNumber from selected locality ===
        //Name: FillEmployeesFromLocality
        //Description: Fill comboBoxProjectManagerName and comboBoxProjectManagerPersonalNumber combosboxes from selected locality
        //Inputs:
        //Outputs:
        //RelatedForms: AgreementFilter
        //Remarks:
        //=== Fill comboBoxProjectManagerName & comboBoxProjectManagerPersonalNumber from selected locality ===
        private void FillEmployeesFromLocality()
        {
            // If no locality selected
            if (comboBoxProjectManagerLocality.IsEmpty())
            {
                // Fill empty
                comboBoxProjectManagerName.FillData(((HelpDeskApplication)Application).Employees.GetNewBusinessObjects());
                // As with customers, each employee combo gets the result of a separate call.
                comboBoxProjectManagerPersonalNumber.FillData(((HelpDeskApplication)Application).Employees.GetNewBusinessObjects());
            }
            else
            {
                // Fill new items
                comboBoxProjectManagerName.FillData(((HelpDeskApplication)Application).Employees.GetByLocality(comboBoxProjectManagerLocality.SelectedItem, false));
                // Both employee combos are filled with the selected locality's employees. The
                // second argument is passed unchanged to Employees.GetByLocality.
                comboBoxProjectManagerPersonalNumber.FillData(((HelpDeskApplication)Application).Employees.GetByLocality(comboBoxProjectManagerLocality.SelectedItem, false));
            }
        }

        //=== Clear ===
        //Name: Clear
        //Description: Clears all
        //Inputs: 
        //Outputs:
        //RelatedForms: AgreementFilter
        //Remarks:
        //=== Clear ===
        public override void Clear()
        {
            // clear criterias
            txtPin.Text = "";
            // Returns the panel to the state in which BusinessFilter adds no criteria: empty
            // texts, empty combos and the All button checked.
            txtName.Text = "";
            agreementGroupComboBox.Clear();
            agreementTypeComboBox.Clear();
            //rdbAll radio button
            rdbAll.Checked = true;
            txtDescription.Text = "";
            txtProjectNumber.Text = "";
            // Each locality is cleared before its identifier and name combos. Any refill that the
            // locality clear triggers therefore happens first, and the dependent combos are
            // cleared afterwards.
            comboBoxCustomerLocality.Clear();
            comboBoxCustomerIc.Clear();
            comboBoxCustomerName.Clear();
            comboBoxProjectManagerLocality.Clear();
            comboBoxProjectManagerPersonalNumber.Clear();
            comboBoxProjectManagerName.Clear();
        }

        //=== Initialize using resource texts ===
        //Name: UseResources
        //Description: Initializes resource texts
        //Inputs: 
        //Outputs:
        //RelatedForms: AgreementFilter
        //Remarks:
        //=== Initialize using resource texts ===
        protected override void UseResources()
        {
            // labels
            lblPin.Text = LanmeRel.HelpDesk.Resources.Texts.Pin + ":";
            // Labels get a colon appended to the resource text, but the radio buttons below use
            // their resource text as is. The designer's literal texts remain only until this
            // method runs.
            lblName.Text = LanmeRel.Core.Resources.CoreTexts.Name + ":";
            lblAgreementGroup.Text = LanmeRel.HelpDesk.Resources.Texts.AgreementGroup + ":";
            lblType.Text = LanmeRel.Core.Resources.CoreTexts.Type + ":";
            lblDescription.Text = LanmeRel.Core.Resources.CoreTexts.Description + ":";
            lblProjectNumber.Text = LanmeRel.HelpDesk.Resources.Texts.ProjectNumber + ":";
            // validity radio buttons
            rdbValid.Text = LanmeRel.HelpDesk.Resources.Texts.Valid;
            rdbInvalid.Text = LanmeRel.HelpDesk.Resources.Texts.Invalid;
            rdbAll.Text = LanmeRel.HelpDesk.Resources.Texts.All;
            // labels
            lblCustomer.Text = LanmeRel.HelpDesk.Resources.Texts.Customer + ":";
            lblProjectManager.Text = LanmeRel.HelpDesk.Resources.Texts.ProjectManager + ":";
        }
    }
}
