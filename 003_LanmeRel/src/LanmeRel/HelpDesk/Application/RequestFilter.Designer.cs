using LanmeRel.Core;
using CustomMaskedTextBox = LanmeRel.Core.UI.IntegerTextBox;
using LanmeRel.Core.Resources;
using CustomDateTimePicker = LanmeRel.Core.UI.DateBox;
using LanmeRel.HelpDesk.Resources;
using FormatType = LanmeRel.Core.NumberStringFormat;

namespace LanmeRel.HelpDesk.Application
{
	partial class RequestFilter
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblOperator = new System.Windows.Forms.Label();
			this.cboOperatorName = new System.Windows.Forms.ComboBox();
			this.lblId = new System.Windows.Forms.Label();
			this.txtId = new CustomMaskedTextBox();
			this.txtProjectNumber = new CustomMaskedTextBox();
			this.lblProjectNumber = new System.Windows.Forms.Label();
			this.lblCustomer = new System.Windows.Forms.Label();
			this.lblRequestType = new System.Windows.Forms.Label();
			this.cboRequestType = new System.Windows.Forms.ComboBox();
			this.cboCustomerLocality = new System.Windows.Forms.ComboBox();
			this.cboCustomerName = new System.Windows.Forms.ComboBox();
			this.lblAgreement = new System.Windows.Forms.Label();
			this.cboAgreementPin = new System.Windows.Forms.ComboBox();
			this.cboAgreementName = new System.Windows.Forms.ComboBox();
			this.lblTechnology = new System.Windows.Forms.Label();
			this.cboTechnology = new System.Windows.Forms.ComboBox();
			this.cboEquipment = new System.Windows.Forms.ComboBox();
			this.cboFailure = new System.Windows.Forms.ComboBox();
			this.lblDescription = new System.Windows.Forms.Label();
			this.txtDescription = new System.Windows.Forms.TextBox();
			this.lblBusinessRelation = new System.Windows.Forms.Label();
			this.cboBusinessRelation = new System.Windows.Forms.ComboBox();
			this.txtLevelEstimatedTimeFrom = new CustomDateTimePicker();
			this.lblLevelEstimatedTime = new System.Windows.Forms.Label();
			this.lblRequestTime = new System.Windows.Forms.Label();
			this.txtRequestTimeFrom = new CustomDateTimePicker();
			this.cboCustomerIc = new System.Windows.Forms.ComboBox();
			this.lblTechnician = new System.Windows.Forms.Label();
			this.cboTechnicianName = new System.Windows.Forms.ComboBox();
			this.chkOpened = new System.Windows.Forms.CheckBox();
			this.chkForwarded = new System.Windows.Forms.CheckBox();
			this.chkClosed = new System.Windows.Forms.CheckBox();
			this.txtRequestTimeTo = new CustomDateTimePicker();
			this.label1 = new System.Windows.Forms.Label();
			this.txtLevelEstimatedTimeTo = new CustomDateTimePicker();
			this.label2 = new System.Windows.Forms.Label();
			this.lblRequestEndTime = new System.Windows.Forms.Label();
			this.txtRequestEndTimeFrom = new CustomDateTimePicker();
			this.txtRequestEndTimeTo = new CustomDateTimePicker();
			this.label6 = new System.Windows.Forms.Label();
			this.chkSolved = new System.Windows.Forms.CheckBox();
            this.lblInternalDescription = new System.Windows.Forms.Label();
            this.txtInternalDescription = new System.Windows.Forms.TextBox();
            this.lblProjectName = new System.Windows.Forms.Label();
            this.txtProjectName = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // lblOperator
            // 
            this.lblOperator.AutoSize = true;
            this.lblOperator.Location = new System.Drawing.Point(6, 12);
            this.lblOperator.Name = "lblOperator";
            this.lblOperator.Size = new System.Drawing.Size(40, 13);
            this.lblOperator.TabIndex = 0;
            this.lblOperator.Text = "Založil:";
            // 
            // cboOperatorName
            // 
            this.cboOperatorName.FormattingEnabled = true;
            this.cboOperatorName.Location = new System.Drawing.Point(97, 9);
            this.cboOperatorName.Name = "cboOperatorName";
            this.cboOperatorName.Size = new System.Drawing.Size(226, 21);
            this.cboOperatorName.TabIndex = 1;
            // 
            // lblId
            // 
            this.lblId.AutoSize = true;
            this.lblId.Location = new System.Drawing.Point(339, 12);
            this.lblId.Name = "lblId";
            this.lblId.Size = new System.Drawing.Size(19, 13);
            this.lblId.TabIndex = 2;
            this.lblId.Text = "Id:";
            // 
            // txtId
            // 
            this.txtId.Location = new System.Drawing.Point(383, 9);
            this.txtId.Name = "txtId";
            this.txtId.Size = new System.Drawing.Size(70, 20);
            this.txtId.TabIndex = 3;
            // 
            // txtProjectNumber
            // 
            this.txtProjectNumber.Format = FormatType.NoFormat;
            this.txtProjectNumber.Location = new System.Drawing.Point(383, 36);
            this.txtProjectNumber.Name = "txtProjectNumber";
            this.txtProjectNumber.Size = new System.Drawing.Size(70, 20);
            this.txtProjectNumber.TabIndex = 11;
            // 
            // lblProjectNumber
            // 
            this.lblProjectNumber.AutoSize = true;
            this.lblProjectNumber.Location = new System.Drawing.Point(302, 40);
            this.lblProjectNumber.Name = "lblProjectNumber";
            this.lblProjectNumber.Size = new System.Drawing.Size(75, 13);
            this.lblProjectNumber.TabIndex = 10;
            this.lblProjectNumber.Text = "Číslo projektu:";
            // 
            // lblCustomer
            // 
            this.lblCustomer.AutoSize = true;
            this.lblCustomer.Location = new System.Drawing.Point(6, 66);
            this.lblCustomer.Name = "lblCustomer";
            this.lblCustomer.Size = new System.Drawing.Size(56, 13);
            this.lblCustomer.TabIndex = 14;
            this.lblCustomer.Text = "Zákazník:";
            // 
            // lblRequestType
            // 
            this.lblRequestType.AutoSize = true;
            this.lblRequestType.Location = new System.Drawing.Point(463, 12);
            this.lblRequestType.Name = "lblRequestType";
            this.lblRequestType.Size = new System.Drawing.Size(76, 13);
            this.lblRequestType.TabIndex = 4;
            this.lblRequestType.Text = "Způsob přijetí:";
            // 
            // cboRequestType
            // 
            this.cboRequestType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRequestType.FormattingEnabled = true;
            this.cboRequestType.Location = new System.Drawing.Point(551, 9);
            this.cboRequestType.Name = "cboRequestType";
            this.cboRequestType.Size = new System.Drawing.Size(158, 21);
            this.cboRequestType.TabIndex = 5;
            // 
            // cboCustomerLocality
            // 
            this.cboCustomerLocality.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCustomerLocality.FormattingEnabled = true;
            this.cboCustomerLocality.Location = new System.Drawing.Point(97, 62);
            this.cboCustomerLocality.Name = "cboCustomerLocality";
            this.cboCustomerLocality.Size = new System.Drawing.Size(56, 21);
            this.cboCustomerLocality.TabIndex = 15;
            // 
            // cboCustomerName
            // 
            this.cboCustomerName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCustomerName.FormattingEnabled = true;
            this.cboCustomerName.Location = new System.Drawing.Point(247, 62);
            this.cboCustomerName.Name = "cboCustomerName";
            this.cboCustomerName.Size = new System.Drawing.Size(269, 21);
            this.cboCustomerName.TabIndex = 17;
            // 
            // lblAgreement
            // 
            this.lblAgreement.AutoSize = true;
            this.lblAgreement.Location = new System.Drawing.Point(6, 92);
            this.lblAgreement.Name = "lblAgreement";
            this.lblAgreement.Size = new System.Drawing.Size(51, 13);
            this.lblAgreement.TabIndex = 18;
            this.lblAgreement.Text = "Smlouva:";
            // 
            // cboAgreementPin
            // 
            this.cboAgreementPin.FormattingEnabled = true;
            this.cboAgreementPin.Location = new System.Drawing.Point(97, 89);
            this.cboAgreementPin.Name = "cboAgreementPin";
            this.cboAgreementPin.Size = new System.Drawing.Size(56, 21);
            this.cboAgreementPin.TabIndex = 19;
            // 
            // cboAgreementName
            // 
            this.cboAgreementName.FormattingEnabled = true;
            this.cboAgreementName.Location = new System.Drawing.Point(159, 89);
            this.cboAgreementName.Name = "cboAgreementName";
            this.cboAgreementName.Size = new System.Drawing.Size(357, 21);
            this.cboAgreementName.TabIndex = 20;
            // 
            // lblTechnology
            // 
            this.lblTechnology.AutoSize = true;
            this.lblTechnology.Location = new System.Drawing.Point(6, 119);
            this.lblTechnology.Name = "lblTechnology";
            this.lblTechnology.Size = new System.Drawing.Size(69, 13);
            this.lblTechnology.TabIndex = 23;
            this.lblTechnology.Text = "Technologie:";
            // 
            // cboTechnology
            // 
            this.cboTechnology.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTechnology.FormattingEnabled = true;
            this.cboTechnology.Location = new System.Drawing.Point(97, 116);
            this.cboTechnology.Name = "cboTechnology";
            this.cboTechnology.Size = new System.Drawing.Size(226, 21);
            this.cboTechnology.TabIndex = 24;
            // 
            // cboEquipment
            // 
            this.cboEquipment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEquipment.FormattingEnabled = true;
            this.cboEquipment.Location = new System.Drawing.Point(329, 116);
            this.cboEquipment.Name = "cboEquipment";
            this.cboEquipment.Size = new System.Drawing.Size(187, 21);
            this.cboEquipment.TabIndex = 25;
            // 
            // cboFailure
            // 
            this.cboFailure.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFailure.FormattingEnabled = true;
            this.cboFailure.Location = new System.Drawing.Point(523, 116);
            this.cboFailure.Name = "cboFailure";
            this.cboFailure.Size = new System.Drawing.Size(188, 21);
            this.cboFailure.TabIndex = 26;
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.Location = new System.Drawing.Point(6, 146);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(36, 13);
            this.lblDescription.TabIndex = 27;
            this.lblDescription.Text = "Popis:";
            // 
            // txtDescription
            // 
            this.txtDescription.AcceptsReturn = true;
            this.txtDescription.Location = new System.Drawing.Point(97, 143);
            this.txtDescription.MaxLength = 50;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(226, 20);
            this.txtDescription.TabIndex = 28;
            // 
            // lblBusinessRelation
            // 
            this.lblBusinessRelation.AutoSize = true;
            this.lblBusinessRelation.Location = new System.Drawing.Point(522, 92);
            this.lblBusinessRelation.Name = "lblBusinessRelation";
            this.lblBusinessRelation.Size = new System.Drawing.Size(87, 13);
            this.lblBusinessRelation.TabIndex = 21;
            this.lblBusinessRelation.Text = "Obchodní vztah:";
            // 
            // cboBusinessRelation
            // 
            this.cboBusinessRelation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBusinessRelation.FormattingEnabled = true;
            this.cboBusinessRelation.Location = new System.Drawing.Point(615, 89);
            this.cboBusinessRelation.Name = "cboBusinessRelation";
            this.cboBusinessRelation.Size = new System.Drawing.Size(96, 21);
            this.cboBusinessRelation.TabIndex = 22;
            // 
            // txtLevelEstimatedTimeFrom
            // 
            this.txtLevelEstimatedTimeFrom.Location = new System.Drawing.Point(97, 196);
            this.txtLevelEstimatedTimeFrom.Name = "txtLevelEstimatedTimeFrom";
            this.txtLevelEstimatedTimeFrom.ReadOnly = false;
            this.txtLevelEstimatedTimeFrom.Size = new System.Drawing.Size(96, 23);
            this.txtLevelEstimatedTimeFrom.TabIndex = 38;
            this.txtLevelEstimatedTimeFrom.Value = null;
            // 
            // lblLevelEstimatedTime
            // 
            this.lblLevelEstimatedTime.AutoSize = true;
            this.lblLevelEstimatedTime.Location = new System.Drawing.Point(6, 200);
            this.lblLevelEstimatedTime.Name = "lblLevelEstimatedTime";
            this.lblLevelEstimatedTime.Size = new System.Drawing.Size(90, 13);
            this.lblLevelEstimatedTime.TabIndex = 37;
            this.lblLevelEstimatedTime.Text = "Temín ukončení:";
            // 
            // lblRequestTime
            // 
            this.lblRequestTime.AutoSize = true;
            this.lblRequestTime.Location = new System.Drawing.Point(6, 39);
            this.lblRequestTime.Name = "lblRequestTime";
            this.lblRequestTime.Size = new System.Drawing.Size(54, 13);
            this.lblRequestTime.TabIndex = 6;
            this.lblRequestTime.Text = "Založeno:";
            // 
            // txtRequestTimeFrom
            // 
            this.txtRequestTimeFrom.Location = new System.Drawing.Point(97, 36);
            this.txtRequestTimeFrom.MaxLength = 32767;
            this.txtRequestTimeFrom.Name = "txtRequestTimeFrom";
            this.txtRequestTimeFrom.ReadOnly = false;
            this.txtRequestTimeFrom.Size = new System.Drawing.Size(96, 23);
            this.txtRequestTimeFrom.TabIndex = 7;
            this.txtRequestTimeFrom.Value = null;
            // 
            // cboCustomerIc
            // 
            this.cboCustomerIc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCustomerIc.FormattingEnabled = true;
            this.cboCustomerIc.Location = new System.Drawing.Point(159, 62);
            this.cboCustomerIc.Name = "cboCustomerIc";
            this.cboCustomerIc.Size = new System.Drawing.Size(82, 21);
            this.cboCustomerIc.TabIndex = 16;
            // 
            // lblTechnician
            // 
            this.lblTechnician.AutoSize = true;
            this.lblTechnician.Location = new System.Drawing.Point(6, 172);
            this.lblTechnician.Name = "lblTechnician";
            this.lblTechnician.Size = new System.Drawing.Size(49, 13);
            this.lblTechnician.TabIndex = 31;
            this.lblTechnician.Text = "Technik:";
            // 
            // cboTechnicianName
            // 
            this.cboTechnicianName.FormattingEnabled = true;
            this.cboTechnicianName.Location = new System.Drawing.Point(97, 169);
            this.cboTechnicianName.Name = "cboTechnicianName";
            this.cboTechnicianName.Size = new System.Drawing.Size(226, 21);
            this.cboTechnicianName.TabIndex = 32;
            // 
            // chkOpened
            // 
            this.chkOpened.AutoSize = true;
            this.chkOpened.Checked = true;
            this.chkOpened.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkOpened.Location = new System.Drawing.Point(342, 171);
            this.chkOpened.Name = "chkOpened";
            this.chkOpened.Size = new System.Drawing.Size(71, 17);
            this.chkOpened.TabIndex = 33;
            this.chkOpened.Text = "Zahájené";
            this.chkOpened.UseVisualStyleBackColor = true;
            // 
            // chkForwarded
            // 
            this.chkForwarded.AutoSize = true;
            this.chkForwarded.Checked = true;
            this.chkForwarded.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkForwarded.Location = new System.Drawing.Point(419, 171);
            this.chkForwarded.Name = "chkForwarded";
            this.chkForwarded.Size = new System.Drawing.Size(71, 17);
            this.chkForwarded.TabIndex = 34;
            this.chkForwarded.Text = "Přidělené";
            this.chkForwarded.UseVisualStyleBackColor = true;
            // 
            // chkClosed
            // 
            this.chkClosed.AutoSize = true;
            this.chkClosed.Checked = true;
            this.chkClosed.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkClosed.Location = new System.Drawing.Point(573, 171);
            this.chkClosed.Name = "chkClosed";
            this.chkClosed.Size = new System.Drawing.Size(76, 17);
            this.chkClosed.TabIndex = 36;
            this.chkClosed.Text = "Ukončené";
            this.chkClosed.UseVisualStyleBackColor = true;
            // 
            // txtRequestTimeTo
            // 
            this.txtRequestTimeTo.Location = new System.Drawing.Point(205, 36);
            this.txtRequestTimeTo.MaxLength = 32767;
            this.txtRequestTimeTo.Name = "txtRequestTimeTo";
            this.txtRequestTimeTo.ReadOnly = false;
            this.txtRequestTimeTo.Size = new System.Drawing.Size(96, 23);
            this.txtRequestTimeTo.TabIndex = 9;
            this.txtRequestTimeTo.Value = null;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(193, 40);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(10, 13);
            this.label1.TabIndex = 8;
            this.label1.Text = "-";
            // 
            // txtLevelEstimatedTimeTo
            // 
            this.txtLevelEstimatedTimeTo.Location = new System.Drawing.Point(205, 196);
            this.txtLevelEstimatedTimeTo.Name = "txtLevelEstimatedTimeTo";
            this.txtLevelEstimatedTimeTo.ReadOnly = false;
            this.txtLevelEstimatedTimeTo.Size = new System.Drawing.Size(96, 23);
            this.txtLevelEstimatedTimeTo.TabIndex = 40;
            this.txtLevelEstimatedTimeTo.Value = null;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(193, 200);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(10, 13);
            this.label2.TabIndex = 39;
            this.label2.Text = "-";
            // 
            // lblRequestEndTime
            // 
            this.lblRequestEndTime.AutoSize = true;
            this.lblRequestEndTime.Location = new System.Drawing.Point(339, 200);
            this.lblRequestEndTime.Name = "lblRequestEndTime";
            this.lblRequestEndTime.Size = new System.Drawing.Size(60, 13);
            this.lblRequestEndTime.TabIndex = 41;
            this.lblRequestEndTime.Text = "Ukončeno:";
            // 
            // txtRequestEndTimeFrom
            // 
            this.txtRequestEndTimeFrom.Location = new System.Drawing.Point(444, 196);
            this.txtRequestEndTimeFrom.Name = "txtRequestEndTimeFrom";
            this.txtRequestEndTimeFrom.ReadOnly = false;
            this.txtRequestEndTimeFrom.Size = new System.Drawing.Size(96, 23);
            this.txtRequestEndTimeFrom.TabIndex = 42;
            this.txtRequestEndTimeFrom.Value = null;
            // 
            // txtRequestEndTimeTo
            // 
            this.txtRequestEndTimeTo.Location = new System.Drawing.Point(551, 196);
            this.txtRequestEndTimeTo.Name = "txtRequestEndTimeTo";
            this.txtRequestEndTimeTo.ReadOnly = false;
            this.txtRequestEndTimeTo.Size = new System.Drawing.Size(96, 23);
            this.txtRequestEndTimeTo.TabIndex = 44;
            this.txtRequestEndTimeTo.Value = null;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(539, 200);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(10, 13);
            this.label6.TabIndex = 43;
            this.label6.Text = "-";
            // 
            // chkSolved
            // 
            this.chkSolved.AutoSize = true;
            this.chkSolved.Checked = true;
            this.chkSolved.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSolved.Location = new System.Drawing.Point(496, 171);
            this.chkSolved.Name = "chkSolved";
            this.chkSolved.Size = new System.Drawing.Size(71, 17);
            this.chkSolved.TabIndex = 35;
            this.chkSolved.Text = "Vyřešené";
            this.chkSolved.UseVisualStyleBackColor = true;
            // 
            // lblInternalDescription
            // 
            this.lblInternalDescription.AutoSize = true;
            this.lblInternalDescription.Location = new System.Drawing.Point(339, 146);
            this.lblInternalDescription.Name = "lblInternalDescription";
            this.lblInternalDescription.Size = new System.Drawing.Size(69, 13);
            this.lblInternalDescription.TabIndex = 29;
            this.lblInternalDescription.Text = "Interní popis:";
            // 
            // txtInternalDescription
            // 
            this.txtInternalDescription.Location = new System.Drawing.Point(444, 143);
            this.txtInternalDescription.MaxLength = 50;
            this.txtInternalDescription.Name = "txtInternalDescription";
            this.txtInternalDescription.Size = new System.Drawing.Size(267, 20);
            this.txtInternalDescription.TabIndex = 30;
            // 
            // lblProjectName
            // 
            this.lblProjectName.AutoSize = true;
            this.lblProjectName.Location = new System.Drawing.Point(463, 40);
            this.lblProjectName.Name = "lblProjectName";
            this.lblProjectName.Size = new System.Drawing.Size(82, 13);
            this.lblProjectName.TabIndex = 12;
            this.lblProjectName.Text = "Název projektu:";
            // 
            // txtProjectName
            // 
            this.txtProjectName.AcceptsReturn = true;
            this.txtProjectName.Location = new System.Drawing.Point(551, 37);
            this.txtProjectName.MaxLength = 30;
            this.txtProjectName.Name = "txtProjectName";
            this.txtProjectName.Size = new System.Drawing.Size(158, 20);
            this.txtProjectName.TabIndex = 13;
            // 
            // RequestFilter
            // 
            this.Controls.Add(this.txtProjectName);
            this.Controls.Add(this.lblProjectName);
            this.Controls.Add(this.txtInternalDescription);
            this.Controls.Add(this.lblInternalDescription);
			this.Controls.Add(this.chkSolved);
			this.Controls.Add(this.txtRequestEndTimeTo);
			this.Controls.Add(this.txtRequestEndTimeFrom);
			this.Controls.Add(this.lblRequestEndTime);
			this.Controls.Add(this.txtLevelEstimatedTimeTo);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.txtRequestTimeTo);
			this.Controls.Add(this.chkClosed);
			this.Controls.Add(this.chkForwarded);
			this.Controls.Add(this.chkOpened);
			this.Controls.Add(this.cboTechnicianName);
			this.Controls.Add(this.lblTechnician);
			this.Controls.Add(this.cboCustomerIc);
			this.Controls.Add(this.txtRequestTimeFrom);
			this.Controls.Add(this.lblRequestTime);
			this.Controls.Add(this.txtLevelEstimatedTimeFrom);
			this.Controls.Add(this.lblLevelEstimatedTime);
			this.Controls.Add(this.lblBusinessRelation);
			this.Controls.Add(this.cboBusinessRelation);
			this.Controls.Add(this.txtDescription);
			this.Controls.Add(this.lblDescription);
			this.Controls.Add(this.lblTechnology);
			this.Controls.Add(this.cboTechnology);
			this.Controls.Add(this.cboEquipment);
			this.Controls.Add(this.cboFailure);
			this.Controls.Add(this.cboAgreementName);
			this.Controls.Add(this.cboAgreementPin);
			this.Controls.Add(this.lblAgreement);
			this.Controls.Add(this.cboCustomerLocality);
			this.Controls.Add(this.cboCustomerName);
			this.Controls.Add(this.lblRequestType);
			this.Controls.Add(this.cboRequestType);
			this.Controls.Add(this.lblCustomer);
			this.Controls.Add(this.lblProjectNumber);
			this.Controls.Add(this.txtProjectNumber);
			this.Controls.Add(this.txtId);
			this.Controls.Add(this.lblId);
			this.Controls.Add(this.cboOperatorName);
			this.Controls.Add(this.lblOperator);
			this.Name = "RequestFilter";
			this.Size = new System.Drawing.Size(717, 225);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Label lblOperator;
		private System.Windows.Forms.ComboBox cboOperatorName;
		private System.Windows.Forms.Label lblId;
		private CustomMaskedTextBox txtId;
		private CustomMaskedTextBox txtProjectNumber;
		private System.Windows.Forms.Label lblProjectNumber;
		private System.Windows.Forms.Label lblCustomer;
		private System.Windows.Forms.Label lblRequestType;
		private System.Windows.Forms.ComboBox cboRequestType;
		private System.Windows.Forms.ComboBox cboCustomerLocality;
		private System.Windows.Forms.ComboBox cboCustomerName;
		private System.Windows.Forms.Label lblAgreement;
		private System.Windows.Forms.ComboBox cboAgreementPin;
		private System.Windows.Forms.ComboBox cboAgreementName;
		private System.Windows.Forms.Label lblTechnology;
		private System.Windows.Forms.ComboBox cboTechnology;
		private System.Windows.Forms.ComboBox cboEquipment;
		private System.Windows.Forms.ComboBox cboFailure;
		private System.Windows.Forms.Label lblDescription;
		private System.Windows.Forms.TextBox txtDescription;
		private System.Windows.Forms.Label lblBusinessRelation;
		private System.Windows.Forms.ComboBox cboBusinessRelation;
		private CustomDateTimePicker txtLevelEstimatedTimeFrom;
		private System.Windows.Forms.Label lblLevelEstimatedTime;
		private System.Windows.Forms.Label lblRequestTime;
		private CustomDateTimePicker txtRequestTimeFrom;
		private System.Windows.Forms.ComboBox cboCustomerIc;
		private System.Windows.Forms.Label lblTechnician;
		private System.Windows.Forms.ComboBox cboTechnicianName;
		private System.Windows.Forms.CheckBox chkOpened;
		private System.Windows.Forms.CheckBox chkForwarded;
		private System.Windows.Forms.CheckBox chkClosed;
		private CustomDateTimePicker txtRequestTimeTo;
		private System.Windows.Forms.Label label1;
		private CustomDateTimePicker txtLevelEstimatedTimeTo;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label lblRequestEndTime;
		private CustomDateTimePicker txtRequestEndTimeFrom;
		private CustomDateTimePicker txtRequestEndTimeTo;
		private System.Windows.Forms.Label label6;
        private System.Windows.Forms.CheckBox chkSolved;
        private System.Windows.Forms.Label lblInternalDescription;
        private System.Windows.Forms.TextBox txtInternalDescription;
        private System.Windows.Forms.Label lblProjectName;
        private System.Windows.Forms.TextBox txtProjectName;
	}
}
