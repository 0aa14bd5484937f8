namespace LanmeRel.HelpDesk.Forms
{
    using System;
    using System.Windows.Forms;
    using LanmeRel.Core.Resources;
    using LanmeRel.HelpDesk.Resources;
    using LanmeRel.HelpDesk.Business;
    using LanmeRel.Core;
    using LanmeRel.Core.Data;
    using LanmeRel.Core.UI;
    
    public class ProjectControl : FormControl<Project>
    {
        private ComboBoxHelper<ProjectGroupBinding> comboBoxProjectGroup;
        private ComboBoxHelper<Customer> comboBoxCustomer;
        private ComboBoxHelper<Locality> comboBoxCustomerLocality;
        private ComboBoxHelper<Employee> comboBoxProjectManager;
        private ComboBoxHelper<Locality> comboBoxProjectManagerLocality;

        /// <summary> 
        /// Vyžaduje se proměnná návrháře.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Label lblNumber;
        private Label lblName;
        private Label lblCreateDate;
        private Label lblProjectGroup;
        private IntegerTextBox txtNumber;
        private TextBox txtName;
        private ComboBox cboProjectGroup;
        private TextBox txtCreateDate;
        private ComboBoxWithDetail cboProjectManagerName;
        private ComboBoxWithDetail cboCustomerName;
        private ComboBox cboCustomerLocality;
        private ComboBox cboProjectManagerLocality;
        private Label lblProjectManager;
        private Label lblCustomer;

        public ProjectControl(Project project, bool displayOnly)
            : base(project, new Guid("16cb3d41-638b-44c5-985d-4ab4518100a4"), displayOnly)
        {
            this.InitializeComponent();

            // nastavení hlpProvider
            hlpProvider.SetHelpKeyword(this, "ApplicationDescription/Projects.htm");

            txtName.MaxLength = 50;

            // nastavení dalších combo boxů
            this.comboBoxProjectGroup = new ComboBoxHelper<ProjectGroupBinding>(cboProjectGroup, displayOnly);
            this.comboBoxProjectGroup.FillData(((HelpDeskApplication)PersistentObject.Application).ProjectGroups);
            this.comboBoxCustomerLocality = new ComboBoxHelper<Locality>(cboCustomerLocality, displayOnly);
            this.comboBoxProjectManagerLocality = new ComboBoxHelper<Locality>(cboProjectManagerLocality, displayOnly);
            this.comboBoxCustomer = new ComboBoxHelper<Customer>(cboCustomerName.ComboBox, displayOnly);
            this.comboBoxProjectManager = new ComboBoxHelper<Employee>(cboProjectManagerName.ComboBox, displayOnly);
            
            if (!displayOnly) // pokud není pouze k prohlížení, vezmeme čerstvá data
            {
                this.FillComboBoxes();
            }
        }

        #region control events

        private void txtName_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.ValidateControl(txtName);
        }

        private void cboCustomerLocality_SelectedValueChanged(object sender, EventArgs e)
        {
            this.FillCustomers();
        }

        private void cboProjectManagerLocality_SelectedValueChanged(object sender, EventArgs e)
        {
            this.FillProjectManagers();
        }

        private void cboProjectGroup_SelectedValueChanged(object sender, EventArgs e)
        {
            this.ValidateControl(cboProjectGroup);
        }

        private void cboCustomerName_SelectedValueChanged(object sender, EventArgs e)
        {
            this.ValidateControl(cboCustomerName);
        }

        private void cboProjectManagerName_SelectedValueChanged(object sender, EventArgs e)
        {
            this.ValidateControl(cboProjectManagerName);
        }

        #endregion

        #region detail buttons events

        private void cboCustomerName_ViewDetailButtonClick(object sender, EventArgs e)
        {
            Customer customer = null;

            if (DisplayOnly)
            {
                customer = PersistentObject.Customer;
            }
            else
            {
                customer = this.comboBoxCustomer.SelectedItem;
            }

            if (customer != null)
            {
                CustomerControl detail = new CustomerControl(customer, true);
                MessageDialog.ShowDetailDisplay(detail, customer);
            }
        }

        private void cboProjectManagerName_ViewDetailButtonClick(object sender, EventArgs e)
        {
            Employee employee = null;

            if (DisplayOnly)
            {
                employee = PersistentObject.ProjectManager;
            }
            else
            {
                employee = this.comboBoxProjectManager.SelectedItem;
            }

            if (employee != null)
            {
                EmployeeControl detail = new EmployeeControl(employee, true);
                MessageDialog.ShowDetailDisplay(detail, employee);
            }
        }
        #endregion

        #region overriden methods

        protected override void DoCreateEventHandlers()
        {
            this.txtName.Validating += new System.ComponentModel.CancelEventHandler(this.txtName_Validating);
            this.cboCustomerLocality.SelectedValueChanged += new EventHandler(this.cboCustomerLocality_SelectedValueChanged);
            this.cboProjectManagerLocality.SelectedValueChanged += new EventHandler(this.cboProjectManagerLocality_SelectedValueChanged);
            this.cboProjectGroup.SelectedValueChanged += new EventHandler(this.cboProjectGroup_SelectedValueChanged);
            this.cboCustomerName.SelectedValueChanged += new EventHandler(this.cboCustomerName_SelectedValueChanged);
            this.cboProjectManagerName.SelectedValueChanged += new EventHandler(cboProjectManagerName_SelectedValueChanged);
        }

        protected override void UseResources()
        {
            this.lblNumber.Text = CoreTexts.Number + ":";
            this.lblName.Text = CoreTexts.Name + ":";
            this.lblCreateDate.Text = Texts.CreatedDate + ":";
            this.lblProjectGroup.Text = Texts.ProjectGroup + ":";
            this.lblProjectManager.Text = Texts.ProjectManager + ":";
            this.lblCustomer.Text = Texts.Customer + ":";
        }

        public override void FillControlFromObject()
        {
            this.txtNumber.Value = PersistentObject.Id;
            this.txtName.Text = PersistentObject.Name;

            if (PersistentObject.Customer != null)
            {
                this.comboBoxCustomerLocality.SelectedItem = PersistentObject.Customer.Locality;
                this.FillCustomers();
                this.comboBoxCustomer.SelectedItem = PersistentObject.Customer;
            }

            if (PersistentObject.ProjectManager != null)
            {
                this.comboBoxProjectManagerLocality.SelectedItem = PersistentObject.ProjectManager.Locality;
                this.FillProjectManagers();
                this.comboBoxProjectManager.SelectedItem = PersistentObject.ProjectManager;
            }

            this.comboBoxProjectGroup.SelectedItem = PersistentObject.ProjectGroup;
            this.txtCreateDate.Text = PersistentObject.Created.ToString();
        }

        protected override void FillObjectFromControl()
        {
            PersistentObject.Name = this.txtName.Text;
            PersistentObject.Customer = this.comboBoxCustomer.SelectedItem;
            PersistentObject.ProjectManager = this.comboBoxProjectManager.SelectedItem;
            PersistentObject.ProjectGroup = this.comboBoxProjectGroup.SelectedItem;
        }

        protected override void ValidateControl(Control item)
        {
            if ((item == null) || (item == this.txtName))
            {
                this.errProvider.SetError(this.txtName, PersistentObject.ValidateName(this.txtName.Text).Text);
            }

            if ((item == null) || (item == this.cboProjectGroup))
            {
                this.errProvider.SetError(this.cboProjectGroup, PersistentObject.ValidateProjectGroup(this.comboBoxProjectGroup.SelectedItem).Text);
            }

            if ((item == null) || (item == this.cboCustomerName))
            {
                this.errProvider.SetError(this.cboCustomerName, PersistentObject.ValidateCustomer(this.comboBoxCustomer.SelectedItem).Text);
            }

            if ((item == null) || (item == this.cboProjectManagerName))
            {
                this.errProvider.SetError(this.cboProjectManagerName, PersistentObject.ValidateProjectManager(this.comboBoxProjectManager.SelectedItem).Text);
            }
        }

        #endregion

        #region private methods

        /// <summary>
        /// Načte data do ovládacích prvků skupiny projektů a lokalit.
        /// </summary>
        private void FillComboBoxes()
        {
            comboBoxProjectGroup.FillData(((HelpDeskApplication)PersistentObject.Application).ProjectGroups);
            this.comboBoxCustomerLocality.FillData(((HelpDeskApplication)PersistentObject.Application).Localities);
            this.comboBoxProjectManagerLocality.FillData(((HelpDeskApplication)PersistentObject.Application).Localities);
        }

        /// <summary>
        /// Naplní seznam projektových manažerů podle vybrané lokality; bez vybrané lokality nabídne jen nové zaměstnance.
        /// </summary>
        private void FillProjectManagers()
        {
            if (DisplayOnly)
            {
                return;
            }

            if (comboBoxProjectManagerLocality.IsEmpty())
            {
                this.comboBoxProjectManager.FillData(((HelpDeskApplication)PersistentObject.Application).Employees.GetNewBusinessObjects());
            }
            else
            {
                this.comboBoxProjectManager.FillData(((HelpDeskApplication)PersistentObject.Application).Employees.GetByLocality(this.comboBoxProjectManagerLocality.SelectedItem, PersistentObject.State == RowState.NewRow));
            }
        }

        /// <summary>
        /// Naplní seznam zákazníků podle vybrané lokality; bez vybrané lokality nabídne jen nové zákazníky.
        /// </summary>
        private void FillCustomers()
        {
            if (DisplayOnly)
            {
                return;
            }
            
            if (comboBoxCustomerLocality.IsEmpty())
            {
                this.comboBoxCustomer.FillData(((HelpDeskApplication)PersistentObject.Application).Customers.GetNewBusinessObjects());
            }
            else
            {
                this.comboBoxCustomer.FillData(((HelpDeskApplication)PersistentObject.Application).Customers.GetCustomersByLocality(this.comboBoxCustomerLocality.SelectedItem));
            }
        }
        #endregion
        
        /// <summary> 
        /// Uvolněte všechny používané prostředky.
        /// </summary>
        /// <param name="disposing">true, když by se měl spravovaný prostředek odstranit; v opačném případě false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kód generovaný pomocí Návrháře komponent

        /// <summary> 
        /// Metoda vyžadovaná pro Návrháře - neupravovat
        /// obsah této metody v editoru kódu.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblNumber = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.lblCreateDate = new System.Windows.Forms.Label();
            this.lblProjectGroup = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.cboProjectGroup = new System.Windows.Forms.ComboBox();
            this.txtCreateDate = new System.Windows.Forms.TextBox();
            this.cboProjectManagerName = new ComboBoxWithDetail();
            this.cboCustomerName = new ComboBoxWithDetail();
            this.cboCustomerLocality = new System.Windows.Forms.ComboBox();
            this.cboProjectManagerLocality = new System.Windows.Forms.ComboBox();
            this.lblProjectManager = new System.Windows.Forms.Label();
            this.lblCustomer = new System.Windows.Forms.Label();
            this.txtNumber = new IntegerTextBox();
            this.SuspendLayout();
            // 
            // lblNumber
            // 
            this.lblNumber.AutoSize = true;
            this.lblNumber.Location = new System.Drawing.Point(6, 12);
            this.lblNumber.Name = "lblNumber";
            this.lblNumber.Size = new System.Drawing.Size(34, 13);
            this.lblNumber.TabIndex = 0;
            this.lblNumber.Text = "Číslo:";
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
            // lblCreateDate
            // 
            this.lblCreateDate.AutoSize = true;
            this.lblCreateDate.Location = new System.Drawing.Point(6, 64);
            this.lblCreateDate.Name = "lblCreateDate";
            this.lblCreateDate.Size = new System.Drawing.Size(90, 13);
            this.lblCreateDate.TabIndex = 4;
            this.lblCreateDate.Text = "Datum vytvoření:";
            // 
            // lblProjectGroup
            // 
            this.lblProjectGroup.AutoSize = true;
            this.lblProjectGroup.Location = new System.Drawing.Point(220, 64);
            this.lblProjectGroup.Name = "lblProjectGroup";
            this.lblProjectGroup.Size = new System.Drawing.Size(90, 13);
            this.lblProjectGroup.TabIndex = 6;
            this.lblProjectGroup.Text = "Skupina projektů:";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(104, 35);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(422, 20);
            this.txtName.TabIndex = 3;
            // 
            // cboProjectGroup
            // 
            this.cboProjectGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboProjectGroup.FormattingEnabled = true;
            this.cboProjectGroup.Location = new System.Drawing.Point(318, 61);
            this.cboProjectGroup.Name = "cboProjectGroup";
            this.cboProjectGroup.Size = new System.Drawing.Size(208, 21);
            this.cboProjectGroup.TabIndex = 7;
            // 
            // txtCreateDate
            // 
            this.txtCreateDate.Location = new System.Drawing.Point(104, 61);
            this.txtCreateDate.Name = "txtCreateDate";
            this.txtCreateDate.ReadOnly = true;
            this.txtCreateDate.Size = new System.Drawing.Size(100, 20);
            this.txtCreateDate.TabIndex = 5;
            this.txtCreateDate.TabStop = false;
            // 
            // cboProjectManagerName
            // 
            this.cboProjectManagerName.Location = new System.Drawing.Point(174, 113);
            this.cboProjectManagerName.Name = "cboProjectManagerName";
            this.cboProjectManagerName.Size = new System.Drawing.Size(352, 23);
            this.cboProjectManagerName.TabIndex = 13;
            this.cboProjectManagerName.ViewDetailButtonClick += new System.EventHandler(this.cboProjectManagerName_ViewDetailButtonClick);
            // 
            // cboCustomerName
            // 
            this.cboCustomerName.Location = new System.Drawing.Point(174, 86);
            this.cboCustomerName.Name = "cboCustomerName";
            this.cboCustomerName.Size = new System.Drawing.Size(352, 23);
            this.cboCustomerName.TabIndex = 10;
            this.cboCustomerName.ViewDetailButtonClick += new System.EventHandler(this.cboCustomerName_ViewDetailButtonClick);
            // 
            // cboCustomerLocality
            // 
            this.cboCustomerLocality.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCustomerLocality.FormattingEnabled = true;
            this.cboCustomerLocality.Location = new System.Drawing.Point(104, 87);
            this.cboCustomerLocality.Name = "cboCustomerLocality";
            this.cboCustomerLocality.Size = new System.Drawing.Size(63, 21);
            this.cboCustomerLocality.TabIndex = 9;
            // 
            // cboProjectManagerLocality
            // 
            this.cboProjectManagerLocality.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboProjectManagerLocality.FormattingEnabled = true;
            this.cboProjectManagerLocality.Location = new System.Drawing.Point(104, 114);
            this.cboProjectManagerLocality.Name = "cboProjectManagerLocality";
            this.cboProjectManagerLocality.Size = new System.Drawing.Size(63, 21);
            this.cboProjectManagerLocality.TabIndex = 12;
            // 
            // lblProjectManager
            // 
            this.lblProjectManager.AutoSize = true;
            this.lblProjectManager.Location = new System.Drawing.Point(6, 117);
            this.lblProjectManager.Name = "lblProjectManager";
            this.lblProjectManager.Size = new System.Drawing.Size(86, 13);
            this.lblProjectManager.TabIndex = 11;
            this.lblProjectManager.Text = "Projekt manažer:";
            // 
            // lblCustomer
            // 
            this.lblCustomer.AutoSize = true;
            this.lblCustomer.Location = new System.Drawing.Point(6, 90);
            this.lblCustomer.Name = "lblCustomer";
            this.lblCustomer.Size = new System.Drawing.Size(56, 13);
            this.lblCustomer.TabIndex = 8;
            this.lblCustomer.Text = "Zákazník:";
            // 
            // txtNumber
            // 
            this.txtNumber.Format = LanmeRel.Core.NumberStringFormat.NoFormat;
            this.txtNumber.Location = new System.Drawing.Point(104, 9);
            this.txtNumber.Name = "txtNumber";
            this.txtNumber.ReadOnly = true;
            this.txtNumber.Size = new System.Drawing.Size(100, 20);
            this.txtNumber.TabIndex = 1;
            this.txtNumber.TabStop = false;
            // 
            // ProjectControl
            // 
            this.Controls.Add(this.cboProjectManagerName);
            this.Controls.Add(this.cboCustomerName);
            this.Controls.Add(this.cboCustomerLocality);
            this.Controls.Add(this.cboProjectManagerLocality);
            this.Controls.Add(this.lblProjectManager);
            this.Controls.Add(this.lblCustomer);
            this.Controls.Add(this.txtCreateDate);
            this.Controls.Add(this.cboProjectGroup);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.txtNumber);
            this.Controls.Add(this.lblProjectGroup);
            this.Controls.Add(this.lblCreateDate);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.lblNumber);
            this.Name = "ProjectControl";
            this.Size = new System.Drawing.Size(542, 144);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
