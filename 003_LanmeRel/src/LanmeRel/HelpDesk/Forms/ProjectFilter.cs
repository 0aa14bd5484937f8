/*
 * Builds the search panel for a project list and turns what the user entered into one AND-combined
 * data filter. The constructor wraps the designer's combo boxes in ComboBoxHelper objects, fills
 * the fixed lists (project groups, localities) and only then hooks the change handlers. Picking a
 * customer or project-manager locality reloads that row's two person boxes, and the two boxes in
 * each row keep the same selection as each other. DataFilter reads the text boxes and the ID-side
 * boxes and adds one condition per filled field.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LanmeRel.Core.Resources;
using LanmeRel.HelpDesk.Resources;
using LanmeRel.Core.Data;
using LanmeRel.Core.UI;
using Project = LanmeRel.HelpDesk.Business.Project;
using ProjectGroup = LanmeRel.HelpDesk.Business.ProjectGroupBinding;
using Locality = LanmeRel.HelpDesk.Business.Locality;
using Customer = LanmeRel.HelpDesk.Business.Customer;
using Employee = LanmeRel.HelpDesk.Business.Employee;
using DataFilter = LanmeRel.Core.Data.IDataFilter;
using DataFilterCollection = LanmeRel.Core.Data.DataFilterGroup;
using ProjectFilterItems = LanmeRel.HelpDesk.Data.ProjectTable;
using TextBoxNumber = LanmeRel.Core.UI.IntegerTextBox;
using TextBoxDateTime = LanmeRel.Core.UI.DateTextBox;

namespace LanmeRel.HelpDesk.Forms.Lists
{
	public class ProjectFilter : FilterControl<Project>
	{
		/// <summary>
		/// Wraps the drop-down list of project groups; it is filled once in the constructor and
		/// never reloaded.
		/// </summary>
		private ComboBoxHelper<ProjectGroup> projectGroupComboBox;
		
		/// <summary>
		/// Customer row: the locality box drives what the IC and name boxes list, and those two
		/// mirror each other's selection.
		/// </summary>
		private ComboBoxHelper<Locality> comboBoxCustomerLocality;
		private ComboBoxHelper<Customer> comboBoxCustomerIc;
		private ComboBoxHelper<Customer> comboBoxCustomerName;
		/// <summary>
		/// Project-manager row, with the same layout as the customer row: locality box,
		/// personal-number box and name box.
		/// </summary>
		private ComboBoxHelper<Locality> comboBoxProjectManagerLocality;
		private ComboBoxHelper<Employee> comboBoxProjectManagerPersonalNumber;
		private ComboBoxHelper<Employee> comboBoxProjectManagerName;

		public ProjectFilter(LanmeRel.HelpDesk.Business.HelpDeskApplication application)
			: base(application)
		{
			InitializeComponent();

			// Set the max lenght
			txtNumber.MaxLength = 8;
			// Neither limit stops a non-numeric entry in txtNumber; any parsing is left to the
			// IntegerTextBox itself.
			txtName.MaxLength = 50;

			// Initializing the Filter "Project Group" ComboBox
			projectGroupComboBox = new ComboBoxHelper<ProjectGroup>(cboProjectGroup, false);
			projectGroupComboBox.FillData(application.ProjectGroups);
			
			// Initializing the Filter "Customer" ComboBoxes
			comboBoxCustomerLocality = new ComboBoxHelper<Locality>(cboCustomerLocality, false);
			comboBoxCustomerLocality.FillData(application.Localities);
			// The customer and manager boxes are not filled here; they get their items only when a
			// locality selection change runs LoadCustomerComboBox or LoadProjectManagerComboBox.
			comboBoxCustomerIc = new ComboBoxHelper<Customer>(cboCustomerIc, false, true);
			comboBoxCustomerName = new ComboBoxHelper<Customer>(cboCustomerName, false);

			// Initializing the Filter "Project Manager" ComboBoxes
			comboBoxProjectManagerLocality = new ComboBoxHelper<Locality>(cboProjectManagerLocality, false);
			comboBoxProjectManagerLocality.FillData(application.Localities);
			comboBoxProjectManagerPersonalNumber = new ComboBoxHelper<Employee>(cboProjectManagerPersonalNumber, false, true);
			comboBoxProjectManagerName = new ComboBoxHelper<Employee>(cboProjectManagerName, false);

			// Handlers are attached after the locality boxes are filled, so these initial FillData
			// calls cannot run the reload handlers.
			InitializeEventHandlers();
		}

		/// <summary>
		/// The getter reads the name box, which the IC box keeps in step with. A null value is
		/// ignored and leaves the current selection as it is.
		/// </summary>
		public Customer Customer 
		{
			get { return comboBoxCustomerName.SelectedItem; }
			set 
			{
				if (value != null)
				{
					// The locality is set first because its change handler reloads the customer
					// lists. Setting the customer before it would let that reload replace the list
					// the customer was picked from.
					comboBoxCustomerLocality.SelectedItem = value.Locality;
					comboBoxCustomerName.SelectedItem = value;
				}
			}
		}

		/// <summary>
		/// Each field that is not empty adds one condition to an AND group. For example, number
		/// "42" with a chosen project group gives two conditions, and a panel with every field
		/// empty returns an empty group.
		/// </summary>
		public override DataFilter DataFilter
		{
			get 
			{
				DataFilterCollection collection = new DataFilterCollection(LogicalOperator.OperatorAND);

				if (txtNumber.Text != "")
					collection.Add(ProjectFilterItems.Instance.CreatePrimaryKeyCondition(txtNumber.Value.Value));

				if (txtName.Text != "")
					collection.Add(ProjectFilterItems.Instance.GetNamePredicate(txtName.Text));

				if (!projectGroupComboBox.IsEmpty())
					collection.Add(ProjectFilterItems.Instance.GetIdProjectGroupPredicate(projectGroupComboBox.SelectedItem.Id.Value));

				// The condition uses the IC box and not the name box; a choice made by name still
				// gets here because the name handler copies it into the IC box.
				if (!comboBoxCustomerIc.IsEmpty())
					collection.Add(ProjectFilterItems.Instance.GetIdCustomerPredicate(comboBoxCustomerIc.SelectedItem.Id.Value));

				// Same pattern as the customer row: the personal-number box supplies the manager
				// ID, and the name box reaches the filter through it.
				if (!comboBoxProjectManagerPersonalNumber.IsEmpty())
					collection.Add(ProjectFilterItems.Instance.GetIdProjectManagerPredicate(comboBoxProjectManagerPersonalNumber.SelectedItem.Id.Value));

				if (txtCreatedDate.Text != "")
					collection.Add(ProjectFilterItems.Instance.GetCreatedDatePredicate(txtCreatedDate.Value.Value));

				return collection;
			}
		}

		private void InitializeEventHandlers()
		{
			cboCustomerLocality.SelectedValueChanged += new EventHandler(cboCustomerLocality_SelectedValueChanged);
			cboCustomerIc.SelectedValueChanged += new EventHandler(cboCustomerIc_SelectedValueChanged);
			cboCustomerName.SelectedValueChanged += new EventHandler(cboCustomerName_SelectedValueChanged);
			cboProjectManagerLocality.SelectedValueChanged+=new EventHandler(cboProjectManagerLocality_SelectedValueChanged);
			cboProjectManagerPersonalNumber.SelectedValueChanged += new EventHandler(cboProjectManagerPersonalNumber_SelectedValueChanged);
			cboProjectManagerName.SelectedValueChanged += new EventHandler(cboProjectManagerName_SelectedValueChanged);
		}

		private void cboCustomerLocality_SelectedValueChanged(object sender, EventArgs e)
		{
			LoadCustomerComboBox();
		}

		/// <summary>
		/// The next four handlers keep each pair of boxes in a row on the same object, whichever
		/// box the user changes.
		/// </summary>
		private void cboCustomerIc_SelectedValueChanged(object sender, EventArgs e)
		{
			comboBoxCustomerName.SelectedItem = comboBoxCustomerIc.SelectedItem;
		}

		private void cboCustomerName_SelectedValueChanged(object sender, EventArgs e)
		{
			comboBoxCustomerIc.SelectedItem = comboBoxCustomerName.SelectedItem;
		}

		private void cboProjectManagerLocality_SelectedValueChanged(object sender, EventArgs e)
		{
			LoadProjectManagerComboBox();
		}
		
		private void cboProjectManagerPersonalNumber_SelectedValueChanged(object sender, EventArgs e)
		{
			comboBoxProjectManagerName.SelectedItem = comboBoxProjectManagerPersonalNumber.SelectedItem;
		}

		private void cboProjectManagerName_SelectedValueChanged(object sender, EventArgs e)
		{
			comboBoxProjectManagerPersonalNumber.SelectedItem = comboBoxProjectManagerName.SelectedItem;
		}

		/// <summary>
		/// With no locality chosen, both customer boxes get the empty copy that
		/// GetNewBusinessObjects gives; otherwise they get only the customers of that locality. Each box
		/// is given its own list from a separate call.
		/// </summary>
		private void LoadCustomerComboBox()
		{
			if (comboBoxCustomerLocality.IsEmpty())
			{
				comboBoxCustomerName.FillData(((LanmeRel.HelpDesk.Business.HelpDeskApplication)Application).Customers.GetNewBusinessObjects());
				comboBoxCustomerIc.FillData(((LanmeRel.HelpDesk.Business.HelpDeskApplication)Application).Customers.GetNewBusinessObjects());
			}
			else
			{
				comboBoxCustomerName.FillData(((LanmeRel.HelpDesk.Business.HelpDeskApplication)Application).Customers.GetCustomersByLocality(comboBoxCustomerLocality.SelectedItem));
				comboBoxCustomerIc.FillData(((LanmeRel.HelpDesk.Business.HelpDeskApplication)Application).Customers.GetCustomersByLocality(comboBoxCustomerLocality.SelectedItem));
			}
		}

		/// <summary>
		/// Mirrors LoadCustomerComboBox for employees. The false passed to GetByLocality is
		/// forwarded as shown, and each box again gets the result of its own call.
		/// </summary>
		private void LoadProjectManagerComboBox()
		{
			if (comboBoxProjectManagerLocality.IsEmpty())
			{
				comboBoxProjectManagerName.FillData(((LanmeRel.HelpDesk.Business.HelpDeskApplication)Application).Employees.GetNewBusinessObjects());
				comboBoxProjectManagerPersonalNumber.FillData(((LanmeRel.HelpDesk.Business.HelpDeskApplication)Application).Employees.GetNewBusinessObjects());
			}
			else
			{
				comboBoxProjectManagerName.FillData(((LanmeRel.HelpDesk.Business.HelpDeskApplication)Application).Employees.GetByLocality(comboBoxProjectManagerLocality.SelectedItem, false));
				comboBoxProjectManagerPersonalNumber.FillData(((LanmeRel.HelpDesk.Business.HelpDeskApplication)Application).Employees.GetByLocality(comboBoxProjectManagerLocality.SelectedItem, false));
			}
		}
		
		/// <summary>
		/// Empties every input so that a DataFilter read afterwards contains no conditions. The
		/// locality boxes are cleared in the middle of the list, and any reload their change
		/// handlers trigger runs at that point, before the person boxes in the same row are
		/// cleared.
		/// </summary>
		public override void Clear()
		{
			txtNumber.Text = "";
			txtName.Text = "";
			projectGroupComboBox.Clear();
			comboBoxCustomerLocality.Clear();
			comboBoxCustomerIc.Clear();
			comboBoxCustomerName.Clear();
			comboBoxProjectManagerLocality.Clear();
			comboBoxProjectManagerPersonalNumber.Clear();
			comboBoxProjectManagerName.Clear();
			txtCreatedDate.Text = "";
		}

		/// <summary>
		/// Replaces the texts set in InitializeComponent with resource strings and appends the
		/// colon to each. txtNumber's label uses the core texts and the other labels use the
		/// help-desk texts.
		/// </summary>
		protected override void UseResources()
		{
			lblNumber.Text = CoreTexts.Number + ":";
			lblName.Text = CoreTexts.Name + ":";
			lblProjectGroup.Text = Texts.ProjectGroup + ":";
			lblProjectManager.Text = Texts.ProjectManager + ":";
			lblCustomer.Text = Texts.Customer + ":";
			lblCreatedDate.Text = Texts.CreatedDate + ":";
		}

		protected override void Dispose(bool disposing)
		{
			// The component container is disposed only when disposing is true. Base disposal
			// always runs afterwards.
			if (disposing && components != null)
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
			this.lblNumber = new System.Windows.Forms.Label();
			this.txtNumber = new TextBoxNumber();
			this.lblName = new System.Windows.Forms.Label();
			this.txtName = new System.Windows.Forms.TextBox();
			this.lblProjectGroup = new System.Windows.Forms.Label();
			this.cboProjectGroup = new System.Windows.Forms.ComboBox();
			this.cboProjectManagerName = new System.Windows.Forms.ComboBox();
			this.cboProjectManagerPersonalNumber = new System.Windows.Forms.ComboBox();
			this.cboProjectManagerLocality = new System.Windows.Forms.ComboBox();
			this.lblProjectManager = new System.Windows.Forms.Label();
			this.lblCustomer = new System.Windows.Forms.Label();
			this.cboCustomerName = new System.Windows.Forms.ComboBox();
			this.cboCustomerLocality = new System.Windows.Forms.ComboBox();
			this.cboCustomerIc = new System.Windows.Forms.ComboBox();
			this.lblCreatedDate = new System.Windows.Forms.Label();
			this.txtCreatedDate = new TextBoxDateTime();
			this.SuspendLayout();
			// 
			// lblNumber
			// 
			this.lblNumber.AutoSize = true;
			this.lblNumber.Location = new System.Drawing.Point(6, 13);
			this.lblNumber.Name = "lblNumber";
			this.lblNumber.Size = new System.Drawing.Size(34, 13);
			this.lblNumber.TabIndex = 0;
			this.lblNumber.Text = "Číslo:";
			// 
			// txtNumber
			// 
			this.txtNumber.Format = LanmeRel.Core.NumberStringFormat.NoFormat;
			this.txtNumber.Location = new System.Drawing.Point(60, 9);
			this.txtNumber.Name = "txtNumber";
			this.txtNumber.Size = new System.Drawing.Size(90, 20);
			this.txtNumber.TabIndex = 1;
			// 
			// lblName
			// 
			this.lblName.AutoSize = true;
			this.lblName.Location = new System.Drawing.Point(153, 13);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(41, 13);
			this.lblName.TabIndex = 2;
			this.lblName.Text = "Název:";
			// 
			// txtName
			// 
			this.txtName.Location = new System.Drawing.Point(200, 9);
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(224, 20);
			this.txtName.TabIndex = 3;
			// 
			// lblProjectGroup
			// 
			this.lblProjectGroup.AutoSize = true;
			this.lblProjectGroup.Location = new System.Drawing.Point(430, 13);
			this.lblProjectGroup.Name = "lblProjectGroup";
			this.lblProjectGroup.Size = new System.Drawing.Size(90, 13);
			this.lblProjectGroup.TabIndex = 4;
			this.lblProjectGroup.Text = "Skupina projektů:";
			// 
			// cboProjectGroup
			// 
			this.cboProjectGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboProjectGroup.FormattingEnabled = true;
			this.cboProjectGroup.Location = new System.Drawing.Point(541, 9);
			this.cboProjectGroup.Name = "cboProjectGroup";
			this.cboProjectGroup.Size = new System.Drawing.Size(190, 21);
			this.cboProjectGroup.TabIndex = 5;
			// 
			// cboProjectManagerName
			// 
			this.cboProjectManagerName.FormattingEnabled = true;
			this.cboProjectManagerName.Location = new System.Drawing.Point(250, 62);
			this.cboProjectManagerName.Name = "cboProjectManagerName";
			this.cboProjectManagerName.Size = new System.Drawing.Size(277, 21);
			this.cboProjectManagerName.TabIndex = 15;
			// 
			// cboProjectManagerPersonalNumber
			// 
			this.cboProjectManagerPersonalNumber.FormattingEnabled = true;
			this.cboProjectManagerPersonalNumber.Location = new System.Drawing.Point(156, 62);
			this.cboProjectManagerPersonalNumber.Name = "cboProjectManagerPersonalNumber";
			this.cboProjectManagerPersonalNumber.Size = new System.Drawing.Size(88, 21);
			this.cboProjectManagerPersonalNumber.TabIndex = 14;
			// 
			// cboProjectManagerLocality
			// 
			this.cboProjectManagerLocality.FormattingEnabled = true;
			this.cboProjectManagerLocality.Location = new System.Drawing.Point(100, 62);
			this.cboProjectManagerLocality.Name = "cboProjectManagerLocality";
			this.cboProjectManagerLocality.Size = new System.Drawing.Size(50, 21);
			this.cboProjectManagerLocality.TabIndex = 13;
			// 
			// lblProjectManager
			// 
			this.lblProjectManager.AutoSize = true;
			this.lblProjectManager.Location = new System.Drawing.Point(6, 65);
			this.lblProjectManager.Name = "lblProjectManager";
			this.lblProjectManager.Size = new System.Drawing.Size(86, 13);
			this.lblProjectManager.TabIndex = 12;
			this.lblProjectManager.Text = "Projekt manažer:";
			// 
			// lblCustomer
			// 
			this.lblCustomer.AutoSize = true;
			this.lblCustomer.Location = new System.Drawing.Point(6, 38);
			this.lblCustomer.Name = "lblCustomer";
			this.lblCustomer.Size = new System.Drawing.Size(56, 13);
			this.lblCustomer.TabIndex = 6;
			this.lblCustomer.Text = "Zákazník:";
			// 
			// cboCustomerName
			// 
			this.cboCustomerName.FormattingEnabled = true;
			this.cboCustomerName.Location = new System.Drawing.Point(250, 35);
			this.cboCustomerName.Name = "cboCustomerName";
			this.cboCustomerName.Size = new System.Drawing.Size(277, 21);
			this.cboCustomerName.TabIndex = 9;
			// 
			// cboCustomerLocality
			// 
			this.cboCustomerLocality.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboCustomerLocality.FormattingEnabled = true;
			this.cboCustomerLocality.Location = new System.Drawing.Point(100, 35);
			this.cboCustomerLocality.Name = "cboCustomerLocality";
			this.cboCustomerLocality.Size = new System.Drawing.Size(50, 21);
			this.cboCustomerLocality.TabIndex = 7;
			// 
			// cboCustomerIc
			// 
			this.cboCustomerIc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboCustomerIc.FormattingEnabled = true;
			this.cboCustomerIc.Location = new System.Drawing.Point(156, 35);
			this.cboCustomerIc.Name = "cboCustomerIc";
			this.cboCustomerIc.Size = new System.Drawing.Size(88, 21);
			this.cboCustomerIc.TabIndex = 8;
			// 
			// lblCreatedDate
			// 
			this.lblCreatedDate.AutoSize = true;
			this.lblCreatedDate.Location = new System.Drawing.Point(538, 38);
			this.lblCreatedDate.Name = "lblCreatedDate";
			this.lblCreatedDate.Size = new System.Drawing.Size(90, 13);
			this.lblCreatedDate.TabIndex = 10;
			this.lblCreatedDate.Text = "Datum vytvoření:";
			// 
			// txtCreatedDate
			// 
			this.txtCreatedDate.Location = new System.Drawing.Point(634, 36);
			this.txtCreatedDate.MaxLength = 32767;
			this.txtCreatedDate.Name = "txtCreatedDate";
			this.txtCreatedDate.ReadOnly = false;
			this.txtCreatedDate.Size = new System.Drawing.Size(97, 23);
			this.txtCreatedDate.TabIndex = 11;
			this.txtCreatedDate.Value = null;
			// 
			// ProjectFilter
			// 
			this.Controls.Add(this.txtCreatedDate);
			this.Controls.Add(this.lblCreatedDate);
			this.Controls.Add(this.cboProjectManagerName);
			this.Controls.Add(this.cboProjectManagerPersonalNumber);
			this.Controls.Add(this.cboProjectManagerLocality);
			this.Controls.Add(this.lblProjectManager);
			this.Controls.Add(this.lblCustomer);
			this.Controls.Add(this.cboCustomerName);
			this.Controls.Add(this.cboCustomerLocality);
			this.Controls.Add(this.cboCustomerIc);
			this.Controls.Add(this.cboProjectGroup);
			this.Controls.Add(this.lblProjectGroup);
			this.Controls.Add(this.txtName);
			this.Controls.Add(this.lblName);
			this.Controls.Add(this.txtNumber);
			this.Controls.Add(this.lblNumber);
			this.Name = "ProjectFilter";
			this.Size = new System.Drawing.Size(745, 94);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
		
		/// <summary>
		/// Container checked in Dispose; InitializeComponent never assigns it, so the check there
		/// guards against null.
		/// </summary>
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Label lblNumber;
		/// <summary>
		/// IntegerTextBox alias; DataFilter reads its Value.Value for the primary-key condition.
		/// </summary>
		private TextBoxNumber txtNumber;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblProjectGroup;
        private System.Windows.Forms.ComboBox cboProjectGroup;
        private System.Windows.Forms.ComboBox cboProjectManagerName;
        private System.Windows.Forms.ComboBox cboProjectManagerPersonalNumber;
        private System.Windows.Forms.ComboBox cboProjectManagerLocality;
        private System.Windows.Forms.Label lblProjectManager;
        private System.Windows.Forms.Label lblCustomer;
        private System.Windows.Forms.ComboBox cboCustomerName;
        private System.Windows.Forms.ComboBox cboCustomerLocality;
        private System.Windows.Forms.ComboBox cboCustomerIc;
        private System.Windows.Forms.Label lblCreatedDate;
		/// <summary>
		/// DateTextBox alias; DataFilter reads its Value.Value when its text is not empty.
		/// </summary>
		private TextBoxDateTime txtCreatedDate;
    }
}
