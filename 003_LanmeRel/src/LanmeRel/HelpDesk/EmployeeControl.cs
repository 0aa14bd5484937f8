/*
 * Provides a tabbed editor for one employee record, with a general page of fields, a qualification
 * grid and an attachment grid. The constructor builds the controls, caps field lengths, wraps the
 * combo boxes in helpers, fills the locality lists when editing is allowed, and docks both grids
 * into their tab pages. FillControlFromObject copies the employee into the controls and binds each
 * grid to a clone of the matching collection; FillObjectFromControl writes the fields back and
 * appends the clones to the real collections. Validation events route through ValidateControl,
 * which shows messages from the employee's own Validate methods in the error provider.
 */
using LanmeRel.HelpDesk.Resources;
using LanmeRel.Core.Resources;
using LanmeRel.Core;
using LanmeRel.HelpDesk.Data;
using LanmeRel.Core.UI;
using Employee = LanmeRel.HelpDesk.Business.Employee;
using Locality = LanmeRel.HelpDesk.Business.Locality;
using AttachmentCollection = LanmeRel.HelpDesk.Business.Attachments;
using AttachmentGrid = LanmeRel.HelpDesk.Forms.AttachmentsDialog;
using EmployeeTechnologyCollection = LanmeRel.HelpDesk.Business.QualificationDataCollection;
using LookUpControl = LanmeRel.Core.UI.ComboBoxWithDetail;
using DataRowState = LanmeRel.Core.Data.RowState;
using DialogUtility = LanmeRel.Core.UI.MessageDialog;

namespace LanmeRel.HelpDesk.Forms
{
	using Application = LanmeRel.HelpDesk.Business.HelpDeskApplication;
	/// <summary>
	/// Editor control bound to an Employee; the base class supplies PersistentObject, DisplayOnly,
	/// errProvider and hlpProvider used throughout.
	/// </summary>
	public class EmployeeControl : FormControl<Employee>
	{
		#region Components

		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.TextBox txtName;
		private System.Windows.Forms.Label lblDepartment;
		private System.Windows.Forms.Label lblAddress;
		private System.Windows.Forms.Label lblTown;
		private System.Windows.Forms.Label lblPhone;
		private System.Windows.Forms.Label lblCar;
		private System.Windows.Forms.TextBox txtDepartment;
		private System.Windows.Forms.TextBox txtAddress;
		private System.Windows.Forms.TextBox txtTown;
		private System.Windows.Forms.TextBox txtPhone;
		private System.Windows.Forms.TextBox txtCar;
		private System.Windows.Forms.TabControl tabEmployee;
		private System.Windows.Forms.TabPage tpgGeneral;
		private System.Windows.Forms.Label lblZipCode;
		private IntegerTextBox txtZipCode;
		private System.Windows.Forms.TabPage tpgAttachments;
		private System.Windows.Forms.ComboBox cboLocality;
		private System.Windows.Forms.Label lblLocality;
		private IntegerTextBox txtPersonalNumber;
		private System.Windows.Forms.Label lblPersonalNumber;
		private System.Windows.Forms.TabPage tpgQualification;
		private System.Windows.Forms.CheckBox chkIsCurrent;
		private LookUpControl cboChief;
		private System.Windows.Forms.ComboBox cboChiefLocality;
		private System.Windows.Forms.Label lblChief;
		private System.Windows.Forms.TextBox txtEmail;
		private System.Windows.Forms.Label lblEmail;

		//Combo boxes
		private ComboBoxHelper<Locality> comboBoxLocality;
		/// <summary>
		/// Picking a locality here limits which employees FillChief loads into the chief list.
		/// </summary>
		private ComboBoxHelper<Locality> comboBoxChiefLocality;
		private ComboBoxHelper<Employee> comboBoxChief;

		//Attachment grid
		private AttachmentCollection attachmentsClone;
		/// <summary>
		/// Grid edits go to attachmentsClone, not the employee's own collection, until
		/// FillObjectFromControl appends the clone back.
		/// </summary>
		private AttachmentGrid attachmentGrid;

		//Employee technology grid
		private EmployeeTechnologyCollection employeeTechnologiesClone;
		private EmployeeTechnologyGrid employeeTechnologyGrid;
		#endregion

		#region Constructors

		/// <summary>
		/// Create new instance
		/// </summary>
		/// <param name="employee">Employee</param>
		/// <param name="displayOnly">Display only</param>
		public EmployeeControl(Employee employee, bool displayOnly) :
			base(employee, new System.Guid("00bb7c02-6e8a-4e42-a495-09bc2c2710ec"), displayOnly)
		{
			// Must run first, because every statement below reads the designer-created controls.
			InitializeComponent();

			hlpProvider.SetHelpKeyword(this, "ApplicationDescription/Employees.htm");

			// Set maximum caracters
			txtName.MaxLength=32;
			txtEmail.MaxLength=50;
			txtPersonalNumber.MaxLength=9;
			txtAddress.MaxLength=64;
			txtTown.MaxLength=32;
			txtZipCode.MaxLength=5;
			txtDepartment.MaxLength=32;
			txtPhone.MaxLength=16;
			txtCar.MaxLength =16;

			// The helpers must exist before FillCombos and FillChief, which fill data through
			// them.
			this.comboBoxLocality = new ComboBoxHelper<Locality>(cboLocality, displayOnly);
			this.comboBoxChiefLocality = new ComboBoxHelper<Locality>(cboChiefLocality, displayOnly);
			this.comboBoxChief = new ComboBoxHelper<Employee>(cboChief.ComboBox, displayOnly);

			// In display-only mode no lists are loaded, and FillChief also returns early, so
			// OnChiefClick reads the chief from the object instead of the combo.
			if(!displayOnly) 
			{
				FillCombos();
			}
			// Create employee technology grid
			this.employeeTechnologyGrid =
				new EmployeeTechnologyGrid(this.DisplayOnly, new EmployeeTechnologyCollection(this.PersistentObject), new System.Guid("abca8687-24d6-4566-86fd-55b325c60cc8"));
			// The grid starts with a fresh collection; FillControlFromObject later swaps in a
			// clone of the employee's real one.
			this.employeeTechnologyGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tpgQualification.Controls.Add(this.employeeTechnologyGrid);

			// Create attachment grid
			this.attachmentGrid = new AttachmentGrid(displayOnly, new AttachmentCollection(this.PersistentObject), new System.Guid("b7acd4de-a88d-4171-9e36-b9b34c50f529"));
			this.attachmentGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tpgAttachments.Controls.Add(this.attachmentGrid);
		}

		#endregion

		#region Dispose

		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
			    if(components != null)
			    {
			        components.Dispose();
			    }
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
			this.lblName = new System.Windows.Forms.Label();
			this.txtName = new System.Windows.Forms.TextBox();
			this.lblDepartment = new System.Windows.Forms.Label();
			this.lblAddress = new System.Windows.Forms.Label();
			this.lblTown = new System.Windows.Forms.Label();
			this.lblPhone = new System.Windows.Forms.Label();
			this.lblCar = new System.Windows.Forms.Label();
			this.txtDepartment = new System.Windows.Forms.TextBox();
			this.txtAddress = new System.Windows.Forms.TextBox();
			this.txtTown = new System.Windows.Forms.TextBox();
			this.txtPhone = new System.Windows.Forms.TextBox();
			this.txtCar = new System.Windows.Forms.TextBox();
			this.tabEmployee = new System.Windows.Forms.TabControl();
			this.tpgGeneral = new System.Windows.Forms.TabPage();
			this.txtEmail = new System.Windows.Forms.TextBox();
			this.lblEmail = new System.Windows.Forms.Label();
			this.cboChief = new ComboBoxWithDetail();
			this.cboChiefLocality = new System.Windows.Forms.ComboBox();
			this.lblChief = new System.Windows.Forms.Label();
			this.chkIsCurrent = new System.Windows.Forms.CheckBox();
			this.txtPersonalNumber = new IntegerTextBox();
			this.lblPersonalNumber = new System.Windows.Forms.Label();
			this.cboLocality = new System.Windows.Forms.ComboBox();
			this.lblLocality = new System.Windows.Forms.Label();
			this.lblZipCode = new System.Windows.Forms.Label();
			this.txtZipCode = new IntegerTextBox();
			this.tpgQualification = new System.Windows.Forms.TabPage();
			this.tpgAttachments = new System.Windows.Forms.TabPage();
			this.tabEmployee.SuspendLayout();
			this.tpgGeneral.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblName
			// 
			this.lblName.AutoSize = true;
			this.lblName.Location = new System.Drawing.Point(6, 12);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(41, 13);
			this.lblName.TabIndex = 0;
			this.lblName.Text = "Jméno:";
			// 
			// txtName
			// 
			this.txtName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txtName.Location = new System.Drawing.Point(78, 9);
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(292, 20);
			this.txtName.TabIndex = 1;
			// 
			// lblDepartment
			// 
			this.lblDepartment.AutoSize = true;
			this.lblDepartment.Location = new System.Drawing.Point(6, 171);
			this.lblDepartment.Name = "lblDepartment";
			this.lblDepartment.Size = new System.Drawing.Size(54, 13);
			this.lblDepartment.TabIndex = 15;
			this.lblDepartment.Text = "Oddělení:";
			// 
			// lblAddress
			// 
			this.lblAddress.AutoSize = true;
			this.lblAddress.Location = new System.Drawing.Point(6, 93);
			this.lblAddress.Name = "lblAddress";
			this.lblAddress.Size = new System.Drawing.Size(43, 13);
			this.lblAddress.TabIndex = 9;
			this.lblAddress.Text = "Adresa:";
			// 
			// lblTown
			// 
			this.lblTown.AutoSize = true;
			this.lblTown.Location = new System.Drawing.Point(6, 119);
			this.lblTown.Name = "lblTown";
			this.lblTown.Size = new System.Drawing.Size(39, 13);
			this.lblTown.TabIndex = 11;
			this.lblTown.Text = "Město:";
			// 
			// lblPhone
			// 
			this.lblPhone.AutoSize = true;
			this.lblPhone.Location = new System.Drawing.Point(6, 196);
			this.lblPhone.Name = "lblPhone";
			this.lblPhone.Size = new System.Drawing.Size(46, 13);
			this.lblPhone.TabIndex = 17;
			this.lblPhone.Text = "Telefon:";
			// 
			// lblCar
			// 
			this.lblCar.AutoSize = true;
			this.lblCar.Location = new System.Drawing.Point(181, 196);
			this.lblCar.Name = "lblCar";
			this.lblCar.Size = new System.Drawing.Size(32, 13);
			this.lblCar.TabIndex = 19;
			this.lblCar.Text = "Auto:";
			// 
			// txtDepartment
			// 
			this.txtDepartment.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txtDepartment.Location = new System.Drawing.Point(78, 168);
			this.txtDepartment.Name = "txtDepartment";
			this.txtDepartment.Size = new System.Drawing.Size(292, 20);
			this.txtDepartment.TabIndex = 16;
			// 
			// txtAddress
			// 
			this.txtAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txtAddress.Location = new System.Drawing.Point(78, 90);
			this.txtAddress.Name = "txtAddress";
			this.txtAddress.Size = new System.Drawing.Size(292, 20);
			this.txtAddress.TabIndex = 10;
			// 
			// txtTown
			// 
			this.txtTown.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txtTown.Location = new System.Drawing.Point(78, 116);
			this.txtTown.Name = "txtTown";
			this.txtTown.Size = new System.Drawing.Size(292, 20);
			this.txtTown.TabIndex = 12;
			// 
			// txtPhone
			// 
			this.txtPhone.Location = new System.Drawing.Point(78, 193);
			this.txtPhone.Name = "txtPhone";
			this.txtPhone.Size = new System.Drawing.Size(90, 20);
			this.txtPhone.TabIndex = 18;
			// 
			// txtCar
			// 
			this.txtCar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txtCar.Location = new System.Drawing.Point(236, 193);
			this.txtCar.Name = "txtCar";
			this.txtCar.Size = new System.Drawing.Size(134, 20);
			this.txtCar.TabIndex = 20;
			// 
			// tabEmployee
			// 
			this.tabEmployee.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tabEmployee.Controls.Add(this.tpgGeneral);
			this.tabEmployee.Controls.Add(this.tpgQualification);
			this.tabEmployee.Controls.Add(this.tpgAttachments);
			this.tabEmployee.Location = new System.Drawing.Point(6, 6);
			this.tabEmployee.Name = "tabEmployee";
			this.tabEmployee.SelectedIndex = 0;
			this.tabEmployee.Size = new System.Drawing.Size(393, 296);
			this.tabEmployee.TabIndex = 0;
			// 
			// tpgGeneral
			// 
			this.tpgGeneral.BackColor = System.Drawing.SystemColors.Control;
			this.tpgGeneral.Controls.Add(this.txtEmail);
			this.tpgGeneral.Controls.Add(this.lblEmail);
			this.tpgGeneral.Controls.Add(this.cboChief);
			this.tpgGeneral.Controls.Add(this.cboChiefLocality);
			this.tpgGeneral.Controls.Add(this.lblChief);
			this.tpgGeneral.Controls.Add(this.chkIsCurrent);
			this.tpgGeneral.Controls.Add(this.txtPersonalNumber);
			this.tpgGeneral.Controls.Add(this.lblPersonalNumber);
			this.tpgGeneral.Controls.Add(this.cboLocality);
			this.tpgGeneral.Controls.Add(this.lblLocality);
			this.tpgGeneral.Controls.Add(this.lblZipCode);
			this.tpgGeneral.Controls.Add(this.txtZipCode);
			this.tpgGeneral.Controls.Add(this.txtName);
			this.tpgGeneral.Controls.Add(this.txtCar);
			this.tpgGeneral.Controls.Add(this.lblName);
			this.tpgGeneral.Controls.Add(this.txtPhone);
			this.tpgGeneral.Controls.Add(this.lblDepartment);
			this.tpgGeneral.Controls.Add(this.txtTown);
			this.tpgGeneral.Controls.Add(this.lblAddress);
			this.tpgGeneral.Controls.Add(this.txtAddress);
			this.tpgGeneral.Controls.Add(this.lblTown);
			this.tpgGeneral.Controls.Add(this.txtDepartment);
			this.tpgGeneral.Controls.Add(this.lblPhone);
			this.tpgGeneral.Controls.Add(this.lblCar);
			this.tpgGeneral.Location = new System.Drawing.Point(4, 22);
			this.tpgGeneral.Name = "tpgGeneral";
			this.tpgGeneral.Padding = new System.Windows.Forms.Padding(3);
			this.tpgGeneral.Size = new System.Drawing.Size(385, 270);
			this.tpgGeneral.TabIndex = 0;
			this.tpgGeneral.Text = "Obecné";
			// 
			// txtEmail
			// 
			this.txtEmail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txtEmail.Location = new System.Drawing.Point(78, 219);
			this.txtEmail.Name = "txtEmail";
			this.txtEmail.Size = new System.Drawing.Size(292, 20);
			this.txtEmail.TabIndex = 22;
			// 
			// lblEmail
			// 
			this.lblEmail.AutoSize = true;
			this.lblEmail.Location = new System.Drawing.Point(6, 220);
			this.lblEmail.Name = "lblEmail";
			this.lblEmail.Size = new System.Drawing.Size(35, 13);
			this.lblEmail.TabIndex = 21;
			this.lblEmail.Text = "Email:";
			// 
			// cboChief
			// 
			this.cboChief.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.cboChief.Location = new System.Drawing.Point(137, 61);
			this.cboChief.Name = "cboChief";
			this.cboChief.Size = new System.Drawing.Size(233, 23);
			this.cboChief.TabIndex = 8;
			this.cboChief.ViewDetailButtonClick += new System.EventHandler(this.OnChiefClick);
			// 
			// cboChiefLocality
			// 
			this.cboChiefLocality.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboChiefLocality.FormattingEnabled = true;
			this.cboChiefLocality.Location = new System.Drawing.Point(78, 62);
			this.cboChiefLocality.Name = "cboChiefLocality";
			this.cboChiefLocality.Size = new System.Drawing.Size(53, 21);
			this.cboChiefLocality.TabIndex = 7;
			// 
			// lblChief
			// 
			this.lblChief.AutoSize = true;
			this.lblChief.Location = new System.Drawing.Point(6, 65);
			this.lblChief.Name = "lblChief";
			this.lblChief.Size = new System.Drawing.Size(60, 13);
			this.lblChief.TabIndex = 6;
			this.lblChief.Text = "Nadřízený:";
			// 
			// chkIsCurrent
			// 
			this.chkIsCurrent.AutoSize = true;
			this.chkIsCurrent.Location = new System.Drawing.Point(78, 247);
			this.chkIsCurrent.Name = "chkIsCurrent";
			this.chkIsCurrent.Size = new System.Drawing.Size(66, 17);
			this.chkIsCurrent.TabIndex = 23;
			this.chkIsCurrent.Text = "Aktuální";
			this.chkIsCurrent.UseVisualStyleBackColor = true;
			// 
			// txtPersonalNumber
			// 
			this.txtPersonalNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txtPersonalNumber.Location = new System.Drawing.Point(236, 35);
			this.txtPersonalNumber.Name = "txtPersonalNumber";
			this.txtPersonalNumber.Size = new System.Drawing.Size(134, 20);
			this.txtPersonalNumber.TabIndex = 5;
			// 
			// lblPersonalNumber
			// 
			this.lblPersonalNumber.AutoSize = true;
			this.lblPersonalNumber.Location = new System.Drawing.Point(148, 38);
			this.lblPersonalNumber.Name = "lblPersonalNumber";
			this.lblPersonalNumber.Size = new System.Drawing.Size(71, 13);
			this.lblPersonalNumber.TabIndex = 4;
			this.lblPersonalNumber.Text = "Osobní číslo:";
			// 
			// cboLocality
			// 
			this.cboLocality.FormattingEnabled = true;
			this.cboLocality.Location = new System.Drawing.Point(78, 35);
			this.cboLocality.Name = "cboLocality";
			this.cboLocality.Size = new System.Drawing.Size(53, 21);
			this.cboLocality.TabIndex = 3;
			// 
			// lblLocality
			// 
			this.lblLocality.AutoSize = true;
			this.lblLocality.Location = new System.Drawing.Point(6, 37);
			this.lblLocality.Name = "lblLocality";
			this.lblLocality.Size = new System.Drawing.Size(47, 13);
			this.lblLocality.TabIndex = 2;
			this.lblLocality.Text = "Lokalita:";
			// 
			// lblZipCode
			// 
			this.lblZipCode.AutoSize = true;
			this.lblZipCode.Location = new System.Drawing.Point(6, 145);
			this.lblZipCode.Name = "lblZipCode";
			this.lblZipCode.Size = new System.Drawing.Size(31, 13);
			this.lblZipCode.TabIndex = 13;
			this.lblZipCode.Text = "PSČ:";
			// 
			// txtZipCode
			// 
			this.txtZipCode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txtZipCode.Format = LanmeRel.Core.NumberStringFormat.NoFormat;
			this.txtZipCode.Location = new System.Drawing.Point(78, 142);
			this.txtZipCode.Name = "txtZipCode";
			this.txtZipCode.Size = new System.Drawing.Size(292, 20);
			this.txtZipCode.TabIndex = 14;
			// 
			// tpgQualification
			// 
			this.tpgQualification.BackColor = System.Drawing.SystemColors.Control;
			this.tpgQualification.Location = new System.Drawing.Point(4, 22);
			this.tpgQualification.Name = "tpgQualification";
			this.tpgQualification.Padding = new System.Windows.Forms.Padding(3);
			this.tpgQualification.Size = new System.Drawing.Size(385, 270);
			this.tpgQualification.TabIndex = 1;
			this.tpgQualification.Text = "Kvalifikace";
			// 
			// tpgAttachments
			// 
			this.tpgAttachments.BackColor = System.Drawing.SystemColors.Control;
			this.tpgAttachments.Location = new System.Drawing.Point(4, 22);
			this.tpgAttachments.Name = "tpgAttachments";
			this.tpgAttachments.Padding = new System.Windows.Forms.Padding(3);
			this.tpgAttachments.Size = new System.Drawing.Size(385, 270);
			this.tpgAttachments.TabIndex = 3;
			this.tpgAttachments.Text = "Přílohy";
			// 
			// EmployeeControl
			// 
			this.Controls.Add(this.tabEmployee);
			this.Name = "EmployeeControl";
			this.Size = new System.Drawing.Size(402, 308);
			this.tabEmployee.ResumeLayout(false);
			this.tpgGeneral.ResumeLayout(false);
			this.tpgGeneral.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		#region Event Handlers
		/// <summary>
		/// The validating handlers never set e.Cancel, so focus can always leave the field; they
		/// only update the error icon.
		/// </summary>
		private void OnNameValidating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			ValidateControl(this.txtName);
		}

		private void OnEmailValidating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			ValidateControl(this.txtEmail);
		}

		private void OnPersonalNumberValidating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			ValidateControl(this.txtPersonalNumber);
		}

		private void OnLocalityChanged(object sender, System.EventArgs e)
		{
			ValidateControl(this.cboLocality);
		}

		/// <summary>
		/// Changing the chief locality reloads the chief list for that locality, so a previously
		/// chosen chief may drop out of it.
		/// </summary>
		private void OnChiefLocalityChanged(object sender, System.EventArgs e)
		{
			this.FillChief();
		}

		/// <summary>
		/// Opens the chief in a nested read-only EmployeeControl; nothing happens when no chief is
		/// set or selected.
		/// </summary>
		private void OnChiefClick(object sender, System.EventArgs e)
		{
			Employee chief = null;
			if(this.DisplayOnly)
			{
				chief = this.PersistentObject.Chief;
			}
			else
			{
				chief = this.comboBoxChief.SelectedItem;
			}
			if(chief != null)
			{
				EmployeeControl employeeControl = new EmployeeControl(chief, true);
				DialogUtility.ShowDetailDisplay(employeeControl, chief);
			}
		}
		#endregion

		#region Protected Methodss

		public override bool IsSizable { get{ return true; } }

		/// <summary>
		/// Only the detail button of cboChief is wired in InitializeComponent; the validation and
		/// change handlers are attached here.
		/// </summary>
		protected override void DoCreateEventHandlers()
		{
			this.txtPersonalNumber.Validating += new System.ComponentModel.CancelEventHandler(this.OnPersonalNumberValidating);
			this.txtName.Validating += new System.ComponentModel.CancelEventHandler(this.OnNameValidating);
			this.txtEmail.Validating += new System.ComponentModel.CancelEventHandler(this.OnEmailValidating);
			this.cboLocality.SelectedValueChanged +=new System.EventHandler(this.OnLocalityChanged);
			this.cboChiefLocality.SelectedValueChanged += new System.EventHandler(this.OnChiefLocalityChanged);
		}

		/// <summary>
		/// Replaces the designer's fixed label texts with resource strings; every label except
		/// lblChief gets a trailing colon.
		/// </summary>
		protected override void UseResources()
		{
			lblName.Text = CoreTexts.Name1 + ":";
			lblEmail.Text = Texts.Email + ":";
			lblDepartment.Text = Texts.Department + ":";
			lblAddress.Text = Texts.Address + ":";
			lblTown.Text = Texts.Town + ":";
			lblPhone.Text = Texts.Phone + ":";
			lblCar.Text = Texts.Car + ":";
			tpgGeneral.Text = CoreTexts.General;
			chkIsCurrent.Text = Texts.IsCurrent ;
			lblPersonalNumber.Text = Texts.PersonalNumber + ":";
			tpgAttachments.Text = Texts.Attachments;
			lblZipCode.Text = Texts.Zipcode + ":";
			lblLocality.Text = Texts.Locality + ":";    
			tpgQualification.Text = Texts.Qualification;
			lblChief.Text = Texts.Chief;
		}

		/// <summary>
		/// The chief is restored in order: first select the chief's locality, then FillChief loads
		/// that locality's employees, and only then can the chief itself be selected. For example,
		/// a chief from locality A is only findable after the list holds A's employees. With no
		/// chief, both chief combos are left as they were.
		/// </summary>
		public override void FillControlFromObject()
		{
			this.txtName.Text = this.PersistentObject.Name;

			this.comboBoxLocality.SelectedItem = this.PersistentObject.Locality;

			this.txtPersonalNumber.Value = this.PersistentObject.PersonalNumber;

			if(this.PersistentObject.Chief != null)
			{
				this.comboBoxChiefLocality.SelectedItem = this.PersistentObject.Chief.Locality;
				this.FillChief();
				this.comboBoxChief.SelectedItem = this.PersistentObject.Chief;
			}

			this.txtDepartment.Text = this.PersistentObject.Department;
			this.txtAddress.Text = this.PersistentObject.Address;
			this.txtTown.Text = this.PersistentObject.Town;
			this.txtZipCode.Value = this.PersistentObject.ZipCode;
			this.txtPhone.Text = this.PersistentObject.Phone;       
			this.txtCar.Text = this.PersistentObject.Car;
			this.txtEmail.Text = this.PersistentObject.Email;
			this.chkIsCurrent.Checked = this.PersistentObject.IsCurrent;

			// Clone and bind collection with grid
			this.employeeTechnologiesClone = (EmployeeTechnologyCollection)this.PersistentObject.EmployeeTechnologies.Clone();
			this.employeeTechnologyGrid.BusinessObjects = this.employeeTechnologiesClone;
			this.employeeTechnologyGrid.CreateRows();

			// Clone and bind collection with grid
			this.attachmentsClone = (AttachmentCollection)this.PersistentObject.Attachments.Clone();
			this.attachmentGrid.BusinessObjects = this.attachmentsClone;
			this.attachmentGrid.CreateRows();
		}

		/// <summary>
		/// Copies every field back to the employee. PersonalNumber reads Value.Value, so the
		/// personal number box must hold a number at this point, otherwise the nullable access
		/// throws; ZipCode keeps its nullable value.
		/// </summary>
		protected override void FillObjectFromControl()
		{
			this.PersistentObject.Name = this.txtName.Text;
			this.PersistentObject.Locality = this.comboBoxLocality.SelectedItem;
			this.PersistentObject.PersonalNumber = this.txtPersonalNumber.Value.Value;
			// Assigns whatever the chief combo holds, including no selection, which replaces any
			// previous chief.
			this.PersistentObject.Chief = this.comboBoxChief.SelectedItem;
			this.PersistentObject.Department = this.txtDepartment.Text;
			this.PersistentObject.Address = this.txtAddress.Text;
			this.PersistentObject.Town = this.txtTown.Text;
			this.PersistentObject.ZipCode = this.txtZipCode.Value;
			this.PersistentObject.Phone = this.txtPhone.Text;
			this.PersistentObject.Car = this.txtCar.Text;
			this.PersistentObject.Email = this.txtEmail.Text;
			this.PersistentObject.IsCurrent = this.chkIsCurrent.Checked;
			
			// Set cloned collection to object after eventual changes
			this.PersistentObject.EmployeeTechnologies.Append(this.employeeTechnologiesClone);
			this.PersistentObject.Attachments.Append(this.attachmentsClone);
		}
		#endregion

		#region Private Methods
		/// <summary>
		/// Both locality combos are fed from the same application-wide Localities list.
		/// </summary>
		private void FillCombos()
		{
			this.comboBoxLocality.FillData(((Application)this.PersistentObject.Application).Localities);
			this.comboBoxChiefLocality.FillData(((Application)this.PersistentObject.Application).Localities);
		}

		private void FillChief()
		{
			// In display-only mode the chief combos stay empty, matching the constructor that
			// skips FillCombos.
			if(this.DisplayOnly)
			{
				return;
			}
			// With no chief locality chosen the list is emptied (GetNewBusinessObjects gives an
			// empty copy of the collection); otherwise it holds the employees of the chosen
			// locality, with the flag passed for a record that is still new.
			if(comboBoxChiefLocality.IsEmpty())
			{
				comboBoxChief.FillData(((Application)this.PersistentObject.Application).Employees.GetNewBusinessObjects());
			}
			else
			{
				comboBoxChief.FillData(((Application)this.PersistentObject.Application).Employees.GetByLocality(this.comboBoxChiefLocality.SelectedItem, this.PersistentObject.State == DataRowState.NewRow));
			}
		}
		#endregion

		#region Overriden methods

		/// <summary>
		/// A null item checks all four validated fields at once; any other item checks only its own
		/// field. Each check passes the current control value to the employee's matching Validate
		/// method and puts the result's Text in the error provider next to that control.
		/// </summary>
		protected override void ValidateControl(System.Windows.Forms.Control item)
		{
			if(item == null || item == this.txtName)
			{
				this.errProvider.SetError(this.txtName, this.PersistentObject.ValidateName(this.txtName.Text).Text);
			}
			if(item == null || item == this.txtPersonalNumber)
			{
				this.errProvider.SetError(this.txtPersonalNumber, this.PersistentObject.ValidatePersonalNumber(this.txtPersonalNumber.Value).Text);
			}
			if(item == null || item == this.cboLocality)
			{
				this.errProvider.SetError(this.cboLocality, this.PersistentObject.ValidateLocality(this.comboBoxLocality.SelectedItem).Text);
			}
			if(item == null || item == this.txtEmail)
			{
				this.errProvider.SetError(this.txtEmail, this.PersistentObject.ValidateEmail(this.txtEmail.Text).Text);
			}
		}

		/// <summary>
		/// Hands the call to both grids so each stores its own user settings.
		/// </summary>
		public override void SaveUserSetting()
		{
			this.employeeTechnologyGrid.SaveUserSetting();
			this.attachmentGrid.SaveUserSetting();
		}

		#endregion
	}
}
