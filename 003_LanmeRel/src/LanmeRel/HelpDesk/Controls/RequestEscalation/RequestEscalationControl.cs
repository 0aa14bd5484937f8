/*
 * Edits or shows one escalation record. The user first picks a locality, which narrows the list of
 * technicians, and then fills in five date-time fields and two free-text descriptions. The
 * constructor builds the controls, sets text limits and wraps both combos in helpers.
 * FillControlFromObject loads the record into the controls and FillObjectFromControl writes them
 * back. Combo selection changes and the Validating events wired in DoCreateEventHandlers all go
 * through ValidateControl, which asks the record for a status on a field pair and shows that
 * status text on the error provider. In display-only mode the combos are never filled, so the
 * record's own technician is used instead.
 */
namespace LanmeRel.HelpDesk.Controls.RequestEscalation
{
    using System;
    using System.Windows.Forms;
    using LanmeRel.Core.UI;
    using RequestEscalation = LanmeRel.HelpDesk.Business.Escalation;
    using Technician = LanmeRel.HelpDesk.Business.Employee;
    using Locality = LanmeRel.HelpDesk.Business.Locality;
    using ApplicationObject = LanmeRel.HelpDesk.Business.HelpDeskApplication;
    using RowState = LanmeRel.Core.Data.RowState;
    using DetailComboBox = LanmeRel.Core.UI.ComboBoxWithDetail;
    using DateTimeTextBox = LanmeRel.Core.UI.DateTextBox;
    using ObjectDisplayer = LanmeRel.Core.UI.MessageDialog;
    using formEmployeeTechnician = LanmeRel.HelpDesk.Forms.EmployeeControl;

    /// <summary>
    /// Řízení práce technika na žádosti o eskalaci.
    /// </summary>
    public class RequestEscalationControl : FormControl<RequestEscalation>
    {

        /// <summary>
        /// Wraps the inner ComboBox of the name combo. Fill_TechnicianNameValues rebuilds its items
        /// from the locality selected in comboBoxTechnicianLocality.
        /// </summary>
        ComboBoxHelper<Technician> comboBoxTechnicianName;
        /// <summary>
        /// Wraps the locality combo. It is filled once in the constructor, and only when the
        /// control is editable.
        /// </summary>
        ComboBoxHelper<Locality> comboBoxTechnicianLocality;
        
        /// <summary>
        /// The same displayOnly flag goes to the base constructor and to both combo helpers, so
        /// they all agree on whether the control can be edited.
        /// </summary>
        public RequestEscalationControl(RequestEscalation requestEscalation, Boolean displayOnly)
            : base(requestEscalation, new Guid("6f53361b-3149-46b3-8516-8144a26ad5cc"), displayOnly)
          {
              // Must run first, because every following line uses controls that
              // InitializeComponent creates.
              InitializeComponent();
              this.hlpProvider.SetHelpKeyword(this, "ApplicationDescription/RequestsEscalation.htm");

              this.IsComposite = true;
              // Caps text length at 10000 characters for the public description and 512 for the
              // internal one.
              this.txtDescription.MaxLength = 10000;
              this.txtInternalDescription.MaxLength = 512;

              // Starts both work times at the current moment. FillControlFromObject overwrites
              // them with the record's values.
              this.txtWorkStartTime.Value = DateTime.Now;
              this.txtWorkEndTime.Value = DateTime.Now;

              this.comboBoxTechnicianLocality = new ComboBoxHelper<Locality>(this.cboTechnicianLocality, displayOnly);
              // cboTechnicianName is a DetailComboBox, so the helper is given its inner ComboBox
              // rather than the composite control.
              this.comboBoxTechnicianName = new ComboBoxHelper<Technician>(this.cboTechnicianName.ComboBox, displayOnly);
              // In display-only mode the locality list stays empty and Fill_TechnicianNameValues
              // also returns early, so neither combo gets items.
              if (!displayOnly)
              {
                  this.comboBoxTechnicianLocality.FillData(((ApplicationObject)this.PersistentObject.Application).Localities);
              }
          }

        #region UDLost

        /// <summary>
        /// Změna lokality technika.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TechnicianLocality_SelectedValueChanged_EventHandler(Object sender, EventArgs e)
        {
            // Rebuilds the technician list for the newly chosen locality;
            // Fill_TechnicianNameValues returns at once in display-only mode.
            this.Fill_TechnicianNameValues();
        }

        private void TechnicianName_SelectedValueChanged_EventHandler(Object sender, EventArgs e)
        {
            // Re-checks only the technician status, which ValidateControl shows on the name combo.
            this.ValidateControl(this.cboTechnicianName);
        }

        private void txtHandleTime_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Each Validating handler passes its own box to ValidateControl, which also
            // re-evaluates the pair that box belongs to.
            this.ValidateControl(this.txtHandleTime);
        }

        private void txtWorkStartTime_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.ValidateControl(this.txtWorkStartTime);
        }

        private void txtWorkEndTime_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.ValidateControl(this.txtWorkEndTime);
        }

        private void txtArriveTime_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.ValidateControl(this.txtArriveTime);
        }

        private void txtDepartureTime_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.ValidateControl(this.txtDepartureTime);
        }

        /// <summary>
        /// Zobrazení detailní agendy technika.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ViewDetailButton_Click_EventHandler(Object sender, EventArgs e)
        {
            // In display-only mode the name combo holds no items, so the technician is read from
            // the record. Otherwise the current selection is used, even if it has not yet been
            // written to the record.
            Technician technician = null;
            if (this.DisplayOnly)
            {
                technician = this.PersistentObject.Technician;
            }
            else
            {
                technician = this.comboBoxTechnicianName.SelectedItem;
            }
            // With no technician there is nothing to show, so the click does nothing.
            if (technician != null)
            {
                formEmployeeTechnician form = new formEmployeeTechnician(technician, true);
                ObjectDisplayer.ShowDetailDisplay(form, technician);
            }
        }
        #endregion

        #region Override Members

        /// <summary>
        /// Reports to the base class that this control can be resized; tabInfo is anchored on all
        /// four sides, so the description tabs grow with it.
        /// </summary>
        public override Boolean IsSizable
        {
            get { return true; }
        }

        /// <summary>
        /// Validation and selection events are wired here. The only handler the designer code wires
        /// is the detail button click on cboTechnicianName.
        /// </summary>
        protected override void DoCreateEventHandlers()
        {
            this.txtHandleTime.Validating += new System.ComponentModel.CancelEventHandler(this.txtHandleTime_Validating);
            this.txtWorkStartTime.Validating += new System.ComponentModel.CancelEventHandler(this.txtWorkStartTime_Validating);
            this.txtWorkEndTime.Validating += new System.ComponentModel.CancelEventHandler(this.txtWorkEndTime_Validating);
            this.txtArriveTime.Validating += new System.ComponentModel.CancelEventHandler(this.txtArriveTime_Validating);
            this.txtDepartureTime.Validating += new System.ComponentModel.CancelEventHandler(this.txtDepartureTime_Validating);

            this.cboTechnicianLocality.SelectedValueChanged += new System.EventHandler(this.TechnicianLocality_SelectedValueChanged_EventHandler);
            this.cboTechnicianName.SelectedValueChanged += new System.EventHandler(this.TechnicianName_SelectedValueChanged_EventHandler);
        }

        protected override void UseResources()
        {
            // Replaces the designer's fixed label texts with resource strings followed by a colon.
            this.lblWorkStartTime.Text = LanmeRel.HelpDesk.Resources.Texts.WorkStartTime + ":";
            this.lblArriveTime.Text = LanmeRel.HelpDesk.Resources.Texts.LocalityArriveTime + ":";
            this.lblWorkEndTime.Text = LanmeRel.HelpDesk.Resources.Texts.WorkEndTime + ":";
            this.lblDepartureTime.Text = LanmeRel.HelpDesk.Resources.Texts.LocalityDepartureTime + ":";
            this.tpgInfo.Text = LanmeRel.Core.Resources.CoreTexts.Description;
            this.tpgInternalInfo.Text = LanmeRel.HelpDesk.Resources.Texts.InternalDescription;

            this.lblHandleTime.Text = LanmeRel.HelpDesk.Resources.Texts.HandleTime + ":";
            this.lblTechnician.Text = LanmeRel.HelpDesk.Resources.Texts.Technician + ":";
        }

        public override void FillControlFromObject()
        {
            // The locality is selected before the name list is refilled and the technician is
            // picked. Reversing these steps would try to select the technician in a list that has
            // not yet been filtered to that locality.
            if (this.PersistentObject.Technician != null)
            {
                this.comboBoxTechnicianLocality.SelectedItem = this.PersistentObject.Technician.Locality;
                if (!this.DisplayOnly)
                {
                    this.Fill_TechnicianNameValues();
                }
                this.comboBoxTechnicianName.SelectedItem = this.PersistentObject.Technician;
            }

            // The five times are copied straight from the record into their boxes, replacing the
            // current-time defaults set by the constructor.
            this.txtHandleTime.Value = this.PersistentObject.HandleTime;
            this.txtWorkStartTime.Value = this.PersistentObject.WorkStartTime;
            this.txtArriveTime.Value = this.PersistentObject.ArriveTime;
            this.txtWorkEndTime.Value = this.PersistentObject.WorkEndTime;
            this.txtDepartureTime.Value = this.PersistentObject.DepartureTime;

            this.txtDescription.Text = this.PersistentObject.Info;
            this.txtInternalDescription.Text = this.PersistentObject.InternalInfo;
        }

        /// <summary>
        /// Promítnutí informací z uživatelských controlů do registru.
        /// </summary>
        protected override void FillObjectFromControl()
        {
            // Takes whatever the name helper currently has selected.
            this.PersistentObject.Technician = this.comboBoxTechnicianName.SelectedItem;
            // HandleTime is cast to a non-nullable DateTime, so this line needs the handle time
            // box to hold a value. The other four times are assigned as they are.
            this.PersistentObject.HandleTime = (DateTime)this.txtHandleTime.Value;
            this.PersistentObject.WorkStartTime = this.txtWorkStartTime.Value;
            this.PersistentObject.ArriveTime = this.txtArriveTime.Value;
            this.PersistentObject.WorkEndTime = this.txtWorkEndTime.Value;
            this.PersistentObject.DepartureTime = this.txtDepartureTime.Value;

            this.PersistentObject.Info = this.txtDescription.Text;
            this.PersistentObject.InternalInfo = this.txtInternalDescription.Text;
        }
        #endregion

        #region Private Members

        /// <summary>
        /// Nastavení hodnot v boxu jménem.
        /// </summary>
        private void Fill_TechnicianNameValues()
        {

            // The name list is never rebuilt in display-only mode.
            if (this.DisplayOnly)
            {
                return;
            }

            // With no locality selected, the list is filled from GetNewBusinessObjects, which the
            // trailing comment marks as emptying it.
            if (this.comboBoxTechnicianLocality.IsEmpty())
            {
                this.comboBoxTechnicianName.FillData(((ApplicationObject)this.PersistentObject.Application).Employees.GetNewBusinessObjects()); // vynulování
                return;
            }

            // Otherwise the list gets the employees of the selected locality. The second argument
            // is true only while the record is in the NewRow state.
            this.comboBoxTechnicianName.FillData(((ApplicationObject)this.PersistentObject.Application).Employees.GetByLocality(this.comboBoxTechnicianLocality.SelectedItem, this.PersistentObject.State == RowState.NewRow));
        }

        /// <summary>
        /// Validace textBoxů pro každý control zvlášť.
        /// </summary>
        /// <param name="item">Control, který má self zvalidovat.</param>
        protected override void ValidateControl(Control item)
        {
            // A null item re-checks all four groups. Each pair's status is shown on the first box
            // of the pair. For example, leaving txtWorkEndTime re-runs GetWorkTimeStatus and sets
            // the error icon on txtWorkStartTime, not on the end box. The handle time is checked
            // against the work start time.
            if (item == null || item == this.txtHandleTime || item == this.txtWorkStartTime)
            {
                this.errProvider.SetError(this.txtHandleTime, this.PersistentObject.GetHandleTimeStatus(this.txtHandleTime.Value, this.txtWorkStartTime.Value).Text);
            }
            if (item == null || item == this.txtWorkStartTime || item == this.txtWorkEndTime)
            {
                this.errProvider.SetError(this.txtWorkStartTime, this.PersistentObject.GetWorkTimeStatus(this.txtWorkStartTime.Value, this.txtWorkEndTime.Value).Text);
            }
            if (item == null || item == this.txtArriveTime || item == this.txtDepartureTime)
            {
                // The arrive/departure pair is checked independently of the work times; its status
                // appears on txtArriveTime.
                this.errProvider.SetError(this.txtArriveTime, this.PersistentObject.GetArriveTimeStatus(this.txtArriveTime.Value, this.txtDepartureTime.Value).Text);
            }
            if (item == null || item == this.cboTechnicianName)
            {
                // Reads the selection through the helper rather than the DetailComboBox, so the
                // check sees the same value that FillObjectFromControl stores.
                this.errProvider.SetError(this.cboTechnicianName, this.PersistentObject.GetTechnicianStatus(this.comboBoxTechnicianName.SelectedItem).Text);
            }
        }
        #endregion Private Members

        #region  Windows Form Designer generated code 

        /// <summary>
        /// Uklidi vsechny pouzite zdroje.
        /// </summary>
        /// <param name="disposing">True pokud by se have spravovane zdroje maj byt dispose; v opacnem pripade false.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only when managed resources are being released;
            // base disposal runs in both cases.
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblWorkStartTime = new System.Windows.Forms.Label();
            this.lblArriveTime = new System.Windows.Forms.Label();
            this.lblWorkEndTime = new System.Windows.Forms.Label();
            this.lblDepartureTime = new System.Windows.Forms.Label();
            this.cboTechnicianName = new DetailComboBox();
            this.cboTechnicianLocality = new System.Windows.Forms.ComboBox();
            this.lblTechnician = new System.Windows.Forms.Label();
            this.txtWorkStartTime = new DateTimeTextBox();
            this.txtArriveTime = new DateTimeTextBox();
            this.txtWorkEndTime = new DateTimeTextBox();
            this.txtDepartureTime = new DateTimeTextBox();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.tabInfo = new System.Windows.Forms.TabControl();
            this.tpgInfo = new System.Windows.Forms.TabPage();
            this.tpgInternalInfo = new System.Windows.Forms.TabPage();
            this.txtInternalDescription = new System.Windows.Forms.TextBox();
            this.lblHandleTime = new System.Windows.Forms.Label();
            this.txtHandleTime = new DateTimeTextBox();
            this.tabInfo.SuspendLayout();
            this.tpgInfo.SuspendLayout();
            this.tpgInternalInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblWorkStartTime
            // 
            this.lblWorkStartTime.AutoSize = true;
            this.lblWorkStartTime.Location = new System.Drawing.Point(6, 65);
            this.lblWorkStartTime.Name = "lblWorkStartTime";
            this.lblWorkStartTime.Size = new System.Drawing.Size(102, 13);
            this.lblWorkStartTime.TabIndex = 5;
            this.lblWorkStartTime.Text = "Čas zahájení práce:";
            // 
            // lblArriveTime
            // 
            this.lblArriveTime.AutoSize = true;
            this.lblArriveTime.Location = new System.Drawing.Point(249, 65);
            this.lblArriveTime.Name = "lblArriveTime";
            this.lblArriveTime.Size = new System.Drawing.Size(121, 13);
            this.lblArriveTime.TabIndex = 7;
            this.lblArriveTime.Text = "Čas příjezdu na lokalitu:";
            // 
            // lblWorkEndTime
            // 
            this.lblWorkEndTime.AutoSize = true;
            this.lblWorkEndTime.Location = new System.Drawing.Point(6, 89);
            this.lblWorkEndTime.Name = "lblWorkEndTime";
            this.lblWorkEndTime.Size = new System.Drawing.Size(107, 13);
            this.lblWorkEndTime.TabIndex = 9;
            this.lblWorkEndTime.Text = "Čas ukončení práce:";
            // 
            // lblDepartureTime
            // 
            this.lblDepartureTime.AutoSize = true;
            this.lblDepartureTime.Location = new System.Drawing.Point(249, 91);
            this.lblDepartureTime.Name = "lblDepartureTime";
            this.lblDepartureTime.Size = new System.Drawing.Size(111, 13);
            this.lblDepartureTime.TabIndex = 11;
            this.lblDepartureTime.Text = "Čas odjezdu z lokality:";
            // 
            // cboTechnicianName
            // 
            this.cboTechnicianName.Location = new System.Drawing.Point(183, 8);
            this.cboTechnicianName.Name = "cboTechnicianName";
            this.cboTechnicianName.Size = new System.Drawing.Size(314, 23);
            this.cboTechnicianName.TabIndex = 2;
            this.cboTechnicianName.ViewDetailButtonClick += new System.EventHandler(this.ViewDetailButton_Click_EventHandler);
            // 
            // cboTechnicianLocality
            // 
            this.cboTechnicianLocality.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTechnicianLocality.FormattingEnabled = true;
            this.cboTechnicianLocality.Location = new System.Drawing.Point(128, 9);
            this.cboTechnicianLocality.Name = "cboTechnicianLocality";
            this.cboTechnicianLocality.Size = new System.Drawing.Size(49, 21);
            this.cboTechnicianLocality.TabIndex = 1;
            // 
            // lblTechnician
            // 
            this.lblTechnician.AutoSize = true;
            this.lblTechnician.Location = new System.Drawing.Point(6, 13);
            this.lblTechnician.Name = "lblTechnician";
            this.lblTechnician.Size = new System.Drawing.Size(49, 13);
            this.lblTechnician.TabIndex = 0;
            this.lblTechnician.Text = "Technik:";
            // 
            // txtWorkStartTime
            // 
            this.txtWorkStartTime.Format = LanmeRel.Core.DateTimeFormat.DayMonthYearHourMinuteFormat;
            this.txtWorkStartTime.Location = new System.Drawing.Point(128, 62);
            this.txtWorkStartTime.MaxLength = 16;
            this.txtWorkStartTime.Name = "txtWorkStartTime";
            this.txtWorkStartTime.ReadOnly = false;
            this.txtWorkStartTime.Size = new System.Drawing.Size(116, 23);
            this.txtWorkStartTime.TabIndex = 6;
            this.txtWorkStartTime.Value = null;
            // 
            // txtArriveTime
            // 
            this.txtArriveTime.Format = LanmeRel.Core.DateTimeFormat.DayMonthYearHourMinuteFormat;
            this.txtArriveTime.Location = new System.Drawing.Point(381, 62);
            this.txtArriveTime.MaxLength = 16;
            this.txtArriveTime.Name = "txtArriveTime";
            this.txtArriveTime.ReadOnly = false;
            this.txtArriveTime.Size = new System.Drawing.Size(116, 23);
            this.txtArriveTime.TabIndex = 8;
            this.txtArriveTime.Value = null;
            // 
            // txtWorkEndTime
            // 
            this.txtWorkEndTime.Format = LanmeRel.Core.DateTimeFormat.DayMonthYearHourMinuteFormat;
            this.txtWorkEndTime.Location = new System.Drawing.Point(128, 88);
            this.txtWorkEndTime.MaxLength = 16;
            this.txtWorkEndTime.Name = "txtWorkEndTime";
            this.txtWorkEndTime.ReadOnly = false;
            this.txtWorkEndTime.Size = new System.Drawing.Size(116, 23);
            this.txtWorkEndTime.TabIndex = 10;
            this.txtWorkEndTime.Value = null;
            // 
            // txtDepartureTime
            // 
            this.txtDepartureTime.Format = LanmeRel.Core.DateTimeFormat.DayMonthYearHourMinuteFormat;
            this.txtDepartureTime.Location = new System.Drawing.Point(381, 88);
            this.txtDepartureTime.MaxLength = 16;
            this.txtDepartureTime.Name = "txtDepartureTime";
            this.txtDepartureTime.ReadOnly = false;
            this.txtDepartureTime.Size = new System.Drawing.Size(116, 23);
            this.txtDepartureTime.TabIndex = 12;
            this.txtDepartureTime.Value = null;
            // 
            // txtDescription
            // 
            this.txtDescription.AcceptsReturn = true;
            this.txtDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtDescription.Location = new System.Drawing.Point(3, 3);
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDescription.Size = new System.Drawing.Size(478, 150);
            this.txtDescription.TabIndex = 0;
            // 
            // tabInfo
            // 
            this.tabInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabInfo.Controls.Add(this.tpgInfo);
            this.tabInfo.Controls.Add(this.tpgInternalInfo);
            this.tabInfo.Location = new System.Drawing.Point(9, 114);
            this.tabInfo.Name = "tabInfo";
            this.tabInfo.SelectedIndex = 0;
            this.tabInfo.Size = new System.Drawing.Size(492, 182);
            this.tabInfo.TabIndex = 13;
            // 
            // tpgInfo
            // 
            this.tpgInfo.BackColor = System.Drawing.SystemColors.Control;
            this.tpgInfo.Controls.Add(this.txtDescription);
            this.tpgInfo.Location = new System.Drawing.Point(4, 22);
            this.tpgInfo.Name = "tpgInfo";
            this.tpgInfo.Padding = new System.Windows.Forms.Padding(3);
            this.tpgInfo.Size = new System.Drawing.Size(484, 156);
            this.tpgInfo.TabIndex = 0;
            this.tpgInfo.Text = "Popis";
            // 
            // tpgInternalInfo
            // 
            this.tpgInternalInfo.BackColor = System.Drawing.SystemColors.Control;
            this.tpgInternalInfo.Controls.Add(this.txtInternalDescription);
            this.tpgInternalInfo.Location = new System.Drawing.Point(4, 22);
            this.tpgInternalInfo.Name = "tpgInternalInfo";
            this.tpgInternalInfo.Padding = new System.Windows.Forms.Padding(3);
            this.tpgInternalInfo.Size = new System.Drawing.Size(484, 156);
            this.tpgInternalInfo.TabIndex = 1;
            this.tpgInternalInfo.Text = "Interní popis";
            // 
            // txtInternalDescription
            // 
            this.txtInternalDescription.AcceptsReturn = true;
            this.txtInternalDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtInternalDescription.Location = new System.Drawing.Point(3, 3);
            this.txtInternalDescription.Multiline = true;
            this.txtInternalDescription.Name = "txtInternalDescription";
            this.txtInternalDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtInternalDescription.Size = new System.Drawing.Size(478, 150);
            this.txtInternalDescription.TabIndex = 0;
            // 
            // lblHandleTime
            // 
            this.lblHandleTime.AutoSize = true;
            this.lblHandleTime.Location = new System.Drawing.Point(6, 39);
            this.lblHandleTime.Name = "lblHandleTime";
            this.lblHandleTime.Size = new System.Drawing.Size(121, 13);
            this.lblHandleTime.TabIndex = 3;
            this.lblHandleTime.Text = "Čas předání technikovi:";
            // 
            // txtHandleTime
            // 
            this.txtHandleTime.Format = LanmeRel.Core.DateTimeFormat.DayMonthYearHourMinuteFormat;
            this.txtHandleTime.Location = new System.Drawing.Point(128, 36);
            this.txtHandleTime.MaxLength = 16;
            this.txtHandleTime.Name = "txtHandleTime";
            this.txtHandleTime.ReadOnly = false;
            this.txtHandleTime.Size = new System.Drawing.Size(116, 23);
            this.txtHandleTime.TabIndex = 4;
            this.txtHandleTime.TabStop = false;
            this.txtHandleTime.Value = null;
            // 
            // RequestEscalationControl
            // 
            this.Controls.Add(this.txtHandleTime);
            this.Controls.Add(this.lblHandleTime);
            this.Controls.Add(this.tabInfo);
            this.Controls.Add(this.txtDepartureTime);
            this.Controls.Add(this.txtWorkEndTime);
            this.Controls.Add(this.txtArriveTime);
            this.Controls.Add(this.txtWorkStartTime);
            this.Controls.Add(this.lblTechnician);
            this.Controls.Add(this.cboTechnicianName);
            this.Controls.Add(this.cboTechnicianLocality);
            this.Controls.Add(this.lblDepartureTime);
            this.Controls.Add(this.lblWorkEndTime);
            this.Controls.Add(this.lblArriveTime);
            this.Controls.Add(this.lblWorkStartTime);
            this.Name = "RequestEscalationControl";
            this.Size = new System.Drawing.Size(514, 302);
            this.tabInfo.ResumeLayout(false);
            this.tpgInfo.ResumeLayout(false);
            this.tpgInfo.PerformLayout();
            this.tpgInternalInfo.ResumeLayout(false);
            this.tpgInternalInfo.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblWorkStartTime;
        private System.Windows.Forms.Label lblArriveTime;
        private System.Windows.Forms.Label lblWorkEndTime;
        private System.Windows.Forms.Label lblDepartureTime;
        /// <summary>
        /// Composite combo whose ViewDetailButtonClick, wired in InitializeComponent, opens the
        /// technician detail through ViewDetailButton_Click_EventHandler.
        /// </summary>
        private DetailComboBox cboTechnicianName;
        /// <summary>
        /// The locality list uses DropDownList style, so only listed localities can be chosen,
        /// never typed text.
        /// </summary>
        private System.Windows.Forms.ComboBox cboTechnicianLocality;
        private System.Windows.Forms.Label lblTechnician;
        private DateTimeTextBox txtWorkStartTime;
        private DateTimeTextBox txtArriveTime;
        private DateTimeTextBox txtWorkEndTime;
        private DateTimeTextBox txtDepartureTime;
        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.TabControl tabInfo;
        private System.Windows.Forms.TabPage tpgInfo;
        private System.Windows.Forms.TabPage tpgInternalInfo;
        private System.Windows.Forms.TextBox txtInternalDescription;
        private System.Windows.Forms.Label lblHandleTime;
        /// <summary>
        /// The designer sets TabStop to false, so tabbing skips this box even though it is not
        /// read-only.
        /// </summary>
        private DateTimeTextBox txtHandleTime;


        #endregion
    }
}
