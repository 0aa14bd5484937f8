using System;
using System.Windows.Forms;
using LanmeRel.Core;
using LanmeRel.Core.Data;
using LanmeRel.Core.UI;
using RequestApplication = LanmeRel.HelpDesk.Business.HelpDeskApplication;
using RequestStateType = LanmeRel.HelpDesk.Reports.ClosedStateFilter;
using DataFilter = LanmeRel.Core.Data.IDataFilter;
using DataFilterList = LanmeRel.Core.Data.DataFilterGroup;
using ListOperatorType = LanmeRel.Core.Data.LogicalOperator;
using OperatorType = LanmeRel.Core.Data.RelationalOperator;
using DateTimeHelper = LanmeRel.Core.CoreConstants;
using RequestTable = LanmeRel.HelpDesk.Data.THdRequest;
using LanmeRel.Core.Data.SqlServer;
using LanmeRel.Core.Resources;
using LanmeRel.HelpDesk.Business;
using LanmeRel.HelpDesk.Data;
using LanmeRel.HelpDesk.Resources;


namespace LanmeRel.HelpDesk.Application
{
	/// <summary>
	/// Zajišťuje uživatelské rozhraní pro určení filtru nad seznamem požadavků.
	/// </summary>
	public partial class RequestFilter : FilterControl<Request>
	{
		private RequestStateType requestStateType;
		private bool enabledChangeRequestState;

		// Definice comboBoxů se speciálním chováním
		private ComboBoxHelper<RequestType> comboBoxRequestType;
		private ComboBoxHelper<BusinessRelation> comboBoxBusinessRelation;

		private ComboBoxHelper<Technology> comboBoxTechnology;
		private ComboBoxHelper<Equipment> comboBoxEquipment;
		private ComboBoxHelper<Failure> comboBoxFailure;

		private ComboBoxHelper<Locality> comboBoxCustomerLocality;
		private ComboBoxHelper<Customer> comboBoxCustomerIc;
		private ComboBoxHelper<Customer> comboBoxCustomerName;


		private ComboBoxHelper<Employee> comboBoxOperatorName;
		private ComboBoxHelper<Agreement> comboBoxAgreementPin;
		private ComboBoxHelper<Agreement> comboBoxAgreementName;
		private ComboBoxHelper<Employee> comboBoxTechnicianName;

		/// <summary>
		/// Vytvoří instanci uživatelského rozhraní pro určení filtru nad seznamem požadavků.
		/// </summary>
		/// <param name="application">Instance aplikace.</param>
		/// <param name="requestStateType">Typ stavu požadavků.</param>
		/// <param name="enabledChangeRequestState">Je možnost změny stavu požadavků povolena?</param>
		public RequestFilter(RequestApplication application, RequestStateType requestStateType, bool enabledChangeRequestState)
			: base(application)
		{
			// InitializeComponent must run first. The MyComboBox wrappers and the event handlers
			// below take the designer-created combo boxes.
			InitializeComponent();

			// Uložení vlastních argumentů
			this.requestStateType = requestStateType;
			this.enabledChangeRequestState = enabledChangeRequestState;

			//- Inicializace prvků v rozhraní ------------------------------------------

			// Zaškrtnutí stavů požadavků podle typu stavu
			SetByAccessRights();

			// Definice comboBoxů se speciálním chováním

			// Druh požadavku
			comboBoxRequestType = new ComboBoxHelper<RequestType>(cboRequestType, false);
			// These pickers are filled once from the application lists. Equipment and failure
			// start empty and are filled only by the technology and equipment handlers.
			comboBoxRequestType.FillData(application.RequestTypes);

			// Obchodní vztah
			comboBoxBusinessRelation = new ComboBoxHelper<BusinessRelation>(cboBusinessRelation, false);
			comboBoxBusinessRelation.FillData(application.BusinessRelations);

			// Technologie
			comboBoxTechnology = new ComboBoxHelper<Technology>(cboTechnology, false);
			comboBoxTechnology.FillData(application.Technologies);
			
            // Typ zařízení
			comboBoxEquipment = new ComboBoxHelper<Equipment>(cboEquipment, false);

			// Typ závady
			comboBoxFailure = new ComboBoxHelper<Failure>(cboFailure, false);
			
            // Lokalita
			comboBoxCustomerLocality = new ComboBoxHelper<Locality>(cboCustomerLocality, false);
			comboBoxCustomerLocality.FillData(application.Localities);
			
            // Zákazník - IČ
			comboBoxCustomerIc = new ComboBoxHelper<Customer>(cboCustomerIc, false, true);
			
            // Zákazník - nazeu
			comboBoxCustomerName = new ComboBoxHelper<Customer>(cboCustomerName, false);

			// Operátor
			comboBoxOperatorName = new ComboBoxHelper<Employee>(cboOperatorName, false);
			comboBoxOperatorName.FillData(application.Employees);
			
            // Číslo smlouvy
			comboBoxAgreementPin = new ComboBoxHelper<Agreement>(cboAgreementPin, false);
			comboBoxAgreementPin.FillData(application.Agreements);
			
            // Název smlouvy
			comboBoxAgreementName = new ComboBoxHelper<Agreement>(cboAgreementName, false, true);
			comboBoxAgreementName.FillData(application.Agreements);

			// Technik
			comboBoxTechnicianName = new ComboBoxHelper<Employee>(cboTechnicianName, false);
			comboBoxTechnicianName.FillData(application.Employees);

			//- Registrace obsluh událostí interních prvků rozhraní --------------------

			cboTechnology.SelectedValueChanged += cboTechnology_SelectedValueChanged;
			cboEquipment.SelectedValueChanged += cboEquipment_SelectedValueChanged;
			cboCustomerLocality.SelectedValueChanged += cboCustomerLocality_SelectedValueChanged;
			cboCustomerIc.SelectedValueChanged += cboCustomerIc_SelectedValueChanged;
			cboCustomerName.SelectedValueChanged += cboCustomerName_SelectedValueChanged;
			cboAgreementPin.SelectedValueChanged += cboAgreementPin_SelectedValueChanged;
			cboAgreementName.SelectedValueChanged += cboAgreementName_SelectedValueChanged;
		}

		/// <summary>
		/// Obsluha události změny výběru typu technologie.
		/// </summary>
		private void cboTechnology_SelectedValueChanged(object sender, EventArgs e)
		{
			// Podle technologie Nastaví seznam typů zařízení
			ReFillEquipment();
		}

		/// <summary>
		/// Obsluha události změny výběru typu zařízení.
		/// </summary>
		private void cboEquipment_SelectedValueChanged(object sender, EventArgs e)
		{
			// Podle typu zařízení Nastaví seznam typů závad
			ReFillFailure();
		}

		/// <summary>
		/// Obsluha události změny výběru lokality zákazníka.
		/// </summary>
		private void cboCustomerLocality_SelectedValueChanged(object sender, EventArgs e)
		{
			// Podle lokality nastaví seznam zákazníků
			ReFillCustomer();
		}

		/// <summary>
		/// Obsluha události změny výběru IČ zákazníka.
		/// </summary>
		private void cboCustomerIc_SelectedValueChanged(object sender, EventArgs e)
		{
			// Nastaví odpovídající zákazník
			comboBoxCustomerName.SelectedItem = comboBoxCustomerIc.SelectedItem;
		}
		
        /// <summary>
		/// Obsluha události změny výběru názvu zákazníka.
		/// </summary>
		private void cboCustomerName_SelectedValueChanged(object sender, EventArgs e)
		{
			// Nastaví odpovídající zákazník
			comboBoxCustomerIc.SelectedItem = comboBoxCustomerName.SelectedItem;
		}

		/// <summary>
		/// Obsluha události změny výběru čísla smlouvy.
		/// </summary>
		private void cboAgreementPin_SelectedValueChanged(object sender, EventArgs e)
		{
			// Pokud je vybráno číslo smlouvy, nastaví se odpovídající zákazník.
			if (!comboBoxAgreementPin.IsEmpty())
			{
				// Nastaví odpovídající lokalitu zákazníka.
				comboBoxCustomerLocality.SelectedItem = comboBoxAgreementPin.SelectedItem.Customer.Locality;
				
                // Nastaví odpovídající název zákazníka (bude indukovat nastavení IČ a řady vlivem navázaného chování)
				if (comboBoxAgreementPin.SelectedItem != null)
					comboBoxCustomerName.SelectedItem = comboBoxAgreementPin.SelectedItem.Customer;
			}
			
            // Nastaví odpovídající název smlouvy
			comboBoxAgreementName.SelectedItem = comboBoxAgreementPin.SelectedItem;
		}
		
        /// <summary>
		/// Obsluha události změny výběru názvu smlouvy.
		/// </summary>
		private void cboAgreementName_SelectedValueChanged(object sender, EventArgs e)
		{
			// Nastaví odpovídající číslo smlouvy
			comboBoxAgreementPin.SelectedItem = comboBoxAgreementName.SelectedItem;
		}


		/// <summary>
		/// Obsahuje zákazníka nebo nastaví příslušné nabídky při jeho nastavení.
		/// </summary>
		public Customer Customer
		{
			// This returns the name picker's selection, not the IČ picker's. The two only agree
			// after the sync handlers have run.
			get { return comboBoxCustomerName.SelectedItem; }
			set
			{
				if (value != null)
				{
					// The locality must be set first, because it refills the customer lists that
					// the next line selects from. A null value is ignored, so this setter can
					// never clear the customer.
					comboBoxCustomerLocality.SelectedItem = value.Locality;
					comboBoxCustomerName.SelectedItem = value;
				}
			}
		}
		
        /// <summary>
		/// Získá filtr nastavený na základě hodnot v rozhraní.
		/// </summary>
		public override DataFilter DataFilter
		{
			get
			{
				// All conditions are joined with AND. With every field empty, the list stays empty
				// and the returned filter adds no restriction. Text boxes are tested against ""
				// only, so a value made of spaces still becomes a condition.
				DataFilterList dataFilter = new DataFilterList(ListOperatorType.OperatorAND);

				// Id
				if (txtId.Text != "")
					dataFilter.Add(RequestTable.Instance.CreatePrimaryKeyCondition(txtId.Value.Value));

				// Číslo projektu
				if (txtProjectNumber.Text != "")
					dataFilter.Add(RequestTable.Instance.CreateByIdProject(txtProjectNumber.Value.Value));

				// Název projektu
				if (txtProjectName.Text != "")
					dataFilter.Add(ProjectTable.Instance.GetNamePredicate(txtProjectName.Text));
				
                // Operátor
				if (!comboBoxOperatorName.IsEmpty())
					dataFilter.Add(RequestTable.Instance.CreateByIdOperator(comboBoxOperatorName.SelectedItem.Id.Value));

				// Druh požadavku
				if (!comboBoxRequestType.IsEmpty())
					dataFilter.Add(RequestTable.Instance.CreateByIdRequestType(comboBoxRequestType.SelectedItem.Id.Value));

				// Obchodní vztah
				if (!comboBoxBusinessRelation.IsEmpty())
					dataFilter.Add(RequestTable.Instance.CreateByIdBusinessRelation(comboBoxBusinessRelation.SelectedItem.Id.Value));

				// Technologie
				if (!comboBoxTechnology.IsEmpty())
					dataFilter.Add(RequestTable.Instance.CreateByIdTechnology(comboBoxTechnology.SelectedItem.Id.Value));

				// Typ zařízení
				if (!comboBoxEquipment.IsEmpty())
					dataFilter.Add(RequestTable.Instance.CreateByIdEquipment(comboBoxEquipment.SelectedItem.Id.Value));

				// Typ závady
				if (!comboBoxFailure.IsEmpty())
					dataFilter.Add(RequestTable.Instance.CreateByIdFailure(comboBoxFailure.SelectedItem.Id.Value)); 

				// Zákazník nebo smlouva
				if (comboBoxAgreementPin.IsEmpty())
				{
					// Zákazník
					if (!comboBoxCustomerName.IsEmpty())
						dataFilter.Add(RequestTable.Instance.CreateByIdCustomer(comboBoxCustomerName.SelectedItem.Id.Value));
				}
				else
				{
					// Smlouva
					dataFilter.Add(RequestTable.Instance.CreateByPin(comboBoxAgreementPin.SelectedItem.Id.Value));
				}

				// Popis
				if (txtDescription.Text != "")
					dataFilter.Add(RequestTable.Instance.CreateLikeCustomerDescription(txtDescription.Text));

				// Interní popis
				if (txtInternalDescription.Text != "")
					dataFilter.Add(RequestTable.Instance.CreateLikeInternalDescription(txtInternalDescription.Text));

				// Stav požadavku
				if (!chkOpened.Checked)
					dataFilter.Add(RequestTable.Instance.CreateByRequestState(1, OperatorType.NotEquals));
				// Each cleared state box adds a "state not equal" condition under the outer AND,
				// so clearing all four boxes excludes states 1, 2, 3 and 99 together. Checked
				// boxes add nothing, so with all four checked the state is not restricted at all.
				if (!chkForwarded.Checked)
					dataFilter.Add(RequestTable.Instance.CreateByRequestState(2, OperatorType.NotEquals));
				if (!chkSolved.Checked)
					dataFilter.Add(RequestTable.Instance.CreateByRequestState(3, OperatorType.NotEquals));
				if (!chkClosed.Checked)
					dataFilter.Add(RequestTable.Instance.CreateByRequestState(99, OperatorType.NotEquals));

				// Technik
				if (!comboBoxTechnicianName.IsEmpty())
					dataFilter.Add(RequestTable.Instance.CreateByIdTechnician(comboBoxTechnicianName.SelectedItem.Id.Value));

				// Zalozeno
				if (txtRequestTimeFrom.Value != null || txtRequestTimeTo.Value != null)
					dataFilter.Add(RequestTable.Instance.CreateBetweenRequestTime(
						DateTimeHelper.DateTimeFrom(txtRequestTimeFrom.Value), DateTimeHelper.DateTimeTo(txtRequestTimeTo.Value)));

				// Termin ukonceni
				if (txtLevelEstimatedTimeFrom.Value != null || txtLevelEstimatedTimeTo.Value != null)
					dataFilter.Add(RequestTable.Instance.CreateBetweenLevelEstimatedTime(
						DateTimeHelper.DateTimeFrom(txtLevelEstimatedTimeFrom.Value), DateTimeHelper.DateTimeTo(txtLevelEstimatedTimeTo.Value)));

				// Skutecne ukonceno
				if (txtRequestEndTimeFrom.Value != null || txtRequestEndTimeTo.Value != null)
					dataFilter.Add(RequestTable.Instance.CreateBetweenRequestEndTime(
						DateTimeHelper.DateTimeFrom(txtRequestEndTimeFrom.Value), DateTimeHelper.DateTimeTo(txtRequestEndTimeTo.Value)));

				return dataFilter;
			}
		}

		//- Interní metody pro obsluhu rozhraní ------------------------------------

		/// <summary>
		/// Podle předaného typu stavu požadavků zaškrtne políčka typů stavů požadavků.
		/// </summary>
		private void SetByAccessRights()
		{
			// Nastavení zaškrtnutí checkboxů se stavy požadavků.
			chkOpened.Checked = requestStateType == RequestStateType.Unclosed || requestStateType == RequestStateType.All;
			chkForwarded.Checked = requestStateType == RequestStateType.Unclosed || requestStateType == RequestStateType.All;
			chkSolved.Checked = requestStateType == RequestStateType.Unclosed || requestStateType == RequestStateType.All;
			chkClosed.Checked = requestStateType == RequestStateType.Closed || requestStateType == RequestStateType.All;
			chkOpened.Enabled = enabledChangeRequestState;
			chkForwarded.Enabled = enabledChangeRequestState;
			chkSolved.Enabled = enabledChangeRequestState;
			chkClosed.Enabled = enabledChangeRequestState;
		}

		/// <summary>
		/// Naplní comboBox s typem zařízení na základě zaškrtnutéjo typu technologie.
		/// </summary>
		private void ReFillEquipment()
		{
			// Naplní comboBox s typem zařízení na základě vybrané technologie
			if (comboBoxTechnology.IsEmpty())
				comboBoxEquipment.FillData(null);
			else
				comboBoxEquipment.FillData(comboBoxTechnology.SelectedItem.Equipments);
		}

		/// <summary>
		/// Naplní comboBox s typem závady na základě zaškrtnutéjo typu zařízení.
		/// </summary>
		private void ReFillFailure()
		{
			// Naplní comboBox s typem závady na základě vybraného typu zařízení
			if (comboBoxEquipment.IsEmpty())
				comboBoxFailure.FillData(null);
			else
				comboBoxFailure.FillData(comboBoxEquipment.SelectedItem.Failures);
		}

		/// <summary>
		/// Vyhledá k vybrané lokalitě prvky pro zákazníka a naplní je do rozhraní.
		/// </summary>
		private void ReFillCustomer()
		{
			// Naplní comboBox s zákazníkem na základě vybrané lokality
			if (comboBoxCustomerLocality.IsEmpty())
			{
				// Both pickers get separate result lists from separate calls, which keeps the IČ
				// and name pickers from sharing one item list. With no locality selected, they get
				// GetNewBusinessObjects instead of a locality-restricted list.
				comboBoxCustomerName.FillData(((RequestApplication)Application).Customers.GetNewBusinessObjects());
				comboBoxCustomerIc.FillData(((RequestApplication)Application).Customers.GetNewBusinessObjects());
			}
			else
			{
				comboBoxCustomerName.FillData(((RequestApplication)Application).Customers.GetCustomersByLocality(comboBoxCustomerLocality.SelectedItem));
				comboBoxCustomerIc.FillData(((RequestApplication)Application).Customers.GetCustomersByLocality(comboBoxCustomerLocality.SelectedItem));
			}
		}

		/// <summary>
		/// Smaže data ze všech elementů v rozhraní.
		/// </summary>
		public override void Clear()
		{
			// Equipment and failure are never reset directly. They rely on clearing technology,
			// which raises SelectedValueChanged, which empties equipment and in turn failure.
			txtId.Text = "";
			txtProjectNumber.Text = "";
			txtProjectName.Text = "";
			comboBoxRequestType.Clear();
			comboBoxBusinessRelation.Clear();
			comboBoxTechnology.Clear();
			txtDescription.Text = "";
			txtInternalDescription.Text = "";
			comboBoxOperatorName.Clear();
			comboBoxCustomerLocality.Clear();
			comboBoxCustomerIc.Clear();
			comboBoxCustomerName.Clear();
			// Clearing the agreement pin runs its handler, which copies the empty selection to the
			// agreement name picker before that picker is cleared itself.
			comboBoxAgreementPin.Clear();
			comboBoxAgreementName.Clear();
			comboBoxTechnicianName.Clear();

			// Podle předaného typu stavu zaškrtne checknoxy.
			SetByAccessRights();

			// Clearing the date pickers through Text relies on CustomDateTimePicker turning empty
			// text back into a null Value, because DataFilter tests Value.
			txtRequestTimeFrom.Text = "";
			txtRequestTimeTo.Text = "";
			txtLevelEstimatedTimeFrom.Text = "";
			txtLevelEstimatedTimeTo.Text = "";
			txtRequestEndTimeFrom.Text = "";
			txtRequestEndTimeTo.Text = "";
		}

		/// <summary>
		/// Label texts come from resources and replace the designer texts. The colon is appended
		/// here, not stored in the resource.
		/// </summary>
		protected override void UseResources()
		{
			base.UseResources();

			// Hlavička
			lblOperator.Text = LanmeRel.HelpDesk.Resources.Texts.Established + ":";
			lblId.Text = CoreTexts.Id + ":";

			// Číslo projektu
			lblProjectNumber.Text = LanmeRel.HelpDesk.Resources.Texts.ProjectNumber + ":";
			// Název projektu
			lblProjectName.Text = LanmeRel.HelpDesk.Resources.Texts.ProjectName + ":";
			lblCustomer.Text = LanmeRel.HelpDesk.Resources.Texts.Customer + ":";

			// Druh požadavku
			lblRequestType.Text = LanmeRel.HelpDesk.Resources.Texts.DeliverType + ":";
			// Smlouva a zákazník
			lblAgreement.Text = LanmeRel.HelpDesk.Resources.Texts.Agreement + ":";

			// Technologie - Typ zařízení - Typ závady
			lblTechnology.Text = LanmeRel.HelpDesk.Resources.Texts.Technology + ":";
			// Popis
			lblDescription.Text = CoreTexts.Description + ":";

			// Interní popis
			lblInternalDescription.Text = LanmeRel.HelpDesk.Resources.Texts.InternalDescription + ":";
 
			// Obchodní vztah
			lblBusinessRelation.Text = LanmeRel.HelpDesk.Resources.Texts.BusinessRelation + ":";
			// Termín vyřešení
			lblLevelEstimatedTime.Text = LanmeRel.HelpDesk.Resources.Texts.EstimatedTime + ":";
			
            // Založeno
			lblRequestTime.Text = LanmeRel.HelpDesk.Resources.Texts.FoundationTime + ":";
			// Technik
			lblTechnician.Text = LanmeRel.HelpDesk.Resources.Texts.Technician + ":";
			
            // Stavy
			chkOpened.Text = LanmeRel.HelpDesk.Resources.Texts.StateOpened;
			// chkSolved takes its text further down, after lblRequestEndTime.
			chkForwarded.Text = LanmeRel.HelpDesk.Resources.Texts.StateForwarded;
			chkClosed.Text = LanmeRel.HelpDesk.Resources.Texts.StateClosed;
			
            // Skutečně ukončeno
			lblRequestEndTime.Text = LanmeRel.HelpDesk.Resources.Texts.FinishedTime + ":";
			// Vyřešeno
			chkSolved.Text = LanmeRel.HelpDesk.Resources.Texts.StateSolved;
		}
	}
}
