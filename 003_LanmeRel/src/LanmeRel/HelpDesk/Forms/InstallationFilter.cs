/*
 * Provides a search panel for installations, made of text boxes and a set of linked combos.
 * DataFilter turns every filled field into a condition and joins them all with AND. The combos
 * drive one another through SelectedValueChanged handlers. Picking a locality refills both
 * customer combos, and the customer IC and name combos mirror each other. The agreement PIN and
 * name combos also mirror each other, and picking a PIN also sets the locality and the customer.
 * Picking a technology refills the equipment list. The Customer and Agreement properties let
 * callers preset selections through this same chain.
 */
namespace LanmeRel.HelpDesk.Forms.Lists
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using LanmeRel.Core.Data;
	using LanmeRel.Core.UI;
	using Installation = LanmeRel.HelpDesk.Business.Installation;
	using Locality = LanmeRel.HelpDesk.Business.Locality;
	using Customer = LanmeRel.HelpDesk.Business.Customer;
	using Agreement = LanmeRel.HelpDesk.Business.Agreement;
	using Technology = LanmeRel.HelpDesk.Business.Technology;
	using Equipment = LanmeRel.HelpDesk.Business.Equipment;
	using Application = LanmeRel.HelpDesk.Business.HelpDeskApplication;
	using FilterExpression = LanmeRel.Core.Data.IDataFilter;
	using FilterAnd = LanmeRel.Core.Data.DataFilterGroup;
	using InstallationView = LanmeRel.HelpDesk.Data.InstallationTable;
	using LanmeRel.HelpDesk.Resources;

	public class InstallationFilter : FilterControl<Installation>
	{
		#region controls

		private IContainer components;

		private TextBox txtName;
		private Label lblName;
		private Label lblCode;
		private TextBox txtCode;
		private TextBox txtEquipmentString;
		private Label lblEquipmentString;
		private Label lblCustomer;
		private ComboBox cboCustomerName;
		private ComboBox cboCustomerLocality;
		private ComboBox cboCustomerIc;
		private ComboBox cboAgreementName;
		private ComboBox cboAgreementPin;
		private Label lblAgreement;
		private Label lblTechnology;
		private ComboBox cboTechnology;
		private ComboBox cboEquipment;
		private Label lblTown;
		private Label lblAddress;
		private TextBox txtTown;
		private TextBox txtAddress;



		private ComboBoxHelper<Locality> comboBoxCustomerLocality;
		private ComboBoxHelper<Customer> comboBoxCustomerIc;
		private ComboBoxHelper<Customer> comboBoxCustomerName;
		private ComboBoxHelper<Agreement> comboBoxAgreementPin;
		private ComboBoxHelper<Agreement> comboBoxAgreementName;
		private ComboBoxHelper<Technology> comboBoxTechnology;
		private ComboBoxHelper<Equipment> comboBoxEquipment;

		#endregion

		/// <summary>
		/// The locality, agreement and technology combos are filled from the application here. The
		/// customer and equipment combos start empty and are filled only by the cascade handlers.
		/// </summary>
		public InstallationFilter(Application application) : base(application)
		{
			InitializeComponent();
			txtName.MaxLength = 64;
			txtCode.MaxLength = 32;
			txtTown.MaxLength = 32;
			txtAddress.MaxLength = 64;
			txtEquipmentString.MaxLength = 16;

			comboBoxCustomerLocality = new ComboBoxHelper<Locality>(cboCustomerLocality, false);
			comboBoxCustomerLocality.FillData(application.Localities);

			// The customer lists are left unfilled here. ChangeCboCustomerView fills them once the
			// locality selection changes.
			comboBoxCustomerIc = new ComboBoxHelper<Customer>(cboCustomerIc, false, true);
			comboBoxCustomerName = new ComboBoxHelper<Customer>(cboCustomerName, false);

			comboBoxAgreementPin = new ComboBoxHelper<Agreement>(cboAgreementPin, false);
			comboBoxAgreementPin.FillData(application.Agreements);
			comboBoxAgreementName = new ComboBoxHelper<Agreement>(cboAgreementName, false, true);
			comboBoxAgreementName.FillData(application.Agreements);

			comboBoxTechnology = new ComboBoxHelper<Technology>(cboTechnology, false);
			comboBoxTechnology.FillData(application.Technologies);

			comboBoxEquipment = new ComboBoxHelper<Equipment>(cboEquipment, false);

			// Handlers are attached only after all the FillData calls above. This means those
			// initial fills cannot set off the cascade into combos that are not yet populated.
			CreateEventHandlers();
		}


		/// <summary>
		/// Uvolní všechny používané prostředky.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}


		#region Vygenerováno pomocí Návrháře formuláře kopmonent
		/// <summary>
		/// Metoda vyžadovaná pro podporu designeru - neupravujte
		/// obsah této metody v editoru kódu.
		/// </summary>
		private void InitializeComponent()
		{
			this.txtName = new System.Windows.Forms.TextBox();
			this.lblName = new System.Windows.Forms.Label();
			this.lblCode = new System.Windows.Forms.Label();
			this.txtCode = new System.Windows.Forms.TextBox();
			this.txtEquipmentString = new System.Windows.Forms.TextBox();
			this.lblEquipmentString = new System.Windows.Forms.Label();
			this.lblCustomer = new System.Windows.Forms.Label();
			this.cboCustomerName = new System.Windows.Forms.ComboBox();
			this.cboCustomerLocality = new System.Windows.Forms.ComboBox();
			this.cboCustomerIc = new System.Windows.Forms.ComboBox();
			this.cboAgreementName = new System.Windows.Forms.ComboBox();
			this.cboAgreementPin = new System.Windows.Forms.ComboBox();
			this.lblAgreement = new System.Windows.Forms.Label();
			this.lblTechnology = new System.Windows.Forms.Label();
			this.cboTechnology = new System.Windows.Forms.ComboBox();
			this.cboEquipment = new System.Windows.Forms.ComboBox();
			this.lblTown = new System.Windows.Forms.Label();
			this.lblAddress = new System.Windows.Forms.Label();
			this.txtTown = new System.Windows.Forms.TextBox();
			this.txtAddress = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// txtName
			// 
			this.txtName.Location = new System.Drawing.Point(82, 9);
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(158, 20);
			this.txtName.TabIndex = 1;
			// 
			// lblName
			// 
			this.lblName.AutoSize = true;
			this.lblName.Location = new System.Drawing.Point(7, 13);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(41, 13);
			this.lblName.TabIndex = 0;
			this.lblName.Text = "Název:";
			// 
			// lblCode
			// 
			this.lblCode.AutoSize = true;
			this.lblCode.Location = new System.Drawing.Point(246, 12);
			this.lblCode.Name = "lblCode";
			this.lblCode.Size = new System.Drawing.Size(29, 13);
			this.lblCode.TabIndex = 2;
			this.lblCode.Text = "Kód:";
			// 
			// txtCode
			// 
			this.txtCode.Location = new System.Drawing.Point(295, 9);
			this.txtCode.Name = "txtCode";
			this.txtCode.Size = new System.Drawing.Size(86, 20);
			this.txtCode.TabIndex = 3;
			// 
			// txtEquipmentString
			// 
			this.txtEquipmentString.Location = new System.Drawing.Point(436, 9);
			this.txtEquipmentString.Name = "txtEquipmentString";
			this.txtEquipmentString.Size = new System.Drawing.Size(197, 20);
			this.txtEquipmentString.TabIndex = 5;
			// 
			// lblEquipmentString
			// 
			this.lblEquipmentString.AutoSize = true;
			this.lblEquipmentString.Location = new System.Drawing.Point(393, 13);
			this.lblEquipmentString.Name = "lblEquipmentString";
			this.lblEquipmentString.Size = new System.Drawing.Size(37, 13);
			this.lblEquipmentString.TabIndex = 4;
			this.lblEquipmentString.Text = "String:";
			// 
			// lblCustomer
			// 
			this.lblCustomer.AutoSize = true;
			this.lblCustomer.Location = new System.Drawing.Point(6, 65);
			this.lblCustomer.Name = "lblCustomer";
			this.lblCustomer.Size = new System.Drawing.Size(56, 13);
			this.lblCustomer.TabIndex = 10;
			this.lblCustomer.Text = "Zákazník:";
			// 
			// cboCustomerName
			// 
			this.cboCustomerName.FormattingEnabled = true;
			this.cboCustomerName.Location = new System.Drawing.Point(246, 62);
			this.cboCustomerName.Name = "cboCustomerName";
			this.cboCustomerName.Size = new System.Drawing.Size(387, 21);
			this.cboCustomerName.TabIndex = 13;
			// 
			// cboCustomerLocality
			// 
			this.cboCustomerLocality.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboCustomerLocality.FormattingEnabled = true;
			this.cboCustomerLocality.Location = new System.Drawing.Point(82, 62);
			this.cboCustomerLocality.Name = "cboCustomerLocality";
			this.cboCustomerLocality.Size = new System.Drawing.Size(65, 21);
			this.cboCustomerLocality.TabIndex = 11;
			// 
			// cboCustomerIc
			// 
			this.cboCustomerIc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboCustomerIc.FormattingEnabled = true;
			this.cboCustomerIc.Location = new System.Drawing.Point(153, 62);
			this.cboCustomerIc.Name = "cboCustomerIc";
			this.cboCustomerIc.Size = new System.Drawing.Size(87, 21);
			this.cboCustomerIc.TabIndex = 12;
			// 
			// cboAgreementName
			// 
			this.cboAgreementName.FormattingEnabled = true;
			this.cboAgreementName.Location = new System.Drawing.Point(153, 89);
			this.cboAgreementName.Name = "cboAgreementName";
			this.cboAgreementName.Size = new System.Drawing.Size(480, 21);
			this.cboAgreementName.TabIndex = 16;
			// 
			// cboAgreementPin
			// 
			this.cboAgreementPin.FormattingEnabled = true;
			this.cboAgreementPin.Location = new System.Drawing.Point(82, 89);
			this.cboAgreementPin.Name = "cboAgreementPin";
			this.cboAgreementPin.Size = new System.Drawing.Size(65, 21);
			this.cboAgreementPin.TabIndex = 15;
			// 
			// lblAgreement
			// 
			this.lblAgreement.AutoSize = true;
			this.lblAgreement.Location = new System.Drawing.Point(6, 92);
			this.lblAgreement.Name = "lblAgreement";
			this.lblAgreement.Size = new System.Drawing.Size(51, 13);
			this.lblAgreement.TabIndex = 14;
			this.lblAgreement.Text = "Smlouva:";
			// 
			// lblTechnology
			// 
			this.lblTechnology.AutoSize = true;
			this.lblTechnology.Location = new System.Drawing.Point(7, 119);
			this.lblTechnology.Name = "lblTechnology";
			this.lblTechnology.Size = new System.Drawing.Size(69, 13);
			this.lblTechnology.TabIndex = 17;
			this.lblTechnology.Text = "Technologie:";
			// 
			// cboTechnology
			// 
			this.cboTechnology.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboTechnology.FormattingEnabled = true;
			this.cboTechnology.Location = new System.Drawing.Point(82, 116);
			this.cboTechnology.Name = "cboTechnology";
			this.cboTechnology.Size = new System.Drawing.Size(299, 21);
			this.cboTechnology.TabIndex = 18;
			// 
			// cboEquipment
			// 
			this.cboEquipment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboEquipment.FormattingEnabled = true;
			this.cboEquipment.Location = new System.Drawing.Point(396, 116);
			this.cboEquipment.Name = "cboEquipment";
			this.cboEquipment.Size = new System.Drawing.Size(237, 21);
			this.cboEquipment.TabIndex = 19;
			// 
			// lblTown
			// 
			this.lblTown.AutoSize = true;
			this.lblTown.Location = new System.Drawing.Point(7, 39);
			this.lblTown.Name = "lblTown";
			this.lblTown.Size = new System.Drawing.Size(39, 13);
			this.lblTown.TabIndex = 6;
			this.lblTown.Text = "Město:";
			// 
			// lblAddress
			// 
			this.lblAddress.AutoSize = true;
			this.lblAddress.Location = new System.Drawing.Point(246, 38);
			this.lblAddress.Name = "lblAddress";
			this.lblAddress.Size = new System.Drawing.Size(43, 13);
			this.lblAddress.TabIndex = 8;
			this.lblAddress.Text = "Adresa:";
			// 
			// txtTown
			// 
			this.txtTown.Location = new System.Drawing.Point(82, 36);
			this.txtTown.Name = "txtTown";
			this.txtTown.Size = new System.Drawing.Size(158, 20);
			this.txtTown.TabIndex = 7;
			// 
			// txtAddress
			// 
			this.txtAddress.Location = new System.Drawing.Point(295, 35);
			this.txtAddress.Name = "txtAddress";
			this.txtAddress.Size = new System.Drawing.Size(338, 20);
			this.txtAddress.TabIndex = 9;
			// 
			// InstallationFilter
			// 
			this.Controls.Add(this.txtAddress);
			this.Controls.Add(this.txtTown);
			this.Controls.Add(this.lblAddress);
			this.Controls.Add(this.lblTown);
			this.Controls.Add(this.lblTechnology);
			this.Controls.Add(this.cboTechnology);
			this.Controls.Add(this.cboEquipment);
			this.Controls.Add(this.cboAgreementName);
			this.Controls.Add(this.cboAgreementPin);
			this.Controls.Add(this.lblAgreement);
			this.Controls.Add(this.lblCustomer);
			this.Controls.Add(this.cboCustomerName);
			this.Controls.Add(this.cboCustomerLocality);
			this.Controls.Add(this.cboCustomerIc);
			this.Controls.Add(this.lblEquipmentString);
			this.Controls.Add(this.txtEquipmentString);
			this.Controls.Add(this.txtCode);
			this.Controls.Add(this.lblCode);
			this.Controls.Add(this.txtName);
			this.Controls.Add(this.lblName);
			this.Name = "InstallationFilter";
			this.Size = new System.Drawing.Size(644, 147);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// The getter reads the name combo. The setter ignores null, so assigning null keeps the
		/// current selection.
		/// </summary>
		public Customer Customer
		{
			get
			{
				return comboBoxCustomerName.SelectedItem;
			}
			set
			{
				if (value != null)
				{
					// The locality is set first because its handler refills the customer lists. If
					// the customer were selected before that, the refill could replace the list it
					// was just selected from.
					comboBoxCustomerLocality.SelectedItem = value.Locality;
					// The name handler then copies this customer into the IC combo as well.
					comboBoxCustomerName.SelectedItem = value;
				}
			}
		}

		/// <summary>
		/// Setting the name combo fires its handler, which mirrors the value into the PIN combo.
		/// The PIN handler in turn sets the locality and customer.
		/// </summary>
		public Agreement Agreement
		{
			get
			{
				return comboBoxAgreementName.SelectedItem;
			}
			set
			{
				if (value != null)
				{
					comboBoxAgreementName.SelectedItem = value;
				}
			}
		}

		public override FilterExpression DataFilter
		{
			get
			{
				// Starts as an AND group, so each condition added below narrows the result. If
				// every field is empty, the group is returned with no conditions.
				FilterAnd filter = new FilterAnd(LogicalOperator.OperatorAND);

				// Text fields are included only when non-empty. For example, a name and a town
				// give two conditions.
				if (txtName.Text != "")
					filter.Add(InstallationView.Instance.WithName(txtName.Text));
				if (txtCode.Text != "")
					filter.Add(InstallationView.Instance.WithCode(txtCode.Text));
				if (txtEquipmentString.Text != "")
					filter.Add(InstallationView.Instance.WithEquipmentString(txtEquipmentString.Text));
				if (txtTown.Text != "")
					filter.Add(InstallationView.Instance.WithTown(txtTown.Text));
				if (txtAddress.Text != "")
					filter.Add(InstallationView.Instance.WithAddress(txtAddress.Text));

				// An agreement PIN takes precedence over the customer. When a PIN is chosen, only
				// the PIN condition is added and the customer combo is ignored, even though the
				// PIN handler will have set it to that agreement's customer.
				if (comboBoxAgreementPin.IsEmpty())
				{
					if (!comboBoxCustomerName.IsEmpty())
						filter.Add(InstallationView.Instance.WithIdCustomer(comboBoxCustomerName.SelectedItem.Id.Value));
				}
				else
				{
					filter.Add(InstallationView.Instance.WithPin(comboBoxAgreementPin.SelectedItem.Id.Value));
				}
				if (!comboBoxTechnology.IsEmpty())
					filter.Add(InstallationView.Instance.WithIdTechnology(comboBoxTechnology.SelectedItem.Id.Value));
				// Equipment can only be non-empty after a technology was picked, since its list
				// comes from ChangeCboEquipmentView.
				if (!comboBoxEquipment.IsEmpty())
					filter.Add(InstallationView.Instance.WithIdEquipment(comboBoxEquipment.SelectedItem.Id.Value));

				return filter;
			}
		}

		#region EventHandler

		private void OnCboCustomerLocalitySelectedValueChanged(object sender, EventArgs e)
		{
			ChangeCboCustomerView();
		}

		/// <summary>
		/// The IC and name combos hold the same customer objects. Copying the selection keeps both
		/// showing the same customer.
		/// </summary>
		private void OnCboCustomerIcSelectedValueChanged(object sender, EventArgs e)
		{
			comboBoxCustomerName.SelectedItem = comboBoxCustomerIc.SelectedItem;
		}

		private void OnCboCustomerNameSelectedValueChanged(object sender, EventArgs e)
		{
			comboBoxCustomerIc.SelectedItem = comboBoxCustomerName.SelectedItem;
		}

		/// <summary>
		/// When a PIN is chosen, the locality is set before the customer so that the locality
		/// handler's refill runs first, as in the Customer setter. The PIN is then mirrored into
		/// the name combo.
		/// </summary>
		private void OnCboAgreementPinSelectedValueChanged(object sender, EventArgs e)
		{
			if (!comboBoxAgreementPin.IsEmpty())
			{
				comboBoxCustomerLocality.SelectedItem = comboBoxAgreementPin.SelectedItem.Customer.Locality;
				if (comboBoxAgreementPin.SelectedItem != null)
					comboBoxCustomerName.SelectedItem = comboBoxAgreementPin.SelectedItem.Customer;
			}
			// Runs even when the PIN combo is empty, so clearing the PIN also clears the agreement
			// name.
			comboBoxAgreementName.SelectedItem = comboBoxAgreementPin.SelectedItem;
		}

		private void OnCboAgreementNameSelectedValueChanged(object sender, EventArgs e)
		{
			comboBoxAgreementPin.SelectedItem = comboBoxAgreementName.SelectedItem;
		}

		private void OnCboTechnologySelectedValueChanged(object sender, EventArgs e)
		{
			ChangeCboEquipmentView();
		}

		/// <summary>
		/// This is called only from the locality handler. Refilling both combos from the same
		/// source keeps the IC and name lists in step for the mirroring handlers.
		/// </summary>
		private void ChangeCboCustomerView()
		{
			// With no locality chosen, both customer combos are emptied (GetNewBusinessObjects gives
			// an empty copy); otherwise they list the customers of that locality.
			if (comboBoxCustomerLocality.IsEmpty())
			{
				comboBoxCustomerName.FillData(((Application) Application).Customers.GetNewBusinessObjects());
				comboBoxCustomerIc.FillData(((Application) Application).Customers.GetNewBusinessObjects());
			}
			else
			{
				comboBoxCustomerName.FillData(((Application) Application).Customers.GetCustomersByLocality(comboBoxCustomerLocality.SelectedItem));
				comboBoxCustomerIc.FillData(((Application) Application).Customers.GetCustomersByLocality(comboBoxCustomerLocality.SelectedItem));
			}
		}

		/// <summary>
		/// Equipment depends entirely on the technology. No technology gives FillData(null);
		/// otherwise the list holds that technology's Equipments.
		/// </summary>
		private void ChangeCboEquipmentView()
		{
			if (comboBoxTechnology.IsEmpty())
			{
				comboBoxEquipment.FillData(null);
			}
			else
			{
				comboBoxEquipment.FillData(comboBoxTechnology.SelectedItem.Equipments);
			}
		}

		/// <summary>
		/// The equipment combo gets no handler because nothing depends on its selection.
		/// </summary>
		private void CreateEventHandlers()
		{
			cboCustomerLocality.SelectedValueChanged += new EventHandler(OnCboCustomerLocalitySelectedValueChanged);
			cboCustomerIc.SelectedValueChanged += new EventHandler(OnCboCustomerIcSelectedValueChanged);
			cboCustomerName.SelectedValueChanged += new EventHandler(OnCboCustomerNameSelectedValueChanged);
			cboAgreementPin.SelectedValueChanged += new EventHandler(OnCboAgreementPinSelectedValueChanged);
			cboAgreementName.SelectedValueChanged += new EventHandler(OnCboAgreementNameSelectedValueChanged);
			cboTechnology.SelectedValueChanged += new EventHandler(OnCboTechnologySelectedValueChanged);
		}

		#endregion


		/// <summary>
		/// Resets every text box to empty and clears every combo helper, the same fields DataFilter
		/// reads.
		/// </summary>
		public override void Clear()
		{
			txtName.Text = "";
			txtCode.Text = "";
			txtEquipmentString.Text = "";
			txtTown.Text = "";
			txtAddress.Text = "";
			comboBoxCustomerLocality.Clear();
			comboBoxCustomerIc.Clear();
			comboBoxCustomerName.Clear();
			comboBoxAgreementPin.Clear();
			comboBoxAgreementName.Clear();
			comboBoxTechnology.Clear();
			comboBoxEquipment.Clear();
		}

		/// <summary>
		/// Replaces the designer's label text with resource strings, adding a trailing colon to
		/// each.
		/// </summary>
		protected override void UseResources()
		{
			lblName.Text = LanmeRel.Core.Resources.CoreTexts.Name + ":";
			lblCode.Text = LanmeRel.Core.Resources.CoreTexts.Code + ":";

			lblEquipmentString.Text = Texts.String + ":";
			lblCustomer.Text = Texts.Customer + ":";
			lblAgreement.Text = Texts.Agreement + ":";
			lblTechnology.Text = Texts.Technology + ":";
			lblTown.Text = Texts.Town + ":";
			lblAddress.Text = Texts.Address + ":";
		}
	}
}
