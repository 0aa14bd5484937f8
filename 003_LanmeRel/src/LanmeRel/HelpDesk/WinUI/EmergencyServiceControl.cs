/*
 * A WinForms editor for one emergency service record: its agreement group, a technician picked
 * first by locality and then by name, a phone number, and a from/to date range. The constructor
 * wraps the combo boxes in typed helpers and, only when editing is allowed, fills the agreement
 * group and locality lists from the application. The technician list is filled per locality by
 * LoadTechnicians. FillControlFromObject copies the record into the controls and
 * FillObjectFromControl copies it back. Field checks go through ValidateControl, which asks the
 * business object for a message per field and puts it on the error provider.
 */
using LanmeRel.HelpDesk.Resources;
using LanmeRel.HelpDesk.Forms;
using LanmeRel.HelpDesk.Forms.CodeLists;
using EmployeeForm = LanmeRel.HelpDesk.Forms.EmployeeControl;

namespace LanmeRel.HelpDesk.WinUI
{
    public class EmergencyServiceControl : LanmeRel.Core.UI.FormControl<LanmeRel.HelpDesk.Business.EmergencyService>
    {
        private System.Windows.Forms.Label lblAgreementGroup;
        private System.Windows.Forms.Label lblEmergencyFrom;
        private System.Windows.Forms.Label lblEmergencyTo;
        private System.Windows.Forms.Label lblTechnician;
        private System.Windows.Forms.Label lblPhone;
        private LanmeRel.Core.UI.ComboBoxWithDetail cboAgreementGroup;
        /// <summary>
        /// The typed helpers let selections be read and set as business objects rather than raw
        /// list items; the two detail combos are reached through their inner ComboBox, while the
        /// locality helper wraps the plain ComboBox directly.
        /// </summary>
        private LanmeRel.Core.UI.ComboBoxHelper<LanmeRel.HelpDesk.Business.AgreementGroup> comboBoxAgreementGroup;
        private LanmeRel.Core.UI.ComboBoxHelper<LanmeRel.HelpDesk.Business.Employee> comboBoxTechnicianName;
        private LanmeRel.Core.UI.ComboBoxHelper<LanmeRel.HelpDesk.Business.Locality> comboBoxTechnicianLocality;
        private System.Windows.Forms.ComboBox cboTechnicianLocality;
        private LanmeRel.Core.UI.ComboBoxWithDetail cboTechnicianName;
        private System.Windows.Forms.TextBox txtPhone;
        private LanmeRel.Core.UI.DateTextBox txtEmergencyFrom;
        private LanmeRel.Core.UI.DateTextBox txtEmergencyTo;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// displayOnly goes both to the base class and to every combo helper, so the helpers and
        /// the base share the same mode.
        /// </summary>
        public EmergencyServiceControl(LanmeRel.HelpDesk.Business.EmergencyService emergencyService, 
            bool displayOnly)
            : base(emergencyService,
                   new System.Guid("4d17b4b3-e226-45d6-8078-cae399db125d"), displayOnly)
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();

            hlpProvider.SetHelpKeyword(this, 
                "ApplicationDescription/EmergencyService.htm");
           
            // Limits typed phone numbers to 16 characters.
            txtPhone.MaxLength = 16;
            comboBoxAgreementGroup = new 
                LanmeRel.Core.UI.ComboBoxHelper<LanmeRel.HelpDesk.Business.AgreementGroup>(cboAgreementGroup.ComboBox,
                                 displayOnly);
            comboBoxTechnicianLocality = 
                new LanmeRel.Core.UI.ComboBoxHelper<LanmeRel.HelpDesk.Business.Locality>(
                    cboTechnicianLocality,
                    displayOnly);
            comboBoxTechnicianName = new
                LanmeRel.Core.UI.ComboBoxHelper<LanmeRel.HelpDesk.Business.Employee>(
                    cboTechnicianName.ComboBox,
                    displayOnly);
            // In display-only mode no list is filled here, and LoadTechnicians also does nothing
            // then, so none of the combos gets items from the application.
            if (!displayOnly)
            {
                comboBoxAgreementGroup.FillData(
                    ((LanmeRel.HelpDesk.Business.HelpDeskApplication)this.PersistentObject.Application).AgreementGroups);
                comboBoxTechnicianLocality.FillData(
                    ((LanmeRel.HelpDesk.Business.HelpDeskApplication)PersistentObject.Application).Localities);
            }
        }

        /// <summary>
        /// Any change of locality rebuilds the technician list for that locality.
        /// </summary>
        private void cboTechnicianLocality_SelectedValueChanged(
            object sender, System.EventArgs e)
        {
            this.LoadTechnicians();
        }

        private void txtPhone_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.ValidateControl(this.txtPhone);
        }

        private void cboAgreementGroup_SelectedValueChanged(object sender, System.EventArgs e)
        {
            ValidateControl(cboAgreementGroup);
        }

        /// <summary>
        /// Choosing a technician validates the choice and then overwrites the phone box with that
        /// technician's Phone, re-validating it. If the helper reports empty, the typed phone is
        /// left as it is.
        /// </summary>
        private void cboTechnicianName_SelectedValueChanged(object sender, System.EventArgs e)
        {
            this.ValidateControl(this.cboTechnicianName);
            if (!this.comboBoxTechnicianName.IsEmpty())
            {
                this.txtPhone.Text =
                    this.comboBoxTechnicianName.SelectedItem.Phone;
                this.ValidateControl(this.txtPhone);
            }
        }

        private void txtEmergencyFrom_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ValidateControl(txtEmergencyFrom);
        }

        private void txtEmergencyTo_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ValidateControl(txtEmergencyTo);
        }        

        /// <summary>
        /// In display-only mode the lists are never filled, so the technician is taken from the
        /// record instead of the combo selection. Nothing opens when no technician is found.
        /// Otherwise an EmployeeForm is built with true as its second argument and shown as a
        /// detail display.
        /// </summary>
        private void cboTechnicianName_ViewDetailButtonClick(object sender, System.EventArgs e)
        {
            LanmeRel.HelpDesk.Business.Employee technician = null;
            if (this.DisplayOnly)
                technician = this.PersistentObject.Technician;
            else
                technician = comboBoxTechnicianName.SelectedItem;
            if (technician != null)
            {
                EmployeeForm detailForm = 
                    new EmployeeForm(technician, true);
                LanmeRel.Core.UI.MessageDialog.ShowDetailDisplay(detailForm, technician);
            }
        }

        /// <summary>
        /// Mirrors the technician detail handler: the agreement group comes from the record in
        /// display-only mode and from the selection otherwise, and nothing happens when it is null.
        /// </summary>
        private void cboAgreementGroup_ViewDetailButtonClick(
            object sender, System.EventArgs e)
        {
            LanmeRel.HelpDesk.Business.AgreementGroup agreementGroup = null;
            if (this.DisplayOnly)
                agreementGroup = this.PersistentObject.AgreementGroup;
            else
                agreementGroup = comboBoxAgreementGroup.SelectedItem;
            if (agreementGroup != null)
            {
                AgreementGroupControl detailForm = 
                    new AgreementGroupControl(agreementGroup, true);
                LanmeRel.Core.UI.MessageDialog.ShowDetailDisplay(detailForm, agreementGroup);
            }
        }

        /// <summary>
        /// Hooks the change and Validating handlers. The two view-detail handlers are not hooked
        /// here because InitializeComponent already attaches them.
        /// </summary>
        protected override void DoCreateEventHandlers()
        {            
            this.cboAgreementGroup.SelectedValueChanged += new
                System.EventHandler(this.cboAgreementGroup_SelectedValueChanged);
            this.cboTechnicianLocality.SelectedValueChanged +=
                new System.EventHandler(this.cboTechnicianLocality_SelectedValueChanged);
            this.cboTechnicianName.SelectedValueChanged +=
                new System.EventHandler(this.cboTechnicianName_SelectedValueChanged);
            this.txtPhone.Validating +=
                new System.ComponentModel.CancelEventHandler(
                    this.txtPhone_Validating);                       
            this.txtEmergencyFrom.Validating += 
                new System.ComponentModel.CancelEventHandler(
                    this.txtEmergencyFrom_Validating);
            this.txtEmergencyTo.Validating +=
                new System.ComponentModel.CancelEventHandler(
                    this.txtEmergencyTo_Validating);
            
        }
                              
        /// <summary>
        /// Each label gets its resource text followed by a colon.
        /// </summary>
        protected override void UseResources()
        {
            this.lblAgreementGroup.Text = Texts.AgreementGroup + ":";
            this.lblEmergencyFrom.Text = Texts.EmergencyFrom + ":";
            this.lblEmergencyTo.Text = Texts.EmergencyTo + ":";
            this.lblTechnician.Text = Texts.Technician + ":";
            this.lblPhone.Text = Texts.Phone + ":";
        }

        /// <summary>
        /// Fills the controls from the record. The order of steps matters for a saved row: the
        /// locality is selected first, then LoadTechnicians fills the name list, and only then can
        /// the stored technician be selected from it. For a new row the locality and technician
        /// combos are left untouched.
        /// </summary>
        public override void FillControlFromObject()
        {                        
            this.comboBoxAgreementGroup.SelectedItem =
                this.PersistentObject.AgreementGroup;
            this.txtEmergencyFrom.Value =
                this.PersistentObject.EmergencyFrom;
            this.txtEmergencyTo.Value =
                this.PersistentObject.EmergencyTo;
            if (this.PersistentObject.State != 
                LanmeRel.Core.Data.RowState.NewRow)
            {
                this.comboBoxTechnicianLocality.SelectedItem =
                    this.PersistentObject.Technician.Locality;
                this.LoadTechnicians();
                this.comboBoxTechnicianName.SelectedItem = 
                    this.PersistentObject.Technician;
            }
            // The stored phone is written last. If selecting the technician raised
            // SelectedValueChanged, that handler would copy in the technician's phone, and this
            // line puts the record's own phone back.
            this.txtPhone.Text = PersistentObject.Phone;            
        }

        /// <summary>
        /// Reads the dates through Value.Value, so both date boxes are expected to hold a value
        /// when this runs.
        /// </summary>
        protected override void FillObjectFromControl()
        {
            PersistentObject.AgreementGroup =
                this.comboBoxAgreementGroup.SelectedItem;
            PersistentObject.EmergencyFrom =
                this.txtEmergencyFrom.Value.Value;
            PersistentObject.EmergencyTo =
                this.txtEmergencyTo.Value.Value;
            PersistentObject.Technician =
                this.comboBoxTechnicianName.SelectedItem;
            PersistentObject.Phone = this.txtPhone.Text;            
        }

        /// <summary>
        /// In editable mode, an empty locality selection fills the name list from
        /// Employees.GetNewBusinessObjects(). Otherwise the list comes from GetByLocality with the
        /// chosen locality and a flag that is true only for a new row. For example, a new record
        /// with a locality chosen calls GetByLocality(locality, true).
        /// </summary>
        private void LoadTechnicians()
        {
            if (!this.DisplayOnly)
            {
                if (this.comboBoxTechnicianLocality.IsEmpty())
                    this.comboBoxTechnicianName.FillData(
                        ((LanmeRel.HelpDesk.Business.HelpDeskApplication)this.PersistentObject.Application).Employees.
                        GetNewBusinessObjects());
                else
                    this.comboBoxTechnicianName.FillData(
                        ((LanmeRel.HelpDesk.Business.HelpDeskApplication)this.PersistentObject.Application).Employees.
                        GetByLocality(
                        comboBoxTechnicianLocality.SelectedItem,
                        PersistentObject.State ==
                        LanmeRel.Core.Data.RowState.NewRow));
            }
        }

        /// <summary>
        /// A null item re-checks every field. Any other item re-checks only the field that matches
        /// it. Each check passes the current control value to the matching Validate method on the
        /// record and puts the Text of the result on the error provider for that control.
        /// </summary>
        protected override void ValidateControl
            (System.Windows.Forms.Control item)
        {
            if ((item == null) || (item == txtPhone))
                errProvider.SetError(txtPhone,
                    PersistentObject.ValidatePhone(txtPhone.Text).Text);
            if ((item == null) || (item == cboAgreementGroup))
                errProvider.SetError(cboAgreementGroup,
                    PersistentObject.ValidateAgreementGroup(
                        comboBoxAgreementGroup.SelectedItem).Text);
            if ((item == null) || (item == cboTechnicianName))
                errProvider.SetError(
                    cboTechnicianName, PersistentObject.ValidateTechnician(
                        comboBoxTechnicianName.SelectedItem).Text);
            if ((item == null) || (item == txtEmergencyFrom))
                errProvider.SetError(txtEmergencyFrom,
                    PersistentObject.ValidateEmergencyFrom(
                        txtEmergencyFrom.Value).Text);
            if ((item == null) || (item == txtEmergencyTo))
                errProvider.SetError(txtEmergencyTo, 
                    PersistentObject.ValidateEmergencyTo(
                        txtEmergencyTo.Value).Text);
            // The range check runs when either date changes or everything is validated, but only
            // once both dates are set. Its message goes on txtEmergencyFrom and replaces the one
            // that ValidateEmergencyFrom set just above. For example, editing only the To date
            // still rewrites the From box's error.
            if ((item == null) || (item == txtEmergencyFrom) ||
               (item == txtEmergencyTo))
                if ((txtEmergencyFrom.Value != null) && 
                    (txtEmergencyTo.Value != null))
                        errProvider.SetError(txtEmergencyFrom, 
                            PersistentObject.ValidateEmergency(
                                txtEmergencyFrom.Value,
                                txtEmergencyTo.Value).Text);
                        
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Disposes the designer's component container before the base class cleans up.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                    components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Creates and lays out the controls. The labels get fixed texts here, and UseResources
        /// sets their resource texts.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblAgreementGroup = new System.Windows.Forms.Label();
            this.lblEmergencyFrom = new System.Windows.Forms.Label();
            this.lblEmergencyTo = new System.Windows.Forms.Label();
            this.lblTechnician = new System.Windows.Forms.Label();
            this.lblPhone = new System.Windows.Forms.Label();
            this.cboAgreementGroup = new LanmeRel.Core.UI.ComboBoxWithDetail();
            this.cboTechnicianLocality = new System.Windows.Forms.ComboBox();
            this.cboTechnicianName = new LanmeRel.Core.UI.ComboBoxWithDetail();
            this.txtPhone = new System.Windows.Forms.TextBox();
            this.txtEmergencyFrom = new LanmeRel.Core.UI.DateTextBox();
            this.txtEmergencyTo = new LanmeRel.Core.UI.DateTextBox();
            this.SuspendLayout();
            //
            // lblAgreementGroup
            //
            this.lblAgreementGroup.AutoSize = true;
            this.lblAgreementGroup.Location = 
                new System.Drawing.Point(6, 117);
            this.lblAgreementGroup.Name = "lblAgreementGroup";
            this.lblAgreementGroup.Size = 
                new System.Drawing.Size(79, 13);
            this.lblAgreementGroup.TabIndex = 9;
            this.lblAgreementGroup.Text = "Skupina smluv:";
            //
            // lblEmergencyFrom
            //
            this.lblEmergencyFrom.AutoSize = true;
            this.lblEmergencyFrom.Location = 
                new System.Drawing.Point(6, 39);
            this.lblEmergencyFrom.Name = "lblEmergencyFrom";
            this.lblEmergencyFrom.Size = 
                new System.Drawing.Size(79, 13);
            this.lblEmergencyFrom.TabIndex = 3;
            this.lblEmergencyFrom.Text = "Pohotovost od:";
            //
            // lblEmergencyTo
            //
            this.lblEmergencyTo.AutoSize = true;
            this.lblEmergencyTo.Location = 
                new System.Drawing.Point(6, 65);
            this.lblEmergencyTo.Name = "lblEmergencyTo";
            this.lblEmergencyTo.Size = 
                new System.Drawing.Size(79, 13);
            this.lblEmergencyTo.TabIndex = 5;
            this.lblEmergencyTo.Text = "Pohotovost do:";
            //
            // lblTechnician
            //
            this.lblTechnician.AutoSize = true;
            this.lblTechnician.Location = new System.Drawing.Point(6, 12);
            this.lblTechnician.Name = "lblTechnician";
            this.lblTechnician.Size = new System.Drawing.Size(49, 13);
            this.lblTechnician.TabIndex = 0;
            this.lblTechnician.Text = "Technik:";
            //
            // lblPhone
            //
            this.lblPhone.AutoSize = true;
            this.lblPhone.Location = new System.Drawing.Point(6, 91);
            this.lblPhone.Name = "lblPhone";
            this.lblPhone.Size = new System.Drawing.Size(46, 13);
            this.lblPhone.TabIndex = 7;
            this.lblPhone.Text = "Telefon:";
            //
            // cboAgreementGroup
            //
            this.cboAgreementGroup.Location = 
                new System.Drawing.Point(105, 113);
            this.cboAgreementGroup.Name = "cboAgreementGroup";
            this.cboAgreementGroup.Size = new System.Drawing.Size(318, 23);
            this.cboAgreementGroup.TabIndex = 10;
            this.cboAgreementGroup.ViewDetailButtonClick +=
                new System.EventHandler(
                    this.cboAgreementGroup_ViewDetailButtonClick);
            //
            // cboTechnicianLocality
            //
            this.cboTechnicianLocality.FormattingEnabled = true;
            this.cboTechnicianLocality.Location = 
                new System.Drawing.Point(105, 9);
            this.cboTechnicianLocality.Name = "cboTechnicianLocality";
            this.cboTechnicianLocality.Size = 
                new System.Drawing.Size(50, 21);
            this.cboTechnicianLocality.TabIndex = 1;
            //
            // cboTechnicianName
            //
            this.cboTechnicianName.Location = 
                new System.Drawing.Point(161, 8);
            this.cboTechnicianName.Name = "cboTechnicianName";
            this.cboTechnicianName.Size = new System.Drawing.Size(262, 23);
            this.cboTechnicianName.TabIndex = 2;
            this.cboTechnicianName.ViewDetailButtonClick += new
                System.EventHandler(
                    this.cboTechnicianName_ViewDetailButtonClick);
            //
            // txtPhone
            //
            this.txtPhone.Location = new System.Drawing.Point(105, 88);
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Size = new System.Drawing.Size(134, 20);
            this.txtPhone.TabIndex = 8;
            //
            // txtEmergencyFrom
            //
            this.txtEmergencyFrom.Format = 
                LanmeRel.Core.DateTimeFormat.DayMonthYearHourMinuteSecondFormat;
            this.txtEmergencyFrom.Location = new System.Drawing.Point(105, 36);
            this.txtEmergencyFrom.Name = "txtEmergencyFrom";
            this.txtEmergencyFrom.ReadOnly = false;
            this.txtEmergencyFrom.Size = new System.Drawing.Size(134, 23);
            this.txtEmergencyFrom.TabIndex = 4;
            this.txtEmergencyFrom.Value = null;
            //
            // txtEmergencyTo
            //
            this.txtEmergencyTo.Format = 
                LanmeRel.Core.DateTimeFormat.DayMonthYearHourMinuteSecondFormat;
            this.txtEmergencyTo.Location = new System.Drawing.Point(105, 62);
            this.txtEmergencyTo.Name = "txtEmergencyTo";
            this.txtEmergencyTo.ReadOnly = false;
            this.txtEmergencyTo.Size = new System.Drawing.Size(134, 23);
            this.txtEmergencyTo.TabIndex = 6;
            this.txtEmergencyTo.Value = null;
            //
            // EmergencyServiceControl
            //
            this.Controls.Add(this.txtEmergencyTo);
            this.Controls.Add(this.txtEmergencyFrom);
            this.Controls.Add(this.txtPhone);
            this.Controls.Add(this.cboTechnicianName);
            this.Controls.Add(this.cboTechnicianLocality);
            this.Controls.Add(this.cboAgreementGroup);
            this.Controls.Add(this.lblPhone);
            this.Controls.Add(this.lblTechnician);
            this.Controls.Add(this.lblEmergencyTo);
            this.Controls.Add(this.lblEmergencyFrom);
            this.Controls.Add(this.lblAgreementGroup);
            this.Name = "EmergencyServiceControl";
            this.Size = new System.Drawing.Size(438, 148);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
