/*
 * Builds an employee search filter from text boxes, combo boxes and a check box. The constructor
 * caps input lengths and loads localities and technologies into ComboBoxHelper wrappers. It then
 * hooks the chief-locality event, so the chief-name list is filled only when the user picks or
 * clears a chief locality. BusinessFilter reads every field on each access and adds one filter
 * item for each non-empty field to a new FilterGroup. With all fields empty, the group holds only
 * the current-employee item while the check box stays ticked. Clear resets every field and ticks
 * that box again.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LanmeRel.HelpDesk.Business;
using LanmeRel.Core.Business;
using LanmeRel.Core.UI;
using EmployeeFilterItems = LanmeRel.HelpDesk.Business.Employees;
using LanmeRel.HelpDesk.Resources;
using LanmeRel.Core.Data.SqlServer;
using LanmeRel.Core.Resources;

namespace LanmeRel.HelpDesk.Forms.Lists
{
    public class EmployeeFilter : FilterControl<Employee>
    {
        /// <summary>
        /// InitializeComponent must come first, because every following line dereferences designer
        /// controls. Both locality combos are filled from the same application.Localities
        /// collection. The chief-name helper gets no data here and stays empty until
        /// FillChiefNameCombo runs.
        /// </summary>
        public EmployeeFilter(HelpDeskApplication application)
            : base(application)
        {
            InitializeComponent();

            txtName.MaxLength = 32;
            txtPersonalNumber.MaxLength = 9;
            txtDepartment.MaxLength = 32;
            txtAddress.MaxLength = 64;
            txtTown.MaxLength = 32;
            txtPhone.MaxLength = 16;
            txtCar.MaxLength = 16;
            comboBoxLocality = new ComboBoxHelper<Locality>(cboLocality, false);
            comboBoxLocality.FillData(application.Localities);
            comboBoxChiefLocality = new ComboBoxHelper<Locality>(cboChiefLocality, false);
            comboBoxChiefLocality.FillData(application.Localities);
            comboBoxTechnology = new ComboBoxHelper<Technology>(cboTechnology, false);
            comboBoxTechnology.FillData(application.Technologies);
            comboBoxChiefName = new ComboBoxHelper<Employee>(cboChiefName, false);

            // Hooked after all FillData calls, so filling cboChiefLocality above cannot already
            // trigger FillChiefNameCombo during construction.
            InitializeEvents();
        }

        /// <summary>
        /// Disposes the designer container only on an explicit dispose, then defers to the base.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Visual items

        private System.Windows.Forms.Label lblLocality;
        private System.Windows.Forms.ComboBox cboLocality;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblDepartment;
        private System.Windows.Forms.TextBox txtDepartment;
        private System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.TextBox txtAddress;
        private System.Windows.Forms.Label lblTown;
        private System.Windows.Forms.TextBox txtTown;
        private System.Windows.Forms.Label lblPersonalNumber;
        private IntegerTextBox txtPersonalNumber;
        private System.Windows.Forms.Label lblTechnology;
        private System.Windows.Forms.ComboBox cboTechnology;
        private System.Windows.Forms.CheckBox chkOnlyCurrent;
        private System.Windows.Forms.Label lblPhone;
        private System.Windows.Forms.TextBox txtPhone;
        private System.Windows.Forms.Label lblCar;
        private System.Windows.Forms.TextBox txtCar;
        private System.Windows.Forms.Label lblChief;
        private System.Windows.Forms.ComboBox cboChiefLocality;
        private System.Windows.Forms.ComboBox cboChiefName;
        #endregion


        #region Controls initialization

        private System.ComponentModel.IContainer components;

        private void InitializeComponent()
        {
            this.lblLocality = new System.Windows.Forms.Label();
            this.cboLocality = new System.Windows.Forms.ComboBox();
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblDepartment = new System.Windows.Forms.Label();
            this.txtDepartment = new System.Windows.Forms.TextBox();
            this.lblAddress = new System.Windows.Forms.Label();
            this.txtAddress = new System.Windows.Forms.TextBox();
            this.lblTown = new System.Windows.Forms.Label();
            this.txtTown = new System.Windows.Forms.TextBox();
            this.lblPersonalNumber = new System.Windows.Forms.Label();
            this.txtPersonalNumber = new IntegerTextBox();
            this.lblTechnology = new System.Windows.Forms.Label();
            this.cboTechnology = new System.Windows.Forms.ComboBox();
            this.chkOnlyCurrent = new System.Windows.Forms.CheckBox();
            this.lblPhone = new System.Windows.Forms.Label();
            this.txtPhone = new System.Windows.Forms.TextBox();
            this.lblCar = new System.Windows.Forms.Label();
            this.txtCar = new System.Windows.Forms.TextBox();
            this.lblChief = new System.Windows.Forms.Label();
            this.cboChiefLocality = new System.Windows.Forms.ComboBox();
            this.cboChiefName = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // lblLocality
            // 
            this.lblLocality.AutoSize = true;
            this.lblLocality.Location = new System.Drawing.Point(6, 13);
            this.lblLocality.Name = "lblLocality";
            this.lblLocality.Size = new System.Drawing.Size(47, 13);
            this.lblLocality.TabIndex = 0;
            this.lblLocality.Text = "Lokalita:";
            // 
            // cboLocality
            // 
            this.cboLocality.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLocality.FormattingEnabled = true;
            this.cboLocality.Location = new System.Drawing.Point(59, 9);
            this.cboLocality.Name = "cboLocality";
            this.cboLocality.Size = new System.Drawing.Size(48, 21);
            this.cboLocality.TabIndex = 1;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(266, 14);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(41, 13);
            this.lblName.TabIndex = 4;
            this.lblName.Text = "Jméno:";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(315, 10);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(117, 20);
            this.txtName.TabIndex = 5;
            // 
            // lblDepartment
            // 
            this.lblDepartment.AutoSize = true;
            this.lblDepartment.Location = new System.Drawing.Point(438, 13);
            this.lblDepartment.Name = "lblDepartment";
            this.lblDepartment.Size = new System.Drawing.Size(54, 13);
            this.lblDepartment.TabIndex = 6;
            this.lblDepartment.Text = "Oddělení:";
            // 
            // txtDepartment
            // 
            this.txtDepartment.Location = new System.Drawing.Point(513, 10);
            this.txtDepartment.Name = "txtDepartment";
            this.txtDepartment.Size = new System.Drawing.Size(107, 20);
            this.txtDepartment.TabIndex = 7;
            // 
            // lblAddress
            // 
            this.lblAddress.AutoSize = true;
            this.lblAddress.Location = new System.Drawing.Point(6, 38);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(43, 13);
            this.lblAddress.TabIndex = 9;
            this.lblAddress.Text = "Adresa:";
            // 
            // txtAddress
            // 
            this.txtAddress.Location = new System.Drawing.Point(59, 35);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(199, 20);
            this.txtAddress.TabIndex = 10;
            // 
            // lblTown
            // 
            this.lblTown.AutoSize = true;
            this.lblTown.Location = new System.Drawing.Point(266, 38);
            this.lblTown.Name = "lblTown";
            this.lblTown.Size = new System.Drawing.Size(39, 13);
            this.lblTown.TabIndex = 11;
            this.lblTown.Text = "Město:";
            // 
            // txtTown
            // 
            this.txtTown.Location = new System.Drawing.Point(315, 35);
            this.txtTown.Name = "txtTown";
            this.txtTown.Size = new System.Drawing.Size(117, 20);
            this.txtTown.TabIndex = 12;
            // 
            // lblPersonalNumber
            // 
            this.lblPersonalNumber.AutoSize = true;
            this.lblPersonalNumber.Location = new System.Drawing.Point(113, 12);
            this.lblPersonalNumber.Name = "lblPersonalNumber";
            this.lblPersonalNumber.Size = new System.Drawing.Size(71, 13);
            this.lblPersonalNumber.TabIndex = 2;
            this.lblPersonalNumber.Text = "Osobní číslo:";
            // 
            // txtPersonalNumber
            // 
            this.txtPersonalNumber.AcceptsReturn = true;
            this.txtPersonalNumber.Location = new System.Drawing.Point(201, 10);
            this.txtPersonalNumber.Name = "txtPersonalNumber";
            this.txtPersonalNumber.Size = new System.Drawing.Size(57, 20);
            this.txtPersonalNumber.TabIndex = 3;
            // 
            // lblTechnology
            // 
            this.lblTechnology.AutoSize = true;
            this.lblTechnology.Location = new System.Drawing.Point(438, 38);
            this.lblTechnology.Name = "lblTechnology";
            this.lblTechnology.Size = new System.Drawing.Size(69, 13);
            this.lblTechnology.TabIndex = 13;
            this.lblTechnology.Text = "Technologie:";
            // 
            // cboTechnology
            // 
            this.cboTechnology.FormattingEnabled = true;
            this.cboTechnology.Location = new System.Drawing.Point(513, 34);
            this.cboTechnology.Name = "cboTechnology";
            this.cboTechnology.Size = new System.Drawing.Size(239, 21);
            this.cboTechnology.TabIndex = 14;
            // 
            // chkOnlyCurrent
            // 
            this.chkOnlyCurrent.AutoSize = true;
            this.chkOnlyCurrent.Checked = true;
            this.chkOnlyCurrent.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkOnlyCurrent.Location = new System.Drawing.Point(643, 12);
            this.chkOnlyCurrent.Name = "chkOnlyCurrent";
            this.chkOnlyCurrent.Size = new System.Drawing.Size(98, 17);
            this.chkOnlyCurrent.TabIndex = 8;
            this.chkOnlyCurrent.Text = "Pouze aktuální";
            this.chkOnlyCurrent.UseVisualStyleBackColor = true;
            //
            // lblPhone
            //
            this.lblPhone.AutoSize = true;
            this.lblPhone.Location = new System.Drawing.Point(6, 64);
            this.lblPhone.Name = "lblPhone";
            this.lblPhone.Size = new System.Drawing.Size(46, 13);
            this.lblPhone.TabIndex = 15;
            this.lblPhone.Text = "Telefon:";
            // 
            // txtPhone
            // 
            this.txtPhone.Location = new System.Drawing.Point(59, 61);
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Size = new System.Drawing.Size(199, 20);
            this.txtPhone.TabIndex = 16;
            // 
            // lblCar
            // 
            this.lblCar.AutoSize = true;
            this.lblCar.Location = new System.Drawing.Point(266, 64);
            this.lblCar.Name = "lblCar";
            this.lblCar.Size = new System.Drawing.Size(32, 13);
            this.lblCar.TabIndex = 17;
            this.lblCar.Text = "Auto:";
            // 
            // txtCar
            // 
            this.txtCar.Location = new System.Drawing.Point(315, 61);
            this.txtCar.Name = "txtCar";
            this.txtCar.Size = new System.Drawing.Size(117, 20);
            this.txtCar.TabIndex = 18;
            // 
            // lblChief
            // 
            this.lblChief.AutoSize = true;
            this.lblChief.Location = new System.Drawing.Point(438, 64);
            this.lblChief.Name = "lblChief";
            this.lblChief.Size = new System.Drawing.Size(60, 13);
            this.lblChief.TabIndex = 19;
            this.lblChief.Text = "Nadřízený:";
            // 
            // cboChiefLocality
            // 
            this.cboChiefLocality.FormattingEnabled = true;
            this.cboChiefLocality.Location = new System.Drawing.Point(513, 61);
            this.cboChiefLocality.Name = "cboChiefLocality";
            this.cboChiefLocality.Size = new System.Drawing.Size(49, 21);
            this.cboChiefLocality.TabIndex = 20;
            // 
            // cboChiefName
            // 
            this.cboChiefName.FormattingEnabled = true;
            this.cboChiefName.Location = new System.Drawing.Point(569, 61);
            this.cboChiefName.Name = "cboChiefName";
            this.cboChiefName.Size = new System.Drawing.Size(183, 21);
            this.cboChiefName.TabIndex = 21;
            // 
            // EmployeeFilter
            // 
            this.Controls.Add(this.cboChiefName);
            this.Controls.Add(this.cboChiefLocality);
            this.Controls.Add(this.lblChief);
            this.Controls.Add(this.txtCar);
            this.Controls.Add(this.lblCar);
            this.Controls.Add(this.txtPhone);
            this.Controls.Add(this.lblPhone);
            this.Controls.Add(this.chkOnlyCurrent);
            this.Controls.Add(this.cboTechnology);
            this.Controls.Add(this.lblTechnology);
            this.Controls.Add(this.txtPersonalNumber);
            this.Controls.Add(this.lblPersonalNumber);
            this.Controls.Add(this.txtTown);
            this.Controls.Add(this.lblTown);
            this.Controls.Add(this.txtAddress);
            this.Controls.Add(this.lblAddress);
            this.Controls.Add(this.txtDepartment);
            this.Controls.Add(this.lblDepartment);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.cboLocality);
            this.Controls.Add(this.lblLocality);
            this.Name = "EmployeeFilter";
            this.Size = new System.Drawing.Size(759, 89);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion


        #region List comboboxes

        private ComboBoxHelper<Locality> comboBoxLocality;
        private ComboBoxHelper<Locality> comboBoxChiefLocality;
        private ComboBoxHelper<Employee> comboBoxChiefName;
        private ComboBoxHelper<Technology> comboBoxTechnology;

        #endregion List comboboxes


        #region Public properties

        /// <summary>
        /// Passes straight through to the technology helper. Setting it changes the visible
        /// selection and so decides whether BusinessFilter adds a TechnologyFilter.
        /// </summary>
        public Technology Technology
        {
            get
            {
                return comboBoxTechnology.SelectedItem;
            }

            set
            {
                comboBoxTechnology.SelectedItem = value;
            }
        }

        /// <summary>
        /// A new group is built on every read, so callers get a snapshot of the fields at that
        /// moment. For example, choosing a locality, typing "Nov" into the name box and leaving the
        /// box ticked gives three items: locality, name and current.
        /// </summary>
        public override IBusinessFilter<Employee> BusinessFilter
        {
            get
            {
                FilterGroup<Employee> res = new FilterGroup<Employee>();

                if (!comboBoxLocality.IsEmpty())
                {
                    // The selected locality must have an Id, because .Value is read from it
                    // directly.
                    res.Add(new EmployeeFilterItems.LocalityEqualFilter(comboBoxLocality.SelectedItem.Id.Value));
                }
                if (txtName.Text != "")
                {
                    res.Add(new EmployeeFilterItems.NameFilter(txtName.Text));
                }
                // The check is on Text but the value comes from Value.Value, so any non-empty
                // entry is expected to have produced a Value.
                if (txtPersonalNumber.Text != "")
                {
                    res.Add(new EmployeeFilterItems.PersonalNumberEqualFilter(txtPersonalNumber.Value.Value));
                }
                if (txtDepartment.Text != "")
                {
                    res.Add(new EmployeeFilterItems.DepartmentFilter(txtDepartment.Text));
                }
                if (txtAddress.Text != "")
                {
                    res.Add(new EmployeeFilterItems.AddressFilter(txtAddress.Text));
                }
                if (txtTown.Text != "")
                {
                    res.Add(new EmployeeFilterItems.TownFilter(txtTown.Text));
                }
                if (!comboBoxTechnology.IsEmpty())
                {
                    res.Add(new EmployeeFilterItems.TechnologyFilter(comboBoxTechnology.SelectedItem));
                }
                // Only a ticked box adds an item, and it always passes true. An unticked box means
                // no condition on current status at all, not a search for non-current employees.
                if (chkOnlyCurrent.Checked)
                {
                    res.Add(new EmployeeFilterItems.IsCurrentFilter(chkOnlyCurrent.Checked));
                }
                if (txtPhone.Text != "")
                {
                    res.Add(new EmployeeFilterItems.PhoneFilter(txtPhone.Text));
                }
                if (txtCar.Text != "")
                {
                    res.Add(new EmployeeFilterItems.CarFilter(txtCar.Text));
                }
                // Only the chief name reaches the filter. Picking a chief locality alone narrows
                // the name list but adds no item.
                if (!comboBoxChiefName.IsEmpty())
                {
                    res.Add(new EmployeeFilterItems.IdChiefFilter(comboBoxChiefName.SelectedItem.Id.Value));
                }

                return res;
            }
        }

        #endregion Public properties


        #region Controlling locality/chief

        private void cboChiefLocality_SelectedValueChanged(object sender, EventArgs e)
        {
            FillChiefNameCombo();
        }

        /// <summary>
        /// Wires only the chief-locality combo; no other field reacts to changes. The filter is
        /// read on demand through BusinessFilter.
        /// </summary>
        private void InitializeEvents()
        {
            cboChiefLocality.SelectedValueChanged += new EventHandler(this.cboChiefLocality_SelectedValueChanged);
        }


        /// <summary>
        /// With no chief locality chosen, the name list is loaded from
        /// Employees.GetNewBusinessObjects(). Otherwise it is loaded with the chosen locality's
        /// employees, with false passed through. Application is cast to HelpDeskApplication to
        /// reach Employees.
        /// </summary>
        void FillChiefNameCombo()
        {
            if(comboBoxChiefLocality.IsEmpty())
                comboBoxChiefName.FillData(((HelpDeskApplication)Application).Employees.GetNewBusinessObjects());
            else
                comboBoxChiefName.FillData(((HelpDeskApplication)Application).Employees.GetByLocality(comboBoxChiefLocality.SelectedItem, false));
        }

        #endregion Controlling locality/chief


        #region Filter functions

        /// <summary>
        /// chkOnlyCurrent is ticked again rather than cleared, matching its designer default, so a
        /// cleared filter still adds the current-employee item. The chief locality is cleared
        /// before the chief name. If that clear raises SelectedValueChanged and refills the name
        /// list, the later name clear still leaves it with no selection.
        /// </summary>
        public override void Clear()
        {
            comboBoxLocality.Clear();
            txtName.Text = "";
            txtPersonalNumber.Text = "";
            txtDepartment.Text = "";
            chkOnlyCurrent.Checked = true;
            txtAddress.Text = "";
            txtTown.Text = "";
            comboBoxTechnology.Clear();
            txtPhone.Text = "";
            txtCar.Text = "";
            comboBoxChiefLocality.Clear();
            comboBoxChiefName.Clear();
        }

        #endregion Filter functions


        #region Resources

        /// <summary>
        /// Replaces the designer's fixed label texts with resource strings and appends the colon
        /// here. The check box text gets no colon.
        /// </summary>
        protected override void UseResources()
        {
            lblLocality.Text = Texts.Locality + ":";
            lblName.Text = CoreTexts.Name1 + ":";
            lblDepartment.Text = Texts.Department + ":";
            lblAddress.Text = Texts.Address + ":";
            lblTown.Text = Texts.Town + ":";
            lblPersonalNumber.Text = Texts.PersonalNumber + ":";
            lblTechnology.Text = Texts.Technology + ":";
            chkOnlyCurrent.Text = Texts.OnlyCurrent;
            lblPhone.Text = Texts.Phone + ":";
            lblCar.Text = Texts.Car + ":";
            lblChief.Text = Texts.Chief + ":";
        }

        #endregion Resources
    }
}
