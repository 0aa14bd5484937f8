/*
 * An editing panel for one service-level record: a name box, a type drop-down and a grid of seven
 * weekday rows, each with three limit columns and two time columns. The constructor builds the
 * controls, sets the help page, caps the name length and wraps the type combo in a helper, which
 * it fills with the application's service-level types only when editing is allowed.
 * FillControlFromObject copies the record into the grid through its per-day getters, and
 * FillObjectFromControl writes each cell back through the matching setters. Name and type are
 * re-checked as the user edits them, and the resulting rule messages are shown through the error
 * provider.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MaskedTextBoxTime = LanmeRel.Windows.Forms.Int16TextBox;
using MaskedLabelHourMinutes = LanmeRel.Windows.Forms.TimeTextBox;
using ServiceLevel = LanmeRel.HelpDesk.Business.ServiceLevel;
using ServiceLevelType = LanmeRel.HelpDesk.Business.ServiceLevelTypeItem;
using HelpdeskApplication = LanmeRel.HelpDesk.Business.HelpDeskApplication;
using LanmeRel.Core.UI;

namespace LanmeRel.HelpDesk.Forms.CodeLists
{
	public class ServiceLevelControl : FormControl<ServiceLevel>
	{
		/// <summary>
		/// Designer container; Dispose releases it only when it is non-null.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.TextBox txtName;
		private System.Windows.Forms.Label lblTyp;
		private System.Windows.Forms.ComboBox cboLevelType;
		private System.Windows.Forms.Label lblMonday;
		/// <summary>
		/// Grid fields follow the pattern txtLimitCD and txtTimeCD, where C is the column number
		/// and D is the weekday from 1 (Monday) to 7 (Sunday), as the fill methods map them; for
		/// example, txtLimit25 holds Limit 2 for Friday.
		/// </summary>
		private MaskedTextBoxTime txtLimit11;
		private MaskedLabelHourMinutes txtTime11;
		private MaskedTextBoxTime txtLimit21;
		private MaskedLabelHourMinutes txtTime21;
		private MaskedTextBoxTime txtLimit31;
		private System.Windows.Forms.Label lblTuesday;
		private MaskedTextBoxTime txtLimit12;
		private MaskedLabelHourMinutes txtTime12;
		private MaskedTextBoxTime txtLimit22;
		private MaskedTextBoxTime txtLimit32;
		private MaskedLabelHourMinutes txtTime22;
		private System.Windows.Forms.Label lblWednesday;
		private MaskedTextBoxTime txtLimit13;
		private MaskedLabelHourMinutes txtTime13;
		private MaskedTextBoxTime txtLimit23;
		private MaskedTextBoxTime txtLimit33;
		private MaskedLabelHourMinutes txtTime23;
		private System.Windows.Forms.Label lblThursday;
		private MaskedTextBoxTime txtLimit14;
		private MaskedLabelHourMinutes txtTime14;
		private MaskedTextBoxTime txtLimit24;
		private MaskedTextBoxTime txtLimit34;
		private MaskedLabelHourMinutes txtTime24;
		private System.Windows.Forms.Label lblFriday;
		private MaskedTextBoxTime txtLimit15;
		private MaskedLabelHourMinutes txtTime15;
		private MaskedTextBoxTime txtLimit25;
		private MaskedTextBoxTime txtLimit35;
		private MaskedLabelHourMinutes txtTime25;
		private System.Windows.Forms.Label lblSaturday;
		private MaskedTextBoxTime txtLimit16;
		private MaskedLabelHourMinutes txtTime16;
		private MaskedTextBoxTime txtLimit26;
		private MaskedTextBoxTime txtLimit36;
		private MaskedLabelHourMinutes txtTime26;
		private System.Windows.Forms.Label lblSunday;
		private MaskedTextBoxTime txtLimit17;
		private MaskedLabelHourMinutes txtTime17;
		private MaskedTextBoxTime txtLimit27;
		private MaskedTextBoxTime txtLimit37;
		private MaskedLabelHourMinutes txtTime27;
		private System.Windows.Forms.Label lblLimit1;
		private System.Windows.Forms.Label lblTime1;
		private System.Windows.Forms.Label lblLimit2;
		private System.Windows.Forms.Label lblTime2;
		private System.Windows.Forms.Label lblLimit3;
		/// <summary>
		/// Typed wrapper over cboLevelType. Filling, saving and validating the type all read or set
		/// its SelectedItem rather than the raw combo.
		/// </summary>
		private ComboBoxHelper<ServiceLevelType> comboBoxLevelType;

		/// <summary>
		/// The base receives the record, a fixed Guid and the display-only flag.
		/// InitializeComponent must run first, because every following line touches a control it
		/// creates.
		/// </summary>
		public ServiceLevelControl(ServiceLevel serviceLevel, bool displayOnly) : base(serviceLevel, new Guid("5be49d47-0ce9-4e6a-87c1-ac542385ca15"), displayOnly)
		{
			InitializeComponent();

			hlpProvider.SetHelpKeyword(this, @"ApplicationDescription/Codelist/ServiceLevels.htm");

			// Limits name input to 32 characters at the keyboard; longer names can only come from
			// the record itself.
			txtName.MaxLength = 32;

			// The helper is created in both modes, because FillControlFromObject and
			// FillObjectFromControl use it unconditionally.
			this.comboBoxLevelType = new ComboBoxHelper<ServiceLevelType>(cboLevelType, displayOnly);
			// In display-only mode the list of types is not loaded, so the combo can only show
			// what FillControlFromObject assigns.
			if(!DisplayOnly)
				this.comboBoxLevelType.FillData(((HelpdeskApplication)base.PersistentObject.Application).ServiceLevelTypeObjects);
		}

		/// <summary>
		/// Verwendete Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Managed components are released only on an explicit Dispose; the base cleanup runs
			// in both cases.
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Vom Komponenten-Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblName = new System.Windows.Forms.Label();
			this.txtName = new System.Windows.Forms.TextBox();
			this.lblTyp = new System.Windows.Forms.Label();
			this.cboLevelType = new System.Windows.Forms.ComboBox();
			this.lblMonday = new System.Windows.Forms.Label();
			this.txtLimit11 = new MaskedTextBoxTime();
			this.txtTime11 = new MaskedLabelHourMinutes();
			this.txtLimit21 = new MaskedTextBoxTime();
			this.txtTime21 = new MaskedLabelHourMinutes();
			this.txtLimit31 = new MaskedTextBoxTime();
			this.lblTuesday = new System.Windows.Forms.Label();
			this.txtLimit12 = new MaskedTextBoxTime();
			this.txtTime12 = new MaskedLabelHourMinutes();
			this.txtLimit22 = new MaskedTextBoxTime();
			this.txtLimit32 = new MaskedTextBoxTime();
			this.txtTime22 = new MaskedLabelHourMinutes();
			this.lblWednesday = new System.Windows.Forms.Label();
			this.txtLimit13 = new MaskedTextBoxTime();
			this.txtTime13 = new MaskedLabelHourMinutes();
			this.txtLimit23 = new MaskedTextBoxTime();
			this.txtLimit33 = new MaskedTextBoxTime();
			this.txtTime23 = new MaskedLabelHourMinutes();
			this.lblThursday = new System.Windows.Forms.Label();
			this.txtLimit14 = new MaskedTextBoxTime();
			this.txtTime14 = new MaskedLabelHourMinutes();
			this.txtLimit24 = new MaskedTextBoxTime();
			this.txtLimit34 = new MaskedTextBoxTime();
			this.txtTime24 = new MaskedLabelHourMinutes();
			this.lblFriday = new System.Windows.Forms.Label();
			this.txtLimit15 = new MaskedTextBoxTime();
			this.txtTime15 = new MaskedLabelHourMinutes();
			this.txtLimit25 = new MaskedTextBoxTime();
			this.txtLimit35 = new MaskedTextBoxTime();
			this.txtTime25 = new MaskedLabelHourMinutes();
			this.lblSaturday = new System.Windows.Forms.Label();
			this.txtLimit16 = new MaskedTextBoxTime();
			this.txtTime16 = new MaskedLabelHourMinutes();
			this.txtLimit26 = new MaskedTextBoxTime();
			this.txtLimit36 = new MaskedTextBoxTime();
			this.txtTime26 = new MaskedLabelHourMinutes();
			this.lblSunday = new System.Windows.Forms.Label();
			this.txtLimit17 = new MaskedTextBoxTime();
			this.txtTime17 = new MaskedLabelHourMinutes();
			this.txtLimit27 = new MaskedTextBoxTime();
			this.txtLimit37 = new MaskedTextBoxTime();
			this.txtTime27 = new MaskedLabelHourMinutes();
			this.lblLimit1 = new System.Windows.Forms.Label();
			this.lblTime1 = new System.Windows.Forms.Label();
			this.lblLimit2 = new System.Windows.Forms.Label();
			this.lblTime2 = new System.Windows.Forms.Label();
			this.lblLimit3 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lblName
			// 
			this.lblName.AutoSize = true;
			this.lblName.Location = new System.Drawing.Point(6, 12);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(41, 13);
			this.lblName.TabIndex = 0;
			this.lblName.Text = "Název:";
			// 
			// txtName
			// 
			this.txtName.Location = new System.Drawing.Point(65, 9);
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(158, 20);
			this.txtName.TabIndex = 1;
			// 
			// lblTyp
			// 
			this.lblTyp.AutoSize = true;
			this.lblTyp.Location = new System.Drawing.Point(243, 12);
			this.lblTyp.Name = "lblTyp";
			this.lblTyp.Size = new System.Drawing.Size(28, 13);
			this.lblTyp.TabIndex = 2;
			this.lblTyp.Text = "Typ:";
			// 
			// cboLevelType
			// 
			this.cboLevelType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboLevelType.FormattingEnabled = true;
			this.cboLevelType.Location = new System.Drawing.Point(283, 9);
			this.cboLevelType.Name = "cboLevelType";
			this.cboLevelType.Size = new System.Drawing.Size(175, 21);
			this.cboLevelType.TabIndex = 3;
			// 
			// lblMonday
			// 
			this.lblMonday.AutoSize = true;
			this.lblMonday.Location = new System.Drawing.Point(6, 68);
			this.lblMonday.Name = "lblMonday";
			this.lblMonday.Size = new System.Drawing.Size(47, 13);
			this.lblMonday.TabIndex = 9;
			this.lblMonday.Text = "Pondělí:";
			// 
			// txtLimit11
			// 
			this.txtLimit11.Location = new System.Drawing.Point(78, 65);
			this.txtLimit11.MaxLength = 2;
			this.txtLimit11.Name = "txtLimit11";
			this.txtLimit11.Size = new System.Drawing.Size(50, 20);
			this.txtLimit11.TabIndex = 10;
			// 
			// txtTime11
			// 
			this.txtTime11.Location = new System.Drawing.Point(148, 65);
			this.txtTime11.MaxLength = 32767;
			this.txtTime11.Name = "txtTime11";
			this.txtTime11.Size = new System.Drawing.Size(75, 20);
			this.txtTime11.TabIndex = 11;
			// 
			// txtLimit21
			// 
			this.txtLimit21.Location = new System.Drawing.Point(243, 65);
			this.txtLimit21.MaxLength = 2;
			this.txtLimit21.Name = "txtLimit21";
			this.txtLimit21.Size = new System.Drawing.Size(50, 20);
			this.txtLimit21.TabIndex = 12;
			// 
			// txtTime21
			// 
			this.txtTime21.Location = new System.Drawing.Point(313, 65);
			this.txtTime21.MaxLength = 32767;
			this.txtTime21.Name = "txtTime21";
			this.txtTime21.Size = new System.Drawing.Size(75, 20);
			this.txtTime21.TabIndex = 13;
			// 
			// txtLimit31
			// 
			this.txtLimit31.Location = new System.Drawing.Point(408, 65);
			this.txtLimit31.MaxLength = 2;
			this.txtLimit31.Name = "txtLimit31";
			this.txtLimit31.Size = new System.Drawing.Size(50, 20);
			this.txtLimit31.TabIndex = 14;
			// 
			// lblTuesday
			// 
			this.lblTuesday.AutoSize = true;
			this.lblTuesday.Location = new System.Drawing.Point(6, 88);
			this.lblTuesday.Name = "lblTuesday";
			this.lblTuesday.Size = new System.Drawing.Size(35, 13);
			this.lblTuesday.TabIndex = 15;
			this.lblTuesday.Text = "Úterý:";
			// 
			// txtLimit12
			// 
			this.txtLimit12.Location = new System.Drawing.Point(78, 85);
			this.txtLimit12.MaxLength = 2;
			this.txtLimit12.Name = "txtLimit12";
			this.txtLimit12.Size = new System.Drawing.Size(50, 20);
			this.txtLimit12.TabIndex = 16;
			// 
			// txtTime12
			// 
			this.txtTime12.Location = new System.Drawing.Point(148, 85);
			this.txtTime12.MaxLength = 32767;
			this.txtTime12.Name = "txtTime12";
			this.txtTime12.Size = new System.Drawing.Size(75, 20);
			this.txtTime12.TabIndex = 17;
			// 
			// txtLimit22
			// 
			this.txtLimit22.Location = new System.Drawing.Point(243, 85);
			this.txtLimit22.MaxLength = 2;
			this.txtLimit22.Name = "txtLimit22";
			this.txtLimit22.Size = new System.Drawing.Size(50, 20);
			this.txtLimit22.TabIndex = 18;
			// 
			// txtLimit32
			// 
			this.txtLimit32.Location = new System.Drawing.Point(408, 85);
			this.txtLimit32.MaxLength = 2;
			this.txtLimit32.Name = "txtLimit32";
			this.txtLimit32.Size = new System.Drawing.Size(50, 20);
			this.txtLimit32.TabIndex = 20;
			// 
			// txtTime22
			// 
			this.txtTime22.Location = new System.Drawing.Point(313, 85);
			this.txtTime22.MaxLength = 32767;
			this.txtTime22.Name = "txtTime22";
			this.txtTime22.Size = new System.Drawing.Size(75, 20);
			this.txtTime22.TabIndex = 19;
			// 
			// lblWednesday
			// 
			this.lblWednesday.AutoSize = true;
			this.lblWednesday.Location = new System.Drawing.Point(6, 108);
			this.lblWednesday.Name = "lblWednesday";
			this.lblWednesday.Size = new System.Drawing.Size(42, 13);
			this.lblWednesday.TabIndex = 21;
			this.lblWednesday.Text = "Středa:";
			// 
			// txtLimit13
			// 
			this.txtLimit13.Location = new System.Drawing.Point(78, 105);
			this.txtLimit13.MaxLength = 2;
			this.txtLimit13.Name = "txtLimit13";
			this.txtLimit13.Size = new System.Drawing.Size(50, 20);
			this.txtLimit13.TabIndex = 22;
			// 
			// txtTime13
			// 
			this.txtTime13.Location = new System.Drawing.Point(148, 105);
			this.txtTime13.MaxLength = 32767;
			this.txtTime13.Name = "txtTime13";
			this.txtTime13.Size = new System.Drawing.Size(75, 20);
			this.txtTime13.TabIndex = 23;
			// 
			// txtLimit23
			// 
			this.txtLimit23.Location = new System.Drawing.Point(243, 105);
			this.txtLimit23.MaxLength = 2;
			this.txtLimit23.Name = "txtLimit23";
			this.txtLimit23.Size = new System.Drawing.Size(50, 20);
			this.txtLimit23.TabIndex = 24;
			// 
			// txtLimit33
			// 
			this.txtLimit33.Location = new System.Drawing.Point(408, 105);
			this.txtLimit33.MaxLength = 2;
			this.txtLimit33.Name = "txtLimit33";
			this.txtLimit33.Size = new System.Drawing.Size(50, 20);
			this.txtLimit33.TabIndex = 26;
			// 
			// txtTime23
			// 
			this.txtTime23.Location = new System.Drawing.Point(313, 105);
			this.txtTime23.MaxLength = 32767;
			this.txtTime23.Name = "txtTime23";
			this.txtTime23.Size = new System.Drawing.Size(75, 20);
			this.txtTime23.TabIndex = 25;
			// 
			// lblThursday
			// 
			this.lblThursday.AutoSize = true;
			this.lblThursday.Location = new System.Drawing.Point(6, 128);
			this.lblThursday.Name = "lblThursday";
			this.lblThursday.Size = new System.Drawing.Size(44, 13);
			this.lblThursday.TabIndex = 27;
			this.lblThursday.Text = "Čtvrtek:";
			// 
			// txtLimit14
			// 
			this.txtLimit14.Location = new System.Drawing.Point(78, 125);
			this.txtLimit14.MaxLength = 2;
			this.txtLimit14.Name = "txtLimit14";
			this.txtLimit14.Size = new System.Drawing.Size(50, 20);
			this.txtLimit14.TabIndex = 28;
			// 
			// txtTime14
			// 
			this.txtTime14.Location = new System.Drawing.Point(148, 125);
			this.txtTime14.MaxLength = 32767;
			this.txtTime14.Name = "txtTime14";
			this.txtTime14.Size = new System.Drawing.Size(75, 20);
			this.txtTime14.TabIndex = 29;
			// 
			// txtLimit24
			// 
			this.txtLimit24.Location = new System.Drawing.Point(243, 125);
			this.txtLimit24.MaxLength = 2;
			this.txtLimit24.Name = "txtLimit24";
			this.txtLimit24.Size = new System.Drawing.Size(50, 20);
			this.txtLimit24.TabIndex = 30;
			// 
			// txtLimit34
			// 
			this.txtLimit34.Location = new System.Drawing.Point(408, 125);
			this.txtLimit34.MaxLength = 2;
			this.txtLimit34.Name = "txtLimit34";
			this.txtLimit34.Size = new System.Drawing.Size(50, 20);
			this.txtLimit34.TabIndex = 32;
			// 
			// txtTime24
			// 
			this.txtTime24.Location = new System.Drawing.Point(313, 125);
			this.txtTime24.MaxLength = 32767;
			this.txtTime24.Name = "txtTime24";
			this.txtTime24.Size = new System.Drawing.Size(75, 20);
			this.txtTime24.TabIndex = 31;
			// 
			// lblFriday
			// 
			this.lblFriday.AutoSize = true;
			this.lblFriday.Location = new System.Drawing.Point(6, 148);
			this.lblFriday.Name = "lblFriday";
			this.lblFriday.Size = new System.Drawing.Size(38, 13);
			this.lblFriday.TabIndex = 33;
			this.lblFriday.Text = "Pátek:";
			// 
			// txtLimit15
			// 
			this.txtLimit15.Location = new System.Drawing.Point(78, 145);
			this.txtLimit15.MaxLength = 2;
			this.txtLimit15.Name = "txtLimit15";
			this.txtLimit15.Size = new System.Drawing.Size(50, 20);
			this.txtLimit15.TabIndex = 34;
			// 
			// txtTime15
			// 
			this.txtTime15.Location = new System.Drawing.Point(148, 145);
			this.txtTime15.MaxLength = 32767;
			this.txtTime15.Name = "txtTime15";
			this.txtTime15.Size = new System.Drawing.Size(75, 20);
			this.txtTime15.TabIndex = 35;
			// 
			// txtLimit25
			// 
			this.txtLimit25.Location = new System.Drawing.Point(243, 145);
			this.txtLimit25.MaxLength = 2;
			this.txtLimit25.Name = "txtLimit25";
			this.txtLimit25.Size = new System.Drawing.Size(50, 20);
			this.txtLimit25.TabIndex = 36;
			// 
			// txtLimit35
			// 
			this.txtLimit35.Location = new System.Drawing.Point(408, 145);
			this.txtLimit35.MaxLength = 2;
			this.txtLimit35.Name = "txtLimit35";
			this.txtLimit35.Size = new System.Drawing.Size(50, 20);
			this.txtLimit35.TabIndex = 38;
			// 
			// txtTime25
			// 
			this.txtTime25.Location = new System.Drawing.Point(313, 145);
			this.txtTime25.MaxLength = 32767;
			this.txtTime25.Name = "txtTime25";
			this.txtTime25.Size = new System.Drawing.Size(75, 20);
			this.txtTime25.TabIndex = 37;
			// 
			// lblSaturday
			// 
			this.lblSaturday.AutoSize = true;
			this.lblSaturday.Location = new System.Drawing.Point(6, 168);
			this.lblSaturday.Name = "lblSaturday";
			this.lblSaturday.Size = new System.Drawing.Size(44, 13);
			this.lblSaturday.TabIndex = 39;
			this.lblSaturday.Text = "Sobota:";
			// 
			// txtLimit16
			// 
			this.txtLimit16.Location = new System.Drawing.Point(78, 165);
			this.txtLimit16.MaxLength = 2;
			this.txtLimit16.Name = "txtLimit16";
			this.txtLimit16.Size = new System.Drawing.Size(50, 20);
			this.txtLimit16.TabIndex = 40;
			// 
			// txtTime16
			// 
			this.txtTime16.Location = new System.Drawing.Point(148, 165);
			this.txtTime16.MaxLength = 32767;
			this.txtTime16.Name = "txtTime16";
			this.txtTime16.Size = new System.Drawing.Size(75, 20);
			this.txtTime16.TabIndex = 41;
			// 
			// txtLimit26
			// 
			this.txtLimit26.Location = new System.Drawing.Point(243, 165);
			this.txtLimit26.MaxLength = 2;
			this.txtLimit26.Name = "txtLimit26";
			this.txtLimit26.Size = new System.Drawing.Size(50, 20);
			this.txtLimit26.TabIndex = 42;
			// 
			// txtLimit36
			// 
			this.txtLimit36.Location = new System.Drawing.Point(408, 165);
			this.txtLimit36.MaxLength = 2;
			this.txtLimit36.Name = "txtLimit36";
			this.txtLimit36.Size = new System.Drawing.Size(50, 20);
			this.txtLimit36.TabIndex = 44;
			// 
			// txtTime26
			// 
			this.txtTime26.Location = new System.Drawing.Point(313, 165);
			this.txtTime26.MaxLength = 32767;
			this.txtTime26.Name = "txtTime26";
			this.txtTime26.Size = new System.Drawing.Size(75, 20);
			this.txtTime26.TabIndex = 43;
			// 
			// lblSunday
			// 
			this.lblSunday.AutoSize = true;
			this.lblSunday.Location = new System.Drawing.Point(6, 188);
			this.lblSunday.Name = "lblSunday";
			this.lblSunday.Size = new System.Drawing.Size(44, 13);
			this.lblSunday.TabIndex = 45;
			this.lblSunday.Text = "Neděle:";
			// 
			// txtLimit17
			// 
			this.txtLimit17.Location = new System.Drawing.Point(78, 185);
			this.txtLimit17.MaxLength = 2;
			this.txtLimit17.Name = "txtLimit17";
			this.txtLimit17.Size = new System.Drawing.Size(50, 20);
			this.txtLimit17.TabIndex = 46;
			// 
			// txtTime17
			// 
			this.txtTime17.Location = new System.Drawing.Point(148, 185);
			this.txtTime17.MaxLength = 32767;
			this.txtTime17.Name = "txtTime17";
			this.txtTime17.Size = new System.Drawing.Size(75, 20);
			this.txtTime17.TabIndex = 47;
			// 
			// txtLimit27
			// 
			this.txtLimit27.Location = new System.Drawing.Point(243, 185);
			this.txtLimit27.MaxLength = 2;
			this.txtLimit27.Name = "txtLimit27";
			this.txtLimit27.Size = new System.Drawing.Size(50, 20);
			this.txtLimit27.TabIndex = 48;
			// 
			// txtLimit37
			// 
			this.txtLimit37.Location = new System.Drawing.Point(408, 185);
			this.txtLimit37.MaxLength = 2;
			this.txtLimit37.Name = "txtLimit37";
			this.txtLimit37.Size = new System.Drawing.Size(50, 20);
			this.txtLimit37.TabIndex = 50;
			// 
			// txtTime27
			// 
			this.txtTime27.Location = new System.Drawing.Point(313, 185);
			this.txtTime27.MaxLength = 32767;
			this.txtTime27.Name = "txtTime27";
			this.txtTime27.Size = new System.Drawing.Size(75, 20);
			this.txtTime27.TabIndex = 49;
			// 
			// lblLimit1
			// 
			this.lblLimit1.AutoSize = true;
			this.lblLimit1.Location = new System.Drawing.Point(78, 49);
			this.lblLimit1.Name = "lblLimit1";
			this.lblLimit1.Size = new System.Drawing.Size(37, 13);
			this.lblLimit1.TabIndex = 4;
			this.lblLimit1.Text = "Limit 1";
			// 
			// lblTime1
			// 
			this.lblTime1.AutoSize = true;
			this.lblTime1.Location = new System.Drawing.Point(148, 49);
			this.lblTime1.Name = "lblTime1";
			this.lblTime1.Size = new System.Drawing.Size(34, 13);
			this.lblTime1.TabIndex = 5;
			this.lblTime1.Text = "Čas 1";
			// 
			// lblLimit2
			// 
			this.lblLimit2.AutoSize = true;
			this.lblLimit2.Location = new System.Drawing.Point(243, 49);
			this.lblLimit2.Name = "lblLimit2";
			this.lblLimit2.Size = new System.Drawing.Size(37, 13);
			this.lblLimit2.TabIndex = 6;
			this.lblLimit2.Text = "Limit 2";
			// 
			// lblTime2
			// 
			this.lblTime2.AutoSize = true;
			this.lblTime2.Location = new System.Drawing.Point(313, 49);
			this.lblTime2.Name = "lblTime2";
			this.lblTime2.Size = new System.Drawing.Size(34, 13);
			this.lblTime2.TabIndex = 7;
			this.lblTime2.Text = "Čas 2";
			// 
			// lblLimit3
			// 
			this.lblLimit3.AutoSize = true;
			this.lblLimit3.Location = new System.Drawing.Point(408, 49);
			this.lblLimit3.Name = "lblLimit3";
			this.lblLimit3.Size = new System.Drawing.Size(37, 13);
			this.lblLimit3.TabIndex = 8;
			this.lblLimit3.Text = "Limit 3";
			// 
			// ServiceLevelControl
			// 
			this.Controls.Add(this.lblTime2);
			this.Controls.Add(this.lblTime1);
			this.Controls.Add(this.lblLimit3);
			this.Controls.Add(this.lblLimit2);
			this.Controls.Add(this.lblLimit1);
			this.Controls.Add(this.txtTime27);
			this.Controls.Add(this.txtTime26);
			this.Controls.Add(this.txtTime25);
			this.Controls.Add(this.txtTime24);
			this.Controls.Add(this.txtTime23);
			this.Controls.Add(this.txtTime22);
			this.Controls.Add(this.txtTime21);
			this.Controls.Add(this.txtLimit37);
			this.Controls.Add(this.txtLimit36);
			this.Controls.Add(this.txtLimit35);
			this.Controls.Add(this.txtLimit34);
			this.Controls.Add(this.txtLimit33);
			this.Controls.Add(this.txtLimit32);
			this.Controls.Add(this.txtLimit31);
			this.Controls.Add(this.txtLimit27);
			this.Controls.Add(this.txtLimit26);
			this.Controls.Add(this.txtLimit25);
			this.Controls.Add(this.txtLimit24);
			this.Controls.Add(this.txtLimit23);
			this.Controls.Add(this.txtLimit22);
			this.Controls.Add(this.txtLimit21);
			this.Controls.Add(this.txtTime17);
			this.Controls.Add(this.txtTime16);
			this.Controls.Add(this.txtTime15);
			this.Controls.Add(this.txtLimit17);
			this.Controls.Add(this.txtTime14);
			this.Controls.Add(this.txtLimit16);
			this.Controls.Add(this.txtTime13);
			this.Controls.Add(this.txtLimit15);
			this.Controls.Add(this.lblSunday);
			this.Controls.Add(this.txtTime12);
			this.Controls.Add(this.lblSaturday);
			this.Controls.Add(this.txtLimit14);
			this.Controls.Add(this.lblFriday);
			this.Controls.Add(this.txtTime11);
			this.Controls.Add(this.lblThursday);
			this.Controls.Add(this.txtLimit13);
			this.Controls.Add(this.lblWednesday);
			this.Controls.Add(this.txtLimit12);
			this.Controls.Add(this.lblTuesday);
			this.Controls.Add(this.txtLimit11);
			this.Controls.Add(this.lblMonday);
			this.Controls.Add(this.cboLevelType);
			this.Controls.Add(this.lblTyp);
			this.Controls.Add(this.txtName);
			this.Controls.Add(this.lblName);
			this.Name = "ServiceLevelControl";
			this.Size = new System.Drawing.Size(474, 214);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Re-runs only the name rule when focus leaves the box. e.Cancel is never set, so focus
		/// moves on even while an error is displayed.
		/// </summary>
		void txtName_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			this.ValidateControl(this.txtName);
		}

		/// <summary>
		/// Re-checks the type rule on every selection change, including selections set from code.
		/// </summary>
		void cboLevelType_SelectedValueChanged(object sender, System.EventArgs e)
		{
			this.ValidateControl(this.cboLevelType);
		}

		/// <summary>
		/// Only the name and type get live validation; the limit and time cells have no handlers
		/// here.
		/// </summary>
		protected override void DoCreateEventHandlers()
		{
			this.txtName.Validating += new CancelEventHandler(txtName_Validating);
			this.cboLevelType.SelectedValueChanged +=new EventHandler(cboLevelType_SelectedValueChanged);
		}
		/// <summary>
		/// Replaces the designer's fixed Czech captions with resource texts. Column headers append
		/// the digit directly to the resource text (Limit + "1"), so any spacing must come from the
		/// resource itself. Limit captions come from the help-desk resources and time captions from
		/// the core resources.
		/// </summary>
		protected override void UseResources()
		{
			this.lblName.Text = LanmeRel.Core.Resources.CoreTexts.Name + ":";
			this.lblTyp.Text = LanmeRel.Core.Resources.CoreTexts.Type + ":";
			this.lblMonday.Text = LanmeRel.Core.Resources.CoreTexts.Monday + ":";
			this.lblTuesday.Text = LanmeRel.Core.Resources.CoreTexts.Tuesday + ":";
			this.lblWednesday.Text = LanmeRel.Core.Resources.CoreTexts.Wednesday + ":";
			this.lblThursday.Text = LanmeRel.Core.Resources.CoreTexts.Thursday + ":";
			this.lblFriday.Text = LanmeRel.Core.Resources.CoreTexts.Friday + ":";
			this.lblSaturday.Text = LanmeRel.Core.Resources.CoreTexts.Saturday + ":";
			this.lblSunday.Text = LanmeRel.Core.Resources.CoreTexts.Sunday + ":";
			this.lblLimit1.Text = LanmeRel.HelpDesk.Resources.Texts.Limit + "1";
			this.lblTime1.Text = LanmeRel.Core.Resources.CoreTexts.Time + "1";
			this.lblLimit2.Text = LanmeRel.HelpDesk.Resources.Texts.Limit + "2";
			this.lblTime2.Text = LanmeRel.Core.Resources.CoreTexts.Time + "2";
			this.lblLimit3.Text = LanmeRel.HelpDesk.Resources.Texts.Limit + "3";
		}

		/// <summary>
		/// Pushes the record into the controls one column at a time. Limits go through the typed
		/// Value of the numeric boxes, while times are passed as text to the time boxes.
		/// </summary>
		public override void FillControlFromObject()
		{
			this.txtName.Text = base.PersistentObject.Name;

			this.comboBoxLevelType.SelectedItem = base.PersistentObject.LevelTypeObject;

			this.txtLimit11.Value = base.PersistentObject.GetLimit1(DayOfWeek.Monday);
			this.txtLimit12.Value = base.PersistentObject.GetLimit1(DayOfWeek.Tuesday);
			this.txtLimit13.Value = base.PersistentObject.GetLimit1(DayOfWeek.Wednesday);
			this.txtLimit14.Value = base.PersistentObject.GetLimit1(DayOfWeek.Thursday);
			this.txtLimit15.Value = base.PersistentObject.GetLimit1(DayOfWeek.Friday);
			this.txtLimit16.Value = base.PersistentObject.GetLimit1(DayOfWeek.Saturday);
			this.txtLimit17.Value = base.PersistentObject.GetLimit1(DayOfWeek.Sunday);
			
			// The Time 1 column shows GetTime1, while Time 2 uses GetTime2.
			this.txtTime11.Text = base.PersistentObject.GetTime1(DayOfWeek.Monday);
			this.txtTime12.Text = base.PersistentObject.GetTime1(DayOfWeek.Tuesday);
			this.txtTime13.Text = base.PersistentObject.GetTime1(DayOfWeek.Wednesday);
			this.txtTime14.Text = base.PersistentObject.GetTime1(DayOfWeek.Thursday);
			this.txtTime15.Text = base.PersistentObject.GetTime1(DayOfWeek.Friday);
			this.txtTime16.Text = base.PersistentObject.GetTime1(DayOfWeek.Saturday);
			this.txtTime17.Text = base.PersistentObject.GetTime1(DayOfWeek.Sunday);

			// Second limit column, rows Monday through Sunday.
			this.txtLimit21.Value = base.PersistentObject.GetLimit2(DayOfWeek.Monday);
			this.txtLimit22.Value = base.PersistentObject.GetLimit2(DayOfWeek.Tuesday);
			this.txtLimit23.Value = base.PersistentObject.GetLimit2(DayOfWeek.Wednesday);
			this.txtLimit24.Value = base.PersistentObject.GetLimit2(DayOfWeek.Thursday);
			this.txtLimit25.Value = base.PersistentObject.GetLimit2(DayOfWeek.Friday);
			this.txtLimit26.Value = base.PersistentObject.GetLimit2(DayOfWeek.Saturday);
			this.txtLimit27.Value = base.PersistentObject.GetLimit2(DayOfWeek.Sunday);

			this.txtTime21.Text = base.PersistentObject.GetTime2(DayOfWeek.Monday);
			this.txtTime22.Text = base.PersistentObject.GetTime2(DayOfWeek.Tuesday);
			this.txtTime23.Text = base.PersistentObject.GetTime2(DayOfWeek.Wednesday);
			this.txtTime24.Text = base.PersistentObject.GetTime2(DayOfWeek.Thursday);
			this.txtTime25.Text = base.PersistentObject.GetTime2(DayOfWeek.Friday);
			this.txtTime26.Text = base.PersistentObject.GetTime2(DayOfWeek.Saturday);
			this.txtTime27.Text = base.PersistentObject.GetTime2(DayOfWeek.Sunday);

			// The third limit column has no time column after it, so each day has five values:
			// Limit 1, Time 1, Limit 2, Time 2 and Limit 3.
			this.txtLimit31.Value = base.PersistentObject.GetLimit3(DayOfWeek.Monday);
			this.txtLimit32.Value = base.PersistentObject.GetLimit3(DayOfWeek.Tuesday);
			this.txtLimit33.Value = base.PersistentObject.GetLimit3(DayOfWeek.Wednesday);
			this.txtLimit34.Value = base.PersistentObject.GetLimit3(DayOfWeek.Thursday);
			this.txtLimit35.Value = base.PersistentObject.GetLimit3(DayOfWeek.Friday);
			this.txtLimit36.Value = base.PersistentObject.GetLimit3(DayOfWeek.Saturday);
			this.txtLimit37.Value = base.PersistentObject.GetLimit3(DayOfWeek.Sunday);
		}

		/// <summary>
		/// Mirrors FillControlFromObject cell for cell. The setters take the value first and the
		/// day second. Nothing here checks validation results, so every field is written as it
		/// currently stands.
		/// </summary>
		protected override void FillObjectFromControl()
		{
			base.PersistentObject.Name = this.txtName.Text;

			// Takes the typed selection from the helper, matching the rule check in
			// ValidateControl.
			base.PersistentObject.LevelTypeObject = this.comboBoxLevelType.SelectedItem;

			base.PersistentObject.SetLimit1(txtLimit11.Value, DayOfWeek.Monday);
			base.PersistentObject.SetLimit1(txtLimit12.Value, DayOfWeek.Tuesday);
			base.PersistentObject.SetLimit1(txtLimit13.Value, DayOfWeek.Wednesday);
			base.PersistentObject.SetLimit1(txtLimit14.Value, DayOfWeek.Thursday);
			base.PersistentObject.SetLimit1(txtLimit15.Value, DayOfWeek.Friday);
			base.PersistentObject.SetLimit1(txtLimit16.Value, DayOfWeek.Saturday);
			base.PersistentObject.SetLimit1(txtLimit17.Value, DayOfWeek.Sunday);

			// Time strings are handed over exactly as displayed; any parsing or conversion is left
			// to the record's SetTime methods.
			base.PersistentObject.SetTime1(txtTime11.Text, DayOfWeek.Monday);
			base.PersistentObject.SetTime1(txtTime12.Text, DayOfWeek.Tuesday);
			base.PersistentObject.SetTime1(txtTime13.Text, DayOfWeek.Wednesday);
			base.PersistentObject.SetTime1(txtTime14.Text, DayOfWeek.Thursday);
			base.PersistentObject.SetTime1(txtTime15.Text, DayOfWeek.Friday);
			base.PersistentObject.SetTime1(txtTime16.Text, DayOfWeek.Saturday);
			base.PersistentObject.SetTime1(txtTime17.Text, DayOfWeek.Sunday);

			base.PersistentObject.SetLimit2(txtLimit21.Value, DayOfWeek.Monday);
			base.PersistentObject.SetLimit2(txtLimit22.Value, DayOfWeek.Tuesday);
			base.PersistentObject.SetLimit2(txtLimit23.Value, DayOfWeek.Wednesday);
			base.PersistentObject.SetLimit2(txtLimit24.Value, DayOfWeek.Thursday);
			base.PersistentObject.SetLimit2(txtLimit25.Value, DayOfWeek.Friday);
			base.PersistentObject.SetLimit2(txtLimit26.Value, DayOfWeek.Saturday);
			base.PersistentObject.SetLimit2(txtLimit27.Value, DayOfWeek.Sunday);

			base.PersistentObject.SetTime2(txtTime21.Text, DayOfWeek.Monday);
			base.PersistentObject.SetTime2(txtTime22.Text, DayOfWeek.Tuesday);
			base.PersistentObject.SetTime2(txtTime23.Text, DayOfWeek.Wednesday);
			base.PersistentObject.SetTime2(txtTime24.Text, DayOfWeek.Thursday);
			base.PersistentObject.SetTime2(txtTime25.Text, DayOfWeek.Friday);
			base.PersistentObject.SetTime2(txtTime26.Text, DayOfWeek.Saturday);
			base.PersistentObject.SetTime2(txtTime27.Text, DayOfWeek.Sunday);

			// Third limit column; without these calls, edits to the rightmost column would be lost
			// on save.
			base.PersistentObject.SetLimit3(txtLimit31.Value, DayOfWeek.Monday);
			base.PersistentObject.SetLimit3(txtLimit32.Value, DayOfWeek.Tuesday);
			base.PersistentObject.SetLimit3(txtLimit33.Value, DayOfWeek.Wednesday);
			base.PersistentObject.SetLimit3(txtLimit34.Value, DayOfWeek.Thursday);
			base.PersistentObject.SetLimit3(txtLimit35.Value, DayOfWeek.Friday);
			base.PersistentObject.SetLimit3(txtLimit36.Value, DayOfWeek.Saturday);
			base.PersistentObject.SetLimit3(txtLimit37.Value, DayOfWeek.Sunday);
		}

		/// <summary>
		/// A null item checks both name and type; a specific control checks only that control. Each
		/// check builds a rule from the current input and puts the rule's Text on the control as
		/// its error.
		/// </summary>
		protected override void ValidateControl(Control item)
		{
			if (item == null || item == this.txtName)
				this.errProvider.SetError(this.txtName, this.PersistentObject.CreateRuleName(this.txtName.Text).Text);
			// The rule is built from the helper's typed SelectedItem, but the error icon is
			// attached to the underlying combo control.
			if (item == null || item == this.cboLevelType)
				this.errProvider.SetError(this.cboLevelType, this.PersistentObject.CreateRuleLevelTypeObject(this.comboBoxLevelType.SelectedItem).Text);
		}

 

	}
}
