/*
 * Edits one qualification record, which pairs a technology chosen from a drop-down with a numeric
 * level. The constructor wraps the combo in a ComboBoxHelper and, unless the control is
 * display-only, fills it with the application's technologies. FillControlFromObject copies the
 * record's Technology and EskalLevel into the controls, and FillObjectFromControl writes them
 * back. Whenever the chosen technology changes, the combo is revalidated. The error text shown on
 * it is whatever PersistentObject.NotEmptyValidate returns for the current selection.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using LanmeRel.Core.UI;
using EmployeeTechnology = LanmeRel.HelpDesk.Business.QualificationData;
using Technology = LanmeRel.HelpDesk.Business.Technology;
using NumericTextBox = LanmeRel.Windows.Forms.Int16TextBox;
using LanmeRel.HelpDesk.Resources;

namespace LanmeRel.HelpDesk.Forms
{
	using Application = LanmeRel.HelpDesk.Business.HelpDeskApplication;
	public class EmployeeTechnologyControl : FormControl<EmployeeTechnology>
	{
		private ComboBoxHelper<Technology> comboBoxTechnology;
		private IContainer components;
		private Label lblTechnology;
		private ComboBox cboTechnology;
		private Label lblEskalLevel;
		private NumericTextBox txtEskalLevel;



        public EmployeeTechnologyControl(EmployeeTechnology employeeTechnology, bool displayOnly)
            : base(employeeTechnology, new Guid("41f5618e-9b5a-438d-a717-c434f4a014dc"), displayOnly)
        {
            InitializeComponent();

            // Caps typed input at three characters, so the largest value that can be entered is
            // 999.
            txtEskalLevel.MaxLength = 3;

            comboBoxTechnology = new ComboBoxHelper<Technology>(cboTechnology, displayOnly);
            // In display-only mode the list is left unfilled. The helper still receives the
            // displayOnly flag so it can handle that mode itself.
            if (!displayOnly) comboBoxTechnology.FillData(((Application)PersistentObject.Application).Technologies);
            IsComposite = true;
        }

		private void OnCboTechnologySelectedValueChanged(object sender, EventArgs e)
		{
			// Passes the combo itself, so only the technology check runs rather than a full
			// validation.
			ValidateControl(cboTechnology);
		}

		protected override void DoCreateEventHandlers()
		{
			cboTechnology.SelectedValueChanged += new EventHandler(OnCboTechnologySelectedValueChanged);
		}

		protected override void UseResources()
		{
            lblTechnology.Text = Texts.Technology + ":";
		    lblEskalLevel.Text = Texts.Qualification + ":";
        }

		public override void FillControlFromObject()
		{
			// Selection goes through the helper, which maps the Technology object to the matching
			// combo item.
			comboBoxTechnology.SelectedItem = PersistentObject.Technology;
            txtEskalLevel.Value = PersistentObject.EskalLevel;
		}

		protected override void FillObjectFromControl()
		{
			// Reads through the same helper, so the record gets the Technology object rather than
			// the combo's raw item.
			PersistentObject.Technology = comboBoxTechnology.SelectedItem;
	        PersistentObject.EskalLevel = txtEskalLevel.Value;
		}

		protected override void ValidateControl(Control item)
		{
			// A null item stands for validating everything. Since the technology combo is the only
			// control checked here, both cases run the same check.
			if (item == null || item == cboTechnology)
			{
				errProvider.SetError(cboTechnology, PersistentObject.NotEmptyValidate(comboBoxTechnology.SelectedItem).Text);
			}
		}

		/// <summary> 
		/// Uvolní všechny používané prostředky.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Vygenerováno pomocí Návrháře formuláře kopmonent
		/// <summary> 
		/// Metoda vyžadovaná pro podporu Návrháře. Neupravujte
		/// obsah této metody v editoru kódu.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblTechnology = new System.Windows.Forms.Label();
			this.cboTechnology = new System.Windows.Forms.ComboBox();
            this.lblEskalLevel = new System.Windows.Forms.Label();
            this.txtEskalLevel = new NumericTextBox();
			this.SuspendLayout();
			// 
			// lblTechnology
			// 
			this.lblTechnology.AutoSize = true;
			this.lblTechnology.Location = new System.Drawing.Point(6, 12);
			this.lblTechnology.Name = "lblTechnology";
			this.lblTechnology.Size = new System.Drawing.Size(69, 13);
			this.lblTechnology.TabIndex = 0;
			this.lblTechnology.Text = "Technologie:";
			// 
			// cboTechnology
			// 
			this.cboTechnology.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboTechnology.FormattingEnabled = true;
			this.cboTechnology.Location = new System.Drawing.Point(111, 9);
			this.cboTechnology.Name = "cboTechnology";
			this.cboTechnology.Size = new System.Drawing.Size(272, 21);
			this.cboTechnology.TabIndex = 1;
			// 
			// lblEskalLevel
			// 
			this.lblEskalLevel.AutoSize = true;
			this.lblEskalLevel.Location = new System.Drawing.Point(6, 39);
			this.lblEskalLevel.Name = "lblEskalLevel";
			this.lblEskalLevel.Size = new System.Drawing.Size(99, 13);
			this.lblEskalLevel.TabIndex = 2;
            this.lblEskalLevel.Text = "Úroveň kvalifikace:";
			// 
			// txtEskalLevel
			// 
			this.txtEskalLevel.Location = new System.Drawing.Point(111, 36);
			this.txtEskalLevel.Name = "txtEskalLevel";
			this.txtEskalLevel.Size = new System.Drawing.Size(55, 20);
			this.txtEskalLevel.TabIndex = 3;
			// 
			// EmployeeTechnologyControl
			// 
			this.Controls.Add(this.txtEskalLevel);
			this.Controls.Add(this.lblEskalLevel);
			this.Controls.Add(this.lblTechnology);
			this.Controls.Add(this.cboTechnology);
			this.Name = "EmployeeTechnologyControl";
			this.Size = new System.Drawing.Size(398, 62);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
