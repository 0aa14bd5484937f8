/*
 * Edits one help-desk request in a tabbed WinForms control: FillControlFromObject copies the
 * request into the controls, the event handlers keep linked selections in step while the user
 * works, and FillObjectFromControl writes the values back. The constructor wraps the combos in
 * ComboBoxHelper objects, freezes the intake fields of Closed or Solved requests for
 * non-administrators, loads lookup lists only in edit mode, and docks the escalation,
 * communication, sub-request and attachment views into their tabs. Agreement, customer, locality,
 * service level and the two technology-equipment-failure chains drive each other through
 * SelectedValueChanged handlers. ValidateControl re-checks each business rule that reads a changed
 * field. Escalations, customer communications and attachments are edited as working copies and
 * appended back on save, and a timer refreshes the countdown boxes through RemainingTime and
 * ShowAsTimeSpan.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using LanmeRel.HelpDesk.Business;
using LanmeRel.HelpDesk.Data;
using LanmeRel.HelpDesk.Forms.Lists;
using LanmeRel.HelpDesk.Forms.CodeLists;
using LanmeRel.Core.UI;
using LanmeRel.Core;
using ApplicationHelper = LanmeRel.Core.UI.MessageDialog;
using tFormResult = System.Windows.Forms.DialogResult;
using ObjectState = LanmeRel.Core.Data.RowState;
using comLabourRegisterList = LanmeRel.HelpDesk.GUI.comLabourRegisterList;
using SubRequestsTreeList = LanmeRel.HelpDesk.Controls.SubRequestsTreeList;
using TechnologyControl = RenreZa.Controls.TechnologyControl;
using FailureControl = RenreZa.Controls.FailureControl;

namespace LanmeRel.HelpDesk.Forms {
	/// <summary>
	/// Editor for one Request, which the base class holds as PersistentObject. The ComboBoxHelper
	/// wrappers track the selected business object, honour DisplayOnly and fill the lists. For
	/// project, installation and technician, the picked object is kept in the Tag of a detail text
	/// box, and the saved request reads those Tags rather than the shown text.
	/// </summary>
	public class RequestControl : FormControl<Request> {
		/// <summary>
		/// Customer-side wrappers on the initiation tab. Agreement and customer each have two
		/// combos, Pin and name or Ic and name, that show one selection in two ways; the handlers
		/// copy a pick from one to the other.
		/// </summary>
		private ComboBoxHelper<RequestType> comboBoxRequestType;
		private ComboBoxHelper<BusinessRelation> comboBoxBusinessRelation;
		private ComboBoxHelper<BusinessRelation> comboBoxBusinessRelationTechnician;
		private ComboBoxHelper<Agreement> comboBoxAgreementPin;
		private ComboBoxHelper<Agreement> comboBoxAgreementName;
		private ComboBoxHelper<Locality> comboBoxCustomerLocality;
		private ComboBoxHelper<Customer> comboBoxCustomerIc;
		private ComboBoxHelper<Customer> comboBoxCustomerName;
		private ComboBoxHelper<Technology> comboBoxTechnology;
		private ComboBoxHelper<Equipment> comboBoxEquipment;
		private ComboBoxHelper<Failure> comboBoxFailure;
		/// <summary>
		/// Technician-side wrappers on the evaluation tab. They form a separate technology,
		/// equipment and failure chain with its own handlers, and they take values from the
		/// customer side only through the copy button.
		/// </summary>
		private ComboBoxHelper<Technology> comboBoxTechnologyTechnician;
		private ComboBoxHelper<Equipment> comboBoxEquipmentTechnician;
		private ComboBoxHelper<Failure> comboBoxFailureTechnician;
		private ComboBoxHelper<AgreementServiceLevel> comboBoxServiceLevel;
		private ComboBoxHelper<AgreementServiceLevel> comboBoxServiceLevelTechnician;
		/// <summary>
		/// Working copies of the request's collections, made in FillControlFromObject and handed to
		/// the grids; they stay null until then.
		/// </summary>
		private Escalations escalationsClone;
		private CustomerCommunications customerCommunicationsClone;
		private Attachments attachmentsClone;
		/// <summary>
		/// Views built in the constructor and docked into their tab pages. The grids start on fresh
		/// collections bound to the request and are given the clones once FillControlFromObject
		/// runs.
		/// </summary>
		private comLabourRegisterList requestEscalationGrid;
		private RequestCommunicationGrid requestCustomerCommunicationGrid;
		private SubRequestsTreeList subRequestTreeList;
		private AttachmentsDialog attachmentGrid;
		/// <summary>
		/// Set on each change of the calling-person text and read by its Validating handler, so the
		/// contact list is rebuilt only after an edit.
		/// </summary>
		private bool callingPersonChanged;
		/// <summary>
		/// Wraps a combo of plain strings rather than business objects; on save the combo's text is
		/// stored, not its selected item.
		/// </summary>
		private StringComboBoxHelper comboBoxBackwardContact;

		/// <summary>
		/// Answers false for every request, so this editor does not report itself as closable by
		/// Escape.
		/// </summary>
		public override bool CanCloseAfterEscape() {
			return false;
		}

		/// <summary>
		/// Always true; the tab control is anchored on all four sides, so it grows with the editor.
		/// </summary>
		public override bool IsSizable {
			get {
				return true;
			}
		}

		/// <summary>
		/// Uses a fixed uid when the caller gives none; the request and the display flag pass
		/// through unchanged.
		/// </summary>
		public RequestControl(Request request, bool displayOnly
			) : this(
				request, displayOnly, new Guid("5E7B810B-E53D-4C90-98B0-439A73D0CCF1")
			) {
		}

		/// <summary>
		/// The steps run in a set order: InitializeComponent creates the controls, the helpers wrap
		/// them, the status block may then narrow the helpers' DisplayOnly, and only afterwards are
		/// lists and grids added. Field values are not loaded here; FillControlFromObject does
		/// that.
		/// </summary>
		public RequestControl(Request request, bool displayOnly, Guid uid
			) : base(
				request, uid, displayOnly
			) {
			InitializeComponent();

			// Starts on the initiation help page to match the first tab;
			// tabRequest_SelectedIndexChanged swaps the keyword as the tabs change.
			hlpProvider.SetHelpKeyword(this, "ApplicationDescription/RequestsInitiation.htm");

			// Caps the length of typed input; for the combo, MaxLength limits only its edit text.
			txtInternalDescription.MaxLength = 2048;
			txtStateInfo.MaxLength = 128;
			txtCallingPerson.MaxLength = 64;
			cboBackwardContact.MaxLength = 64;

			// Every helper receives the control-wide DisplayOnly. The ComboBoxWithDetail controls
			// are wrapped through their inner ComboBox, and the plain combos are wrapped directly.
			comboBoxRequestType = new ComboBoxHelper<RequestType>(cboRequestType, DisplayOnly);
			comboBoxCustomerLocality = new ComboBoxHelper<Locality>(cboCustomerLocality, DisplayOnly);
			comboBoxCustomerName = new ComboBoxHelper<Customer>(cboCustomerName.ComboBox, DisplayOnly);
			comboBoxCustomerIc = new ComboBoxHelper<Customer>(cboCustomerIc, DisplayOnly, true);
			comboBoxAgreementPin = new ComboBoxHelper<Agreement>(cboAgreementPin, DisplayOnly);
			comboBoxAgreementName = new ComboBoxHelper<Agreement>(cboAgreementName.ComboBox, DisplayOnly, true);
			comboBoxBusinessRelation = new ComboBoxHelper<BusinessRelation>(cboBusinessRelation, DisplayOnly);
			comboBoxTechnology = new ComboBoxHelper<Technology>(cboTechnology.ComboBox, DisplayOnly);
			comboBoxEquipment = new ComboBoxHelper<Equipment>(cboEquipment.ComboBox, DisplayOnly);
			comboBoxFailure = new ComboBoxHelper<Failure>(cboFailure.ComboBox, DisplayOnly);
			comboBoxBusinessRelationTechnician = new ComboBoxHelper<BusinessRelation>(cboBusinessRelationTechnician, DisplayOnly);
			comboBoxTechnologyTechnician = new ComboBoxHelper<Technology>(cboTechnologyTechnician, DisplayOnly);
			comboBoxEquipmentTechnician = new ComboBoxHelper<Equipment>(cboEquipmentTechnician, DisplayOnly);
			comboBoxFailureTechnician = new ComboBoxHelper<Failure>(cboFailureTechnician, DisplayOnly);
			comboBoxServiceLevel = new ComboBoxHelper<AgreementServiceLevel>(cboServiceLevel.ComboBox, DisplayOnly);
			comboBoxServiceLevelTechnician = new ComboBoxHelper<AgreementServiceLevel>(cboServiceLevelTechnician, DisplayOnly);
			comboBoxBackwardContact = new StringComboBoxHelper(cboBackwardContact, DisplayOnly);

			// Closed or Solved requests are frozen for everyone except administrators. Only the
			// intake and customer fields are locked here; the technician evaluation fields stay
			// editable.
			if (PersistentObject.RequestStatus == Request.TRequestStatus.Closed || PersistentObject.RequestStatus == Request.TRequestStatus.Solved) {
				// An administrator gets the same editable fields as on an open request.
				if (!Application.UserEmployee.IsAdministrator) {
					// Text and date boxes are locked with ReadOnly, helpers with DisplayOnly, and
					// the check box by disabling it.
					txtRequestTime.ReadOnly = true;
					comboBoxRequestType.DisplayOnly = true;
					comboBoxAgreementPin.DisplayOnly = true;
					comboBoxAgreementName.DisplayOnly = true;
					comboBoxCustomerLocality.DisplayOnly = true;
					comboBoxCustomerIc.DisplayOnly = true;
					comboBoxCustomerName.DisplayOnly = true;
					txtCallingPerson.ReadOnly = true;
					comboBoxBackwardContact.DisplayOnly = true;
					chkProjectCreated.Enabled = false;
					comboBoxServiceLevel.DisplayOnly = true;
					txtPutOffTime.ReadOnly = true;
					comboBoxTechnology.DisplayOnly = true;
					comboBoxEquipment.DisplayOnly = true;
					comboBoxFailure.DisplayOnly = true;
					comboBoxBusinessRelation.DisplayOnly = true;
					txtHandleTime.ReadOnly = true;
					txtActionEndTime.ReadOnly = true;
				}
			}
			// Lookup lists are loaded only in edit mode. In display-only mode the combos show just
			// what FillControlFromObject sets.
			if (!displayOnly) {
				// Agreements feed both the Pin and the name combo, and business relations and
				// technologies feed both the customer and the technician side. Customer,
				// equipment, failure and service-level lists are not loaded here; the Fill methods
				// build them later from the selection above them.
				comboBoxRequestType.FillData(((HelpDeskApplication)PersistentObject.Application).RequestTypes);
				comboBoxAgreementPin.FillData(((HelpDeskApplication)PersistentObject.Application).Agreements);
				comboBoxAgreementName.FillData(((HelpDeskApplication)PersistentObject.Application).Agreements);
				comboBoxCustomerLocality.FillData(((HelpDeskApplication)PersistentObject.Application).Localities);
				comboBoxBusinessRelation.FillData(((HelpDeskApplication)PersistentObject.Application).BusinessRelations);
				comboBoxTechnology.FillData(((HelpDeskApplication)PersistentObject.Application).Technologies);
				comboBoxBusinessRelationTechnician.FillData(((HelpDeskApplication)PersistentObject.Application).BusinessRelations);
				comboBoxTechnologyTechnician.FillData(((HelpDeskApplication)PersistentObject.Application).Technologies);
			}

			// Each grid gets DisplayOnly and a new collection bound to the request.
			// FillControlFromObject later swaps in a clone of the request's own collection.
			requestEscalationGrid = new comLabourRegisterList(DisplayOnly, new Escalations(PersistentObject), new Guid("28643953-B42A-4E08-A52A-7E8B789BEFD8"));
			requestEscalationGrid.Dock = DockStyle.Fill;
			tpgEscalation.Controls.Add(requestEscalationGrid);

			requestCustomerCommunicationGrid = new RequestCommunicationGrid(DisplayOnly, new CustomerCommunications(PersistentObject), new Guid("3F979A26-ADC5-4A60-A382-4E254C73A2C8"));
			requestCustomerCommunicationGrid.Dock = DockStyle.Fill;
			tpgCustomerCommunication.Controls.Add(requestCustomerCommunicationGrid);

			// The sub-request tree takes the request itself and no display flag;
			// FillControlFromObject sets its Request again and draws it.
			subRequestTreeList = new SubRequestsTreeList(PersistentObject);
			subRequestTreeList.Dock = DockStyle.Fill;
			tpgHistory.Controls.Add(subRequestTreeList);

			attachmentGrid = new AttachmentsDialog(DisplayOnly, new Attachments(PersistentObject), new Guid("980EAEE1-D322-40D1-8B5B-B6392532AFA0"));
			attachmentGrid.Dock = DockStyle.Fill;
			tpgAttachments.Controls.Add(attachmentGrid);
		}

		/// <summary>
		/// Picking a project also sets the request time to now. On a new request only, the first
		/// contraction of the project presets the agreement, or the customer when that contraction
		/// has no agreement.
		/// </summary>
		private void lblProject_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			// The project search opens filtered on the customer now in the name combo; with no
			// customer chosen, the filter's customer is null.
			var projectGrid = new ProjectGrid(true, new Projects(PersistentObject.Application), new Guid("0B2EDD66-15BF-42BE-A67C-B47E73DF2807"));
			var projectSearch = new ProjectFilter((HelpDeskApplication)PersistentObject.Application);
			projectSearch.Customer = comboBoxCustomerName.SelectedItem;
			var projectData = new GridPanel<Project>(Application, new Guid("9585DB3B-AF1C-4614-A81F-181112573397"), projectGrid, projectSearch);
			if (ApplicationHelper.ShowForm(projectData) == tFormResult.OK) {
				var project = projectGrid.SelectedItem;
				if (project != null) {
					// Both boxes keep the project in Tag. FillObjectFromControl saves
					// txtProjectNumber.Tag, and the detail button reads txtProjectName.Tag.
					txtProjectNumber.Text = project.Id.ToString();
					txtProjectNumber.Tag = project;
					txtProjectName.Text = project.Name;
					txtProjectName.Tag = project;
					// The request time becomes the moment of the pick, so FillCboLimit recomputes
					// the limit and the deadline from it, and then the request-time rule is
					// checked again.
					txtRequestTime.Value = DateTime.Now;
					FillCboLimit();
					ValidateControl(txtRequestTime);
					// Requests that already exist keep their agreement and customer; only a new
					// row takes them from the project.
					if (PersistentObject.State == ObjectState.NewRow) {
						// Loads the requests already tied to this project; the first one in the
						// list supplies the defaults.
						var projectContractions = new Requests(Application);
						projectContractions.Fill(THdRequest.Instance.CreateByIdProject(project.Id.Value));
						if ((projectContractions.Count > 0)) {
							// Setting the agreement also sets the customer through its handler, so
							// the customer is only set directly when there is no agreement.
							if ((projectContractions[0].Agreement != null)) {
								comboBoxAgreementPin.SelectedItem = projectContractions[0].Agreement;
							} else {
								comboBoxCustomerIc.SelectedItem = projectContractions[0].Customer;
							}
						}
					}
				}
			}
		}

		private void lblInstallation_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			// Installations are filtered by the current customer and agreement. The pick fills the
			// text box, keeps the installation in Tag for saving, and presets technology and
			// equipment.
			var installationGrid = new InstallationGrid(true, new Installations(PersistentObject.Application), new Guid("3F8BFF77-EF9C-45C1-A396-31A743568CDC"));
			var installationSearch = new InstallationFilter((HelpDeskApplication)PersistentObject.Application);
			installationSearch.Customer = comboBoxCustomerName.SelectedItem;
			installationSearch.Agreement = comboBoxAgreementName.SelectedItem;
			var installationData = new GridPanel<Installation>(PersistentObject.Application, new Guid("9585DB3B-AF1C-4614-A81F-181112573397"), installationGrid, installationSearch);
			if (ApplicationHelper.ShowForm(installationData) == tFormResult.OK) {
				var installation = installationGrid.SelectedItem;
				if (installation != null) {
					txtInstallation.Text = installation.Name;
					txtInstallation.Tag = installation;
					// Technology is set first because its handler refills the equipment list;
					// setting equipment before that would select from the old list. The equipment
					// handler then refills the failures.
					comboBoxTechnology.SelectedItem = installation.Technology;
					comboBoxEquipment.SelectedItem = installation.Equipment;
				}
			}
		}

		private void lblCustomer_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			// The customer grid lists the application's customers directly, not the
			// locality-filtered lists of the combos.
			var customerGrid = new CustomerGrid(true, ((HelpDeskApplication)PersistentObject.Application).Customers, new Guid("A66A1938-CD01-4F33-A7A0-71C3C98DFDE1"));
			var customerData = new GridPanel<Customer>(Application, new Guid("4A869740-3943-432C-846A-C8E33D29EBC3"), customerGrid
			                                  , new CustomerFilter((HelpDeskApplication)PersistentObject.Application));
			if (ApplicationHelper.ShowForm(customerData) == tFormResult.OK) {
				var customer = customerGrid.SelectedItem;
				if (customer != null) {
					// Locality is set before the customer because the locality handler refills
					// both customer lists, and the customer must be in the refilled list to be
					// selected. The Ic combo's handler then copies the customer to the name combo.
					comboBoxCustomerLocality.SelectedItem = customer.Locality;
					comboBoxCustomerIc.SelectedItem = customer;
				}
			}
		}

		private void cboCustomerLocality_SelectedValueChanged(object sender, EventArgs e) {
			// A new locality, or a cleared one, refills the Ic and name lists through
			// FillCboCustomerName.
			FillCboCustomerName();
		}

		/// <summary>
		/// The IC and name combos mirror each other, and setting one raises the other's handler.
		/// The recursion stops because re-selecting the item that is already selected does not
		/// change the value.
		/// </summary>
		private void cboCustomerIc_SelectedValueChanged(object sender, EventArgs e) {
			// Skipped in display-only mode, where the helpers hold no lists to select from.
			if (DisplayOnly) {
				return;
			}
			if (!comboBoxCustomerIc.IsEmpty()) {
				comboBoxCustomerName.SelectedItem = comboBoxCustomerIc.SelectedItem;
				if (!comboBoxAgreementPin.IsEmpty()) {
					// The agreement is dropped when it belongs to a different customer than the
					// one now chosen, so the customer and agreement cannot disagree. The check
					// compares references, so it depends on both combos holding the same object
					// instances.
					if ((comboBoxCustomerIc.SelectedItem != comboBoxAgreementPin.SelectedItem.Customer)) {
						comboBoxAgreementPin.Clear();
					}
				}
			} else {
				// Clearing the customer also clears the agreement, and through the agreement's
				// handler also the agreement name and service levels.
				comboBoxCustomerName.Clear();
				comboBoxAgreementPin.Clear();
			}
		}

		private void cboCustomerName_SelectedValueChanged(object sender, EventArgs e) {
			// This mirrors the Ic handler: choosing a name selects the same customer in the Ic
			// combo, whose handler then runs the agreement check. Clearing the name clears the Ic
			// combo, which in turn clears the agreement.
			if (DisplayOnly) {
				return;
			}
			if (!comboBoxCustomerName.IsEmpty()) {
				comboBoxCustomerIc.SelectedItem = comboBoxCustomerName.SelectedItem;
			} else {
				comboBoxCustomerIc.Clear();
			}
		}

		private void lblAgreement_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			// Agreements are filtered by the current customer. Setting the Pin combo starts the
			// cascade in cboAgreementPin_SelectedValueChanged, so service levels, locality,
			// customer and business relation all follow from that one assignment.
			var agreementGrid = new AgreementGrid(true, ((HelpDeskApplication)PersistentObject.Application).Agreements, new Guid("D1D5F302-48D9-4B78-BC4D-7CD622F791D2"));
			var agreementSearch = new AgreementFilter((HelpDeskApplication)PersistentObject.Application);
			agreementSearch.Customer = comboBoxCustomerName.SelectedItem;
			var agreementData = new GridPanel<Agreement>(Application, new Guid("5ef53bd1-a051-4c2e-9e72-1cbbae59105f"), agreementGrid, agreementSearch);
			if (ApplicationHelper.ShowForm(agreementData) == tFormResult.OK) {
				var agreement = agreementGrid.SelectedItem;
				if (agreement != null) {
					comboBoxAgreementPin.SelectedItem = agreement;
					ValidateControl(cboAgreementName);
				}
			}
		}

		/// <summary>
		/// Choosing an agreement drives everything below it. The service level lists are refilled
		/// first so that the later customer changes, which may clear the agreement, do not act on
		/// stale lists.
		/// </summary>
		private void cboAgreementPin_SelectedValueChanged(object sender, EventArgs e) {
			if (DisplayOnly) {
				return;
			}

			FillCboServiceLevel();
			FillCboServiceLevelTechnician();

			if (!comboBoxAgreementPin.IsEmpty()) {
				// The locality is set before the customer because changing the locality refills
				// the customer lists; in the reverse order the customer just selected would fall
				// out of the refilled list.
				// The refill empties the customer, which clears the agreement, so it is chosen again.
				Agreement agreement = comboBoxAgreementPin.SelectedItem;
				comboBoxCustomerLocality.SelectedItem = comboBoxAgreementPin.SelectedItem.Customer.Locality;
				comboBoxAgreementPin.SelectedItem = agreement;
				// The agreement is tested again before each use, since the handler chain run by
				// the steps above may leave it empty.
				if (comboBoxAgreementPin.SelectedItem != null) {
					comboBoxCustomerIc.SelectedItem = comboBoxAgreementPin.SelectedItem.Customer;
				}
				if (comboBoxAgreementPin.SelectedItem != null) {
					// The business relation is taken from the agreement's type.
					comboBoxBusinessRelation.SelectedItem = comboBoxAgreementPin.SelectedItem.AgreementType;
				}
				// Mirrors the Pin into the name combo. That combo's handler sets the Pin to the
				// same item, which changes nothing, so the loop ends.
				comboBoxAgreementName.SelectedItem = comboBoxAgreementPin.SelectedItem;
			} else {
				// An empty Pin clears the name combo; the Fill calls above have already emptied
				// the service-level lists.
				comboBoxAgreementName.Clear();
			}
			// The agreement is checked against the request time, so it is re-checked on every
			// change here and again when the request time is validated.
			ValidateControl(cboAgreementName);
		}

		/// <summary>
		/// Typing a name moves the business relation to the agreement's type.
		/// </summary>
		private void cboAgreementName_Validating(object sender, CancelEventArgs e) {
			// An empty name leaves the business relation and the agreement's error mark as they
			// were.
			if (!comboBoxAgreementName.IsEmpty()) {
				comboBoxBusinessRelation.SelectedItem = comboBoxAgreementName.SelectedItem.AgreementType;
				ValidateControl(cboAgreementName);
			}
		}

		private void cboAgreementName_SelectedValueChanged(object sender, EventArgs e) {
			if (DisplayOnly) {
				return;
			}
			// Keeps the Pin in step with the name. The Pin handler then runs the full agreement
			// cascade, and an empty name clears the Pin instead.
			if (!comboBoxAgreementName.IsEmpty()) {
				comboBoxAgreementPin.SelectedItem = comboBoxAgreementName.SelectedItem;
			} else {
				comboBoxAgreementPin.Clear();
			}
		}

		private void lblCallingPerson_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			// Contacts come from the chosen agreement, ordered by priority, and otherwise from the
			// chosen customer. When neither is chosen, no dialog opens.
			CustomerContacts contactPersons = null;
			if (comboBoxAgreementName.SelectedItem != null) {
				contactPersons = comboBoxAgreementName.SelectedItem.AgreementContacts.GetAgreementContactsByPriority();
			} else {
				if (!comboBoxCustomerName.IsEmpty()) {
					contactPersons = comboBoxCustomerName.SelectedItem.Contacts;
				}
			}
			if (contactPersons != null) {
				var contactPersonGrid = new CustomerContactGrid(true, contactPersons, new Guid("1FC8104D-A2BE-4B3B-BD93-8AD170793DF6"));
				// CreateRows loads the given contacts into the grid before it is shown.
				contactPersonGrid.CreateRows();
				var customerPersonData = new GridPanel<CustomerContact>(Application, new Guid("EB670707-7B17-4076-9213-981DCCFE3401"), contactPersonGrid);
				if (ApplicationHelper.ShowForm(customerPersonData) == tFormResult.OK) {
					var contactPerson = contactPersonGrid.SelectedItem;
					if (contactPerson != null) {
						txtCallingPerson.Text = contactPerson.Name;
						// The contact is kept in Tag, but the request saves only the name text.
						txtCallingPerson.Tag = contactPerson;
						// Rebuilds the phone list right away instead of waiting for the Validating
						// handler.
						FillComboBackwardContact(txtCallingPerson.Text);
					}
				}
			}
		}

		private void txtCallingPerson_TextChanged(object sender, EventArgs e) {
			callingPersonChanged = true;
		}

		/// <summary>
		/// The contact list is rebuilt only after the name was actually edited. The flag is set by
		/// TextChanged and is cleared here once the list is rebuilt.
		/// </summary>
		private void txtCallingPerson_Validating(object sender, CancelEventArgs e) {
			if (callingPersonChanged) {
				FillComboBackwardContact(txtCallingPerson.Text);
				callingPersonChanged = false;
			}
		}

		private void lblServiceLevel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			// Works only when an agreement is chosen, because the service levels offered are that
			// agreement's.
			if (!comboBoxAgreementPin.IsEmpty()) {
				var serviceLevelGrid = new ServiceLevelsTab(true, comboBoxAgreementPin.SelectedItem.ServiceLevels.ToComboBoxItems(), new Guid("10B40948-4FFF-4684-B8AE-83244A72A047"));
				serviceLevelGrid.CreateRows();
				var serviceLevelData = new GridPanel<ServiceLevel>(Application, new Guid("51D3304B-C573-4F1A-9D8C-EFEA4653B52A"), serviceLevelGrid, new ServiceLevelControl(new ServiceLevel(Application), true));
				if (ApplicationHelper.ShowForm(serviceLevelData) == tFormResult.OK) {
					var serviceLevel = serviceLevelGrid.SelectedItem;
					if (serviceLevel != null) {
						// The grid shows service-level data, but the combo holds the agreement's
						// own entries, so the pick is mapped back by id to the matching entry of
						// this agreement.
						comboBoxServiceLevel.SelectedItem = comboBoxAgreementPin.SelectedItem.ServiceLevels.GetByIdServiceLevel(serviceLevel.Id.Value);
					}
				}
			}
		}

		private void cboServiceLevel_SelectedValueChanged(object sender, EventArgs e) {
			// A new service level recomputes the limit, the deadline and the remaining time.
			FillCboLimit();
		}

		private void cboTechnology_SelectedValueChanged(object sender, EventArgs e) {
			// The technology, equipment and failure combos form a chain in which each change
			// refills the list one level down. The technician side below has its own chain of the
			// same shape.
			FillCboEquipment();
		}

		private void cboEquipment_SelectedValueChanged(object sender, EventArgs e) {
			FillCboFailure();
		}

		private void cboTechnologyTechnician_SelectedValueChanged(object sender, EventArgs e) {
			FillCboEquipmentTechnician();
		}

		private void cboEquipmentTechnician_SelectedValueChanged(object sender, EventArgs e) {
			FillCboFailureTechnician();
		}

		/// <summary>
		/// Copies the customer-side evaluation into the technician side. The countdown is computed
		/// from the deadline alone and ignores any put-off time, as the timer does.
		/// </summary>
		private void btnWriteEvaluationByCustomer_Click(object sender, EventArgs e) {
			comboBoxBusinessRelationTechnician.SelectedItem = comboBoxBusinessRelation.SelectedItem;
			// The Pin handler fills both service-level lists from the chosen agreement, so the
			// customer's selection can be found in the technician list.
			comboBoxServiceLevelTechnician.SelectedItem = comboBoxServiceLevel.SelectedItem;
			// The limit and the deadline are copied as they are, not recomputed from the
			// technician's service level.
			txtLimitTechnician.Text = txtLimit.Text;
			txtLevelEstimatedTimeTechnician.Value = txtLevelEstimatedTime.Value;
			if (PersistentObject.RequestStatus == Request.TRequestStatus.Closed) {
				txtRemainingTimeTechnician.Text = "";
			} else {
				// Solved still counts down here; only Closed blanks it.
				txtRemainingTimeTechnician.Text = RemainingTime(txtLevelEstimatedTimeTechnician.Value, null);
			}
			// Order matters here: each assignment raises the chain handler that refills the next
			// list, so technology comes before equipment and equipment before failure.
			comboBoxTechnologyTechnician.SelectedItem = comboBoxTechnology.SelectedItem;
			comboBoxEquipmentTechnician.SelectedItem = comboBoxEquipment.SelectedItem;
			comboBoxFailureTechnician.SelectedItem = comboBoxFailure.SelectedItem;
		}

		/// <summary>
		/// Fires every 40 s (timer1.Interval). Closed requests keep whatever text is already shown,
		/// which FillControlFromObject sets to empty.
		/// </summary>
		private void timer1_Tick(object sender, EventArgs e) {
			if (PersistentObject.RequestStatus != Request.TRequestStatus.Closed) {
				// The customer-side countdown honours the put-off time; the technician countdown
				// below deliberately passes null and follows only its own deadline.
				var remainingTime = RemainingTime(txtLevelEstimatedTime.Value, txtPutOffTime.Value);
				// The evaluation tab's copy is refreshed too, so it keeps counting while that tab
				// is open.
				txtRemainingTime.Text = remainingTime;
				txtRemainingTimeEvaluation.Text = remainingTime;
				txtRemainingTimeTechnician.Text = RemainingTime(txtLevelEstimatedTimeTechnician.Value, null);
			}
		}

		private void cboProject_ViewDetailButtonClick(object sender, EventArgs e) {
			// The project comes from txtProjectName.Tag, set by the project link, the new-project
			// dialog or FillControlFromObject.
			var project = (Project)txtProjectName.Tag;
			if (project != null) {
				var projectEditor = new ProjectControl(project, true);
				ApplicationHelper.ShowDetailDisplay(projectEditor, project);
			}
		}

		private void cboCustomer_ViewDetailButtonClick(object sender, EventArgs e) {
			Customer customer = null;
			// In display-only mode the combo holds no list, so the detail view reads the request's
			// own customer; the other detail buttons below follow the same pattern.
			if (comboBoxCustomerName.DisplayOnly) {
				customer = PersistentObject.Customer;
			} else {
				customer = comboBoxCustomerName.SelectedItem;
			}
			if (customer != null) {
				var customerEditor = new CustomerControl(customer, true);
				ApplicationHelper.ShowDetailDisplay(customerEditor, customer);
			}
		}

		private void cboInstallation_ViewDetailButtonClick(object sender, EventArgs e) {
			// The installation is read from the Tag set by the installation link or by
			// FillControlFromObject; with no Tag, nothing opens.
			if (txtInstallation.Tag != null) {
				var installation = new InstallationControl((Installation)txtInstallation.Tag, true);
				ApplicationHelper.ShowDetailDisplay(installation, (Installation)txtInstallation.Tag);
			}
		}

		private void cboAgreement_ViewDetailButtonClick(object sender, EventArgs e) {
			Agreement agreement = null;
			if (comboBoxAgreementName.DisplayOnly) {
				agreement = PersistentObject.Agreement;
			} else {
				agreement = comboBoxAgreementName.SelectedItem;
			}
			if (agreement != null) {
				var agreementEditor = new AgreementControl(agreement, true);
				ApplicationHelper.ShowDetailDisplay(agreementEditor, agreement);
			}
		}

		private void cboServiceLevel_ViewDetailButtonClick(object sender, EventArgs e) {
			AgreementServiceLevel serviceLevelType = null;
			if (comboBoxServiceLevel.DisplayOnly) {
				serviceLevelType = PersistentObject.ServiceLevelType;
			} else {
				serviceLevelType = comboBoxServiceLevel.SelectedItem;
			}
			if (serviceLevelType != null) {
				// The detail view shows the ServiceLevel behind the agreement's entry, while the
				// entry itself is passed as the displayed object.
				var serviceLevel = new ServiceLevelControl(serviceLevelType.ServiceLevel, true);
				ApplicationHelper.ShowDetailDisplay(serviceLevel, serviceLevelType);
			}
		}

		private void cboTechnology_ViewDetailButtonClick(object sender, EventArgs e) {
			Technology technology = null;
			if (comboBoxTechnology.DisplayOnly) {
				technology = PersistentObject.Technology;
			} else {
				technology = comboBoxTechnology.SelectedItem;
			}
			if (technology != null) {
				var technologyEditor = new TechnologyControl(technology, true);
				ApplicationHelper.ShowDetailDisplay(technologyEditor, technology);
			}
		}

		private void cboFailure_ViewDetailButtonClick(object sender, EventArgs e) {
			Failure failure = null;
			if (comboBoxFailure.DisplayOnly) {
				failure = PersistentObject.Failure;
			} else {
				failure = comboBoxFailure.SelectedItem;
			}
			if (failure != null) {
				var failureEditor = new FailureControl(failure, true);
				ApplicationHelper.ShowDetailDisplay(failureEditor, failure);
			}
		}

		private void cboEquipment_ViewDetailButtonClick(object sender, EventArgs e) {
			Equipment equipment = null;
			if (comboBoxEquipment.DisplayOnly) {
				equipment = PersistentObject.Equipment;
			} else {
				equipment = comboBoxEquipment.SelectedItem;
			}
			if (equipment != null) {
				var equipmentEditor = new EquipmentControl(equipment, true);
				ApplicationHelper.ShowDetailDisplay(equipmentEditor, equipment);
			}
		}

		private void cboTechnician_ViewDetailButtonClick(object sender, EventArgs e) {
			// The technician exists only in Tag, since the name box is read-only.
			var technician = (Employee)txtTechnicianName.Tag;
			if (technician != null) {
				var technicianEditor = new EmployeeControl(technician, true);
				ApplicationHelper.ShowDetailDisplay(technicianEditor, technician);
			}
		}

		/// <summary>
		/// Reverts the box whenever the user declines or cancels. proceedFillControl keeps the
		/// prompt away while the form is being filled. Once a project is created the box is
		/// disabled, so it can only be created once from here.
		/// </summary>
		private void chkProjectCreated_CheckedChanged(object sender, EventArgs e) {
			if (proceedFillControl) {
				return;
			}
			// Unchecking the box by hand does nothing here; only checking it asks the question.
			if (!chkProjectCreated.Checked) {
				return;
			}
			if (ApplicationHelper.ShowQuestion("Založit nový projekt?", MessageBoxButtons.YesNo) == DialogResult.Yes) {
				// The new project starts with the chosen customer and, when an agreement is
				// chosen, that agreement's project manager.
				var project = new Project(PersistentObject.Application);
				project.Customer = comboBoxCustomerIc.SelectedItem;
				if (!comboBoxAgreementPin.IsEmpty()) {
					project.ProjectManager = comboBoxAgreementPin.SelectedItem.ProjectManager;
				}
				var projectEditor = new ProjectControl(project, false);
				if (ApplicationHelper.ShowEditDialog(projectEditor) == OperationResult.Ok) {
					// After a confirmed save, the project's Id is shown and the project is kept in
					// both Tags, the same way the project link stores it.
					txtProjectNumber.Text = project.Id.ToString();
					txtProjectName.Text = project.Name;
					txtProjectNumber.Tag = project;
					txtProjectName.Tag = project;
					chkProjectCreated.Enabled = false;
				} else {
					// Unchecking re-enters this handler, and the check for Checked above makes
					// that call return at once.
					chkProjectCreated.Checked = false;
				}
			} else {
				chkProjectCreated.Checked = false;
			}
		}

		private void txtRequestTime_Validating(object sender, CancelEventArgs e) {
			// Recomputes the deadline from the new time, then re-checks both rules that read the
			// request time: the time itself and the agreement.
			FillCboLimit();
			ValidateControl(txtRequestTime);
			ValidateControl(cboAgreementName);
		}

		private void txtPutOffTime_Validating(object sender, CancelEventArgs e) {
			// The remaining time is redrawn with the new put-off time. The deadline rule also
			// reads the put-off time, so passing txtPutOffTime re-checks that rule.
			FillCboLimit();
			ValidateControl(txtPutOffTime);
		}

		private void txtRequestEndTime_Validating(object sender, CancelEventArgs e) {
			// Passing txtRequestEndTime re-checks only the action-end rule, the one rule that
			// reads this field.
			ValidateControl(txtRequestEndTime);
		}

		/// <summary>
		/// With a technology chosen, only that technology's technicians are offered; otherwise all
		/// employees with a search panel. The pick re-validates against the handle time.
		/// </summary>
		private void lblTechnician_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			// The technology filter comes from the customer-side combo, not the technician one.
			var technology = comboBoxTechnology.SelectedItem;
			IBusinessObjectGrid<Employee> technicianGrid = null;
			GridPanel<Employee> technicianData = null;
			Employee technician = null;
			if (technology == null) {
				technicianGrid = new EmployeeGrid(true, ((HelpDeskApplication)Application).Employees, new Guid("D9DAC7B3-C9E8-469B-B159-61F30F8358E7"));
				var technicianSearch = new EmployeeFilter((HelpDeskApplication)PersistentObject.Application);
				technicianData = new GridPanel<Employee>(Application, new Guid("E7B2BE02-9134-45F4-804A-09C6F0A22FBD"), technicianGrid, technicianSearch);
			} else {
				technicianGrid = new FormEmployeesOfTechnology(true, technology, new Guid("E9821E3E-39BE-4373-89D7-AA89CCCE1F69"));
				// The technology's technicians are loaded into the grid before display, since this
				// panel is built without a search filter.
				technicianGrid.CreateRows();
				technicianData = new GridPanel<Employee>(Application, new Guid("F0D3089E-A510-4C0E-8FAF-75A83E9E23E8"), technicianGrid);
			}
			if (ApplicationHelper.ShowForm(technicianData) == tFormResult.OK) {
				technician = technicianGrid.SelectedItem;
				if (technician != null) {
					txtTechnicianName.Text = technician.UniqueText;
					txtTechnicianName.Tag = technician;
					// Passing txtHandleTime re-checks the technician rule, which reads the new
					// Tag, and the handle-time rule.
					ValidateControl(txtHandleTime);
				}
			}
		}

		/// <summary>
		/// FillEvaluation is re-run each time the evaluation tab is shown, so it reflects edits
		/// made on other tabs since the last visit.
		/// </summary>
		private void tabRequest_SelectedIndexChanged(object sender, EventArgs e) {
			// Each branch sets the help keyword for its own page. Only one page is selected at a
			// time, so at most one branch runs.
			if (tabRequest.TabPages[tabRequest.SelectedIndex] == tpgInitiation) {
				hlpProvider.SetHelpKeyword(this, "ApplicationDescription/RequestsInitiation.htm");
			}
			if (tabRequest.TabPages[tabRequest.SelectedIndex] == tpgInternalDescription) {
				hlpProvider.SetHelpKeyword(this, "ApplicationDescription/RequestsInternalDescription.htm");
			}
			if (tabRequest.TabPages[tabRequest.SelectedIndex] == tpgExecution) {
				hlpProvider.SetHelpKeyword(this, "ApplicationDescription/RequestsExecution.htm");
			}
			if (tabRequest.TabPages[tabRequest.SelectedIndex] == tpgEscalation) {
				hlpProvider.SetHelpKeyword(this, "ApplicationDescription/RequestsEscalationGrid.htm");
			}
			if (tabRequest.TabPages[tabRequest.SelectedIndex] == tpgCustomerCommunication) {
				hlpProvider.SetHelpKeyword(this, "ApplicationDescription/RequestsCustomerCommunicationGrid.htm");
			}
			if (tabRequest.TabPages[tabRequest.SelectedIndex] == tpgEvaluation) {
				hlpProvider.SetHelpKeyword(this, "ApplicationDescription/RequestsEvaluation.htm");
				FillEvaluation();
			}
			if (tabRequest.TabPages[tabRequest.SelectedIndex] == tpgHistory) {
				hlpProvider.SetHelpKeyword(this, "ApplicationDescription/RequestsHistory.htm");
			}
			if (tabRequest.TabPages[tabRequest.SelectedIndex] == tpgAttachments) {
				hlpProvider.SetHelpKeyword(this, "ApplicationDescription/RequestsAttachments.htm");
			}
		}

		private void TxtLevelEstimatedTime_Validating(object sender, CancelEventArgs e) {
			// Re-checks the deadline rule; nothing is recomputed.
			ValidateControl(txtLevelEstimatedTime);
		}

		private void TxtHandleTime_Validating(object sender, CancelEventArgs e) {
			// Re-checks the technician rule and the handle-time rule, which both read the handle
			// time.
			ValidateControl(txtHandleTime);
		}

		private void TxtActionEndTime_Validating(object sender, CancelEventArgs e) {
			// Re-checks the handle-time rule and the action-end rule, which both read this field.
			ValidateControl(txtActionEndTime);
		}

		/// <summary>
		/// Clears only the number and its tag; the project saved comes from txtProjectNumber.Tag,
		/// so this detaches the project.
		/// </summary>
		private void TxtProjectName_DeleteButtonClick(object sender, EventArgs e) {
			txtProjectNumber.Text = "";
			txtProjectNumber.Tag = null;
		}

		private void TxtInstallation_DeleteButtonClick(object sender, EventArgs e) {
		}

		private void TxtTechnicianName_DeleteButtonClick(object sender, EventArgs e) {
			// Passing txtHandleTime re-checks the technician rule and also re-runs the handle-time
			// rule.
			ValidateControl(txtHandleTime);
		}

		/// <summary>
		/// Recomputes the limit and the level deadline from the chosen service level and the
		/// request time, then refreshes the remaining time. When the service level or the request
		/// time is empty, the limit and deadline keep their old values and only the remaining time
		/// is redrawn.
		/// </summary>
		private void FillCboLimit() {
			if (!comboBoxServiceLevel.IsEmpty()) {
				if (txtRequestTime.Value.HasValue) {
					// CalculateDueDate takes the request time, so the same service level can give a
					// different limit depending on when the request was made.
					var limit = comboBoxServiceLevel.SelectedItem.ServiceLevel.CalculateDueDate(txtRequestTime.Value.Value);
					if (limit.HasValue) {
						// The hours print in the current culture, and LimitToDouble parses them
						// back under the same culture on save, so a value such as 4.5 survives the
						// round trip.
						txtLimit.Text = limit.Value.TotalHours.ToString();
						// Deadline = request time + limit hours, e.g. a request at 10:00 with a
						// 4.5 h limit gives 14:30. TotalHours keeps the fraction, so no minutes
						// are lost.
						txtLevelEstimatedTime.Value = txtRequestTime.Value.Value.AddHours(limit.Value.TotalHours);
					} else {
						// No limit for this request time clears both fields, so a stale deadline
						// from an earlier service level does not stay on screen.
						txtLimit.Text = "";
						txtLevelEstimatedTime.Value = null;
					}
				}
			}
			// Runs even when the branches above did nothing, so a changed put-off time alone still
			// updates the remaining time.
			txtRemainingTime.Text = RemainingTime(txtLevelEstimatedTime.Value, txtPutOffTime.Value);
		}

		/// <summary>
		/// Returns hours to the deadline as a number: the put-off time wins over the level deadline
		/// when both are set, and 0.0 comes back when neither is. Past deadlines give negative
		/// hours, e.g. a deadline 90 minutes ago yields -1.5.
		/// </summary>
		internal static double RemainingTimeAsNumber(DateTime? levelEstimatedTime, DateTime? puttOffTime) {
			var remainingTime = 0.0;
			if (levelEstimatedTime.HasValue | puttOffTime.HasValue) {
				if (puttOffTime.HasValue) {
					// For example, a put-off time 3 h 15 min from now gives 3.25, whatever the
					// level deadline is.
					remainingTime = (puttOffTime.Value - DateTime.Now).TotalHours;
				} else {
					remainingTime = (levelEstimatedTime.Value - DateTime.Now).TotalHours;
				}
			}
			return remainingTime;
		}

		/// <summary>
		/// Text form of the remaining time, with the same precedence as RemainingTimeAsNumber:
		/// put-off time first, then level deadline, and an empty string when neither is set.
		/// DateTime.Now is read on every call, so the text is only as fresh as the last call.
		/// </summary>
		internal static string RemainingTime(DateTime? levelEstimatedTime, DateTime? puttOffTime) {
			if (!levelEstimatedTime.HasValue & !puttOffTime.HasValue) {
				return "";
			} else {
				if (puttOffTime.HasValue) {
					// For example, a span of exactly 26 h 5 min prints "1d 2:5".
					return ShowAsTimeSpan(puttOffTime.Value.Subtract(DateTime.Now));
				} else {
					return ShowAsTimeSpan(levelEstimatedTime.Value.Subtract(DateTime.Now));
				}
			}
		}

		/// <summary>
		/// Formats a span as "h:m" when under a day, or "Dd h:m" otherwise. Minutes are not
		/// zero-padded, so 2 h 5 min prints "2:5". Only the leading figure keeps its minus sign, so
		/// an overdue span of -1 d 3 h 20 min prints "-1d 3:20".
		/// </summary>
		private static string ShowAsTimeSpan(TimeSpan ts) {
			var ret = new StringBuilder();
			// TimeSpan.Days is zero for any span under 24 hours in either direction, so an overdue
			// span of less than a day takes this branch, and its sign rides on Hours. At exactly
			// -0 h 30 min the Hours part is 0 and the minutes lose their sign, so "0:30" is shown
			// with no minus.
			if (ts.Days == 0) {
				ret.Append(ts.Hours);
				ret.Append(":");
			} else {
				ret.Append(ts.Days);
				ret.Append("d ");
				// Hours and minutes carry the same sign as Days; the minus is stripped here so it
				// appears once, on the day count.
				ret.Append(ts.Hours.ToString().TrimStart('-'));
				ret.Append(":");
			}
			// Minutes never keep their sign, so -2 h 15 min prints "-2:15".
			ret.Append(ts.Minutes.ToString().TrimStart('-'));
			return ret.ToString();
		}

		/// <summary>
		/// Handlers that keep pairs and chains in step are always attached. Everything after the
		/// Closed check, including timer1.Tick, edits or refreshes data and is skipped for Closed
		/// requests, so those stay static.
		/// </summary>
		protected override void DoCreateEventHandlers() {
			// The ViewDetailButtonClick handlers are attached in InitializeComponent instead, so
			// the detail views also work for Closed requests.
			btnWriteEvaluationByCustomer.Click += btnWriteEvaluationByCustomer_Click;
			tabRequest.SelectedIndexChanged += tabRequest_SelectedIndexChanged;
			cboTechnologyTechnician.SelectedValueChanged += cboTechnologyTechnician_SelectedValueChanged;
			cboEquipmentTechnician.SelectedValueChanged += cboEquipmentTechnician_SelectedValueChanged;
			cboAgreementPin.SelectedValueChanged += cboAgreementPin_SelectedValueChanged;
			cboAgreementName.SelectedValueChanged += cboAgreementName_SelectedValueChanged;
			// Solved is not stopped here, so a Solved request still gets the edit handlers even
			// when its fields are display-only.
			if (PersistentObject.RequestStatus == Request.TRequestStatus.Closed) {
				return;
			}
			cboCustomerLocality.SelectedValueChanged += cboCustomerLocality_SelectedValueChanged;
			cboAgreementName.Validating += cboAgreementName_Validating;
			cboCustomerName.SelectedValueChanged += cboCustomerName_SelectedValueChanged;
			cboCustomerIc.SelectedValueChanged += cboCustomerIc_SelectedValueChanged;
			lblProject.LinkClicked += lblProject_LinkClicked;
			lblInstallation.LinkClicked += lblInstallation_LinkClicked;
			lblAgreement.LinkClicked += lblAgreement_LinkClicked;
			lblCustomer.LinkClicked += lblCustomer_LinkClicked;
			lblCallingPerson.LinkClicked += lblCallingPerson_LinkClicked;
			txtCallingPerson.Validating += txtCallingPerson_Validating;
			lblServiceLevel.LinkClicked += lblServiceLevel_LinkClicked;
			cboServiceLevel.SelectedValueChanged += cboServiceLevel_SelectedValueChanged;
			cboTechnology.SelectedValueChanged += cboTechnology_SelectedValueChanged;
			cboEquipment.SelectedValueChanged += cboEquipment_SelectedValueChanged;
			timer1.Tick += timer1_Tick;
			chkProjectCreated.CheckedChanged += chkProjectCreated_CheckedChanged;
			txtRequestTime.Validating += txtRequestTime_Validating;
			txtPutOffTime.Validating += txtPutOffTime_Validating;
			lblTechnician.LinkClicked += lblTechnician_LinkClicked;
			txtCallingPerson.TextChanged += txtCallingPerson_TextChanged;
			txtLevelEstimatedTime.Validating += TxtLevelEstimatedTime_Validating;
			txtHandleTime.Validating += TxtHandleTime_Validating;
			txtActionEndTime.Validating += TxtActionEndTime_Validating;
			txtRequestEndTime.Validating += txtRequestEndTime_Validating;
			txtProjectName.DeleteButtonClick += TxtProjectName_DeleteButtonClick;
			txtInstallation.DeleteButtonClick += TxtInstallation_DeleteButtonClick;
			txtTechnicianName.DeleteButtonClick += TxtTechnicianName_DeleteButtonClick;
		}

		protected override void UseResources() {
			// Replaces the designer's fixed tab and label texts with resource strings, and appends
			// a trailing colon to the labels here.
			tpgInitiation.Text = LanmeRel.HelpDesk.Resources.Texts.Initiation;

			grbFoundation.Text = LanmeRel.HelpDesk.Resources.Texts.Foundation;
			lblOperator.Text = LanmeRel.HelpDesk.Resources.Texts.Established + ":";
			lblRequestTime.Text = LanmeRel.HelpDesk.Resources.Texts.FoundationTime + ":";
			lblRequestType.Text = LanmeRel.HelpDesk.Resources.Texts.DeliverType + ":";

			grbProject.Text = LanmeRel.HelpDesk.Resources.Texts.Project;
			lblProject.Text = LanmeRel.HelpDesk.Resources.Texts.Project + ":";
			chkProjectCreated.Text = LanmeRel.HelpDesk.Resources.Texts.CreateProject;

			grbCustomerInformation.Text = LanmeRel.HelpDesk.Resources.Texts.CustomerInformation;
			lblDescription.Text = LanmeRel.Core.Resources.CoreTexts.Description + ":";
			lblFailureType.Text = LanmeRel.HelpDesk.Resources.Texts.FailureType + ":";
			lblEquipment.Text = LanmeRel.HelpDesk.Resources.Texts.Equipment + ":";
			lblInstallation.Text = LanmeRel.HelpDesk.Resources.Texts.Installation + ":";
			lblPutOffTime.Text = LanmeRel.HelpDesk.Resources.Texts.PutOffTime + ":";
			lblBusinessRelation.Text = LanmeRel.HelpDesk.Resources.Texts.BusinessRelation + ":";
			lblRemainingTime.Text = LanmeRel.HelpDesk.Resources.Texts.RemainingTime + ":";
			lblTechnology.Text = LanmeRel.HelpDesk.Resources.Texts.Technology + ":";
			lblLevelEstimatedTime.Text = LanmeRel.HelpDesk.Resources.Texts.EstimatedTime + ":";
			lblLimit.Text = LanmeRel.HelpDesk.Resources.Texts.Limit + ":";
			lblServiceLevel.Text = LanmeRel.HelpDesk.Resources.Texts.ServiceLevelType + ":";

			grbCustomer.Text = LanmeRel.HelpDesk.Resources.Texts.Customer;
			lblAgreement.Text = LanmeRel.HelpDesk.Resources.Texts.Agreement + ":";
			lblCustomer.Text = LanmeRel.HelpDesk.Resources.Texts.Customer + ":";
			lblCallingPerson.Text = LanmeRel.HelpDesk.Resources.Texts.CallingPerson + ":";
			lblBackwardContact.Text = LanmeRel.HelpDesk.Resources.Texts.BackwardContact + ":";

			tpgInternalDescription.Text = LanmeRel.HelpDesk.Resources.Texts.InternalDescription;

			tpgExecution.Text = LanmeRel.HelpDesk.Resources.Texts.Execution;
			lblTechnician.Text = LanmeRel.HelpDesk.Resources.Texts.Technician + ":";
			// Built from two resources, the state word and the lowercased info word, joined by a
			// space.
			lblStateInfo.Text = LanmeRel.Core.Resources.CoreTexts.State + " " + LanmeRel.HelpDesk.Resources.Texts.Info.ToLower() + ":";
			lblState.Text = LanmeRel.Core.Resources.CoreTexts.State + ":";
			lblRequestEndTime.Text = LanmeRel.HelpDesk.Resources.Texts.RequestEndTime + ":";
			lblActionEndTime.Text = LanmeRel.HelpDesk.Resources.Texts.ServiceActionEndTime + ":";
			lblHandleTime.Text = LanmeRel.HelpDesk.Resources.Texts.HandleTime + ":";

			tpgEscalation.Text = LanmeRel.HelpDesk.Resources.Texts.Escalation;
			tpgCustomerCommunication.Text = LanmeRel.HelpDesk.Resources.Texts.CustomerCommunication;

			tpgEvaluation.Text = LanmeRel.HelpDesk.Resources.Texts.Evaluation;
			lblFailureTypeCustomer.Text = LanmeRel.HelpDesk.Resources.Texts.FailureType + ":";
			lbEquipmentCustomer.Text = LanmeRel.HelpDesk.Resources.Texts.Equipment + ":";
			lblRemainingTimeEvaluation.Text = LanmeRel.HelpDesk.Resources.Texts.RemainingTime + ":";
			lblTechnologyEvaluation.Text = LanmeRel.HelpDesk.Resources.Texts.Technology + ":";
			lblLevelEstimatedTimeEvaluation.Text = LanmeRel.HelpDesk.Resources.Texts.EstimatedTime + ":";
			lblLimitEvaluation.Text = LanmeRel.HelpDesk.Resources.Texts.Limit + ":";
			lblServiceLevelEvaluation.Text = LanmeRel.HelpDesk.Resources.Texts.ServiceLevelType + ":";
			lblBusinessRelationEvaluation.Text = LanmeRel.HelpDesk.Resources.Texts.BusinessRelation + ":";
			grbTechnicianEvaluation.Text = LanmeRel.HelpDesk.Resources.Texts.EvaluationByTechnician;
			lblFailureTypeTechnician.Text = LanmeRel.HelpDesk.Resources.Texts.FailureType + ":";
			lblEquipmentTechnician.Text = LanmeRel.HelpDesk.Resources.Texts.Equipment + ":";
			btnWriteEvaluationByCustomer.Text = LanmeRel.HelpDesk.Resources.Texts.ByCustomer;
			lblRemainingTimeTechnician.Text = LanmeRel.HelpDesk.Resources.Texts.RemainingTime + ":";
			lblTechnologyTechnician.Text = LanmeRel.HelpDesk.Resources.Texts.Technology + ":";
			lblLevelEstimatedTimeTechnician.Text = LanmeRel.HelpDesk.Resources.Texts.EstimatedTime + ":";
			lblLimitTechnician.Text = LanmeRel.HelpDesk.Resources.Texts.Limit + ":";
			lblServiceLevelTechnician.Text = LanmeRel.HelpDesk.Resources.Texts.ServiceLevelType + ":";
			lblBusinessRelationTechnician.Text = LanmeRel.HelpDesk.Resources.Texts.BusinessRelation + ":";

			tpgHistory.Text = LanmeRel.HelpDesk.Resources.Texts.History;

			tpgAttachments.Text = LanmeRel.HelpDesk.Resources.Texts.Attachments;
		}

		public override void FillControlFromObject() {
			// Loads every field from the request. The order matters wherever one selection fills
			// the list of the next, and the grids and the timer are set up last.
			txtOperator.Text = PersistentObject.Operator.UniqueText;
			comboBoxRequestType.SelectedItem = PersistentObject.RequestType;
			txtRequestTime.Value = PersistentObject.RequestTime;
			chkProjectCreated.Checked = PersistentObject.ProjectCreated;
			txtProjectNumber.Text = PersistentObject.IdProject.ToString();
			txtProjectNumber.Tag = PersistentObject.Project;
			txtProjectName.Tag = PersistentObject.Project;
			// The name box gets the project's name, or empty text when there is no project; the
			// number box shows IdProject's text.
			if (PersistentObject.Project == null) {
				txtProjectName.Text = "";
			} else {
				txtProjectName.Text = PersistentObject.Project.Name;
			}
			if (PersistentObject.Customer == null) {
				comboBoxCustomerLocality.SelectedItem = null;
			} else {
				// The customer list is refilled for the locality before the customer is selected,
				// so that the customer is present in it. In display-only mode FillCboCustomerName
				// would return at once, so the call is skipped.
				comboBoxCustomerLocality.SelectedItem = PersistentObject.Customer.Locality;
				if (!DisplayOnly) {
					FillCboCustomerName();
				}
			}
			// Both combos of the customer pair get the same object directly, so the result does
			// not rely on the mirroring handlers.
			comboBoxCustomerIc.SelectedItem = PersistentObject.Customer;
			comboBoxCustomerName.SelectedItem = PersistentObject.Customer;
			if (PersistentObject.Installation == null) {
				txtInstallation.Text = "";;
			} else {
				txtInstallation.Text = PersistentObject.Installation.Name;
				txtInstallation.Tag = PersistentObject.Installation;
			}
			// Both agreement combos get the same object, which matches the reference check in the
			// Ic handler.
			comboBoxAgreementPin.SelectedItem = PersistentObject.Agreement;
			comboBoxAgreementName.SelectedItem = PersistentObject.Agreement;
			comboBoxServiceLevel.SelectedItem = PersistentObject.ServiceLevelType;
			txtCallingPerson.Text = PersistentObject.CallingPerson;
			// The phone list for the stored calling person is built first, and then the stored
			// contact text is selected in it.
			FillComboBackwardContact(txtCallingPerson.Text);
			comboBoxBackwardContact.SelectedItem = PersistentObject.BackwardContact;
			// Closed requests show no countdown; any other status, including Solved, still counts
			// down.
			if (PersistentObject.RequestStatus == Request.TRequestStatus.Closed) {
				txtRemainingTime.Text = "";
			} else {
				txtRemainingTime.Text = RemainingTime(PersistentObject.LevelEstimatedTime, PersistentObject.PutOffTime);
			}
			// A null limit prints as empty text, and LimitToDouble reads empty text back as null
			// on save.
			txtLimit.Text = PersistentObject.ServiceLevelLimit.ToString();
			txtLevelEstimatedTime.Value = PersistentObject.LevelEstimatedTime;
			// A put-off time equal to the level deadline is not shown, so the field stays empty
			// unless the request was actually put off. When the two are equal the control keeps
			// its previous value, which is null on a freshly built control.
			if (PersistentObject.LevelEstimatedTime != PersistentObject.PutOffTime) {
				txtPutOffTime.Value = PersistentObject.PutOffTime;
			}
			comboBoxBusinessRelation.SelectedItem = PersistentObject.BusinessRelation;
			comboBoxTechnology.SelectedItem = PersistentObject.Technology;
			comboBoxEquipment.SelectedItem = PersistentObject.Equipment;
			comboBoxFailure.SelectedItem = PersistentObject.Failure;
			txtFailureDescription.Text = PersistentObject.CustomerDescription;
			txtInternalDescription.Text = PersistentObject.InternalDescription;
			// The technician is kept in Tag, which FillObjectFromControl saves.
			if (PersistentObject.Technician == null) {
				txtTechnicianName.Text = ""; ;
			} else {
				txtTechnicianName.Text = PersistentObject.Technician.UniqueText;
				txtTechnicianName.Tag = PersistentObject.Technician;
			}
			// Handle, action-end and request-end times are loaded, but only the first two are
			// written back on save.
			txtHandleTime.Value = PersistentObject.HandleTime;
			txtActionEndTime.Value = PersistentObject.ActionEndTime;
			txtRequestEndTime.Value = PersistentObject.RequestEndTime;
			txtState.Text = PersistentObject.RequestStatusString;
			txtStateInfo.Text = PersistentObject.StatusInfo;
			// Technician-side evaluation. Its countdown ignores the put-off time, as in
			// timer1_Tick.
			comboBoxBusinessRelationTechnician.SelectedItem = PersistentObject.BusinessRelationTechnician;
			comboBoxServiceLevelTechnician.SelectedItem = PersistentObject.ServiceLevelTypeTechnician;
			txtLimitTechnician.Text = PersistentObject.ServiceLevelLimitTechnician.ToString();
			txtLevelEstimatedTimeTechnician.Value = PersistentObject.LevelEstimatedTimeTechnician;
			if (PersistentObject.RequestStatus == Request.TRequestStatus.Closed) {
				txtRemainingTimeTechnician.Text = "";
			} else {
				txtRemainingTimeTechnician.Text = RemainingTime(PersistentObject.LevelEstimatedTimeTechnician, null);
			}
			// Technology, equipment and failure are set in chain order, as on the customer side.
			comboBoxTechnologyTechnician.SelectedItem = PersistentObject.TechnologyTechnician;
			comboBoxEquipmentTechnician.SelectedItem = PersistentObject.EquipmentTechnician;
			comboBoxFailureTechnician.SelectedItem = PersistentObject.FailureTechnician;

			// FillEvaluation copies the display text of the customer-side fields, so it must run
			// after those fields are filled above.
			FillEvaluation();
			// The timer is started only once the fields it reads are filled; its Tick handler is
			// attached in DoCreateEventHandlers only when the request is not Closed.
			timer1.Enabled = true;
			// The grids edit clones, not the request's own collections. Changes reach the request
			// only through Append in FillObjectFromControl, so cancelling the editor leaves the
			// collections as they were.
			escalationsClone = (Escalations)PersistentObject.Escalations.Clone();
			requestEscalationGrid.BusinessObjects = escalationsClone;
			requestEscalationGrid.CreateRows();
			customerCommunicationsClone = (CustomerCommunications)PersistentObject.CustomerCommunications.Clone();
			requestCustomerCommunicationGrid.BusinessObjects = customerCommunicationsClone;
			requestCustomerCommunicationGrid.CreateRows();
			// The tree list is given the request again and redrawn each time the form is filled.
			subRequestTreeList.Request = PersistentObject;
			subRequestTreeList.ShowSubRequests();
			attachmentsClone = (Attachments)PersistentObject.Attachments.Clone();
			attachmentGrid.BusinessObjects = attachmentsClone;
			attachmentGrid.CreateRows();
		}

		/// <summary>
		/// Customer comes from the name combo and Agreement from the PIN combo. The event handlers
		/// keep each pair in step, so either combo of a pair would give the same item.
		/// </summary>
		protected override void FillObjectFromControl() {
			// Writes every editable field back: selections come from the helpers, and picked
			// objects come from the Tags of the detail text boxes.
			PersistentObject.RequestTime = txtRequestTime.Value;
			PersistentObject.RequestType = comboBoxRequestType.SelectedItem;
			PersistentObject.ProjectCreated = chkProjectCreated.Checked;
			// Only txtProjectNumber.Tag is read here; txtProjectName.Tag serves the detail button.
			PersistentObject.Project = (Project)txtProjectNumber.Tag;
			PersistentObject.Customer = comboBoxCustomerName.SelectedItem;
			PersistentObject.Installation = (Installation)txtInstallation.Tag;
			PersistentObject.Agreement = comboBoxAgreementPin.SelectedItem;
			PersistentObject.CallingPerson = txtCallingPerson.Text;
			// The free text is stored, not the selected item, so a number typed by hand that is
			// not in the list is kept as well.
			PersistentObject.BackwardContact = cboBackwardContact.Text;
			PersistentObject.BusinessRelation = comboBoxBusinessRelation.SelectedItem;
			PersistentObject.ServiceLevelType = comboBoxServiceLevel.SelectedItem;
			PersistentObject.PutOffTime = txtPutOffTime.Value;
			// An empty or unparsable limit is stored as null rather than 0.
			PersistentObject.ServiceLevelLimit = LimitToDouble(txtLimit.Text);
			// The deadline box is read-only, so the saved deadline is the one last computed by
			// FillCboLimit or loaded from the request.
			PersistentObject.LevelEstimatedTime = txtLevelEstimatedTime.Value;
			PersistentObject.Technology = comboBoxTechnology.SelectedItem;
			PersistentObject.Equipment = comboBoxEquipment.SelectedItem;
			PersistentObject.Failure = comboBoxFailure.SelectedItem;
			PersistentObject.CustomerDescription = txtFailureDescription.Text;
			PersistentObject.InternalDescription = txtInternalDescription.Text;
			// The technician comes from the Tag set by lblTechnician_LinkClicked or
			// FillControlFromObject.
			PersistentObject.Technician = (LanmeRel.HelpDesk.Business.Employee)txtTechnicianName.Tag;
			PersistentObject.HandleTime = txtHandleTime.Value;
			PersistentObject.ActionEndTime = txtActionEndTime.Value;
			// The status text is saved from its edit box, while the state itself is shown
			// read-only and is not written back.
			PersistentObject.StatusInfo = txtStateInfo.Text;
			PersistentObject.BusinessRelationTechnician = comboBoxBusinessRelationTechnician.SelectedItem;
			PersistentObject.ServiceLevelTypeTechnician = comboBoxServiceLevelTechnician.SelectedItem;
			PersistentObject.ServiceLevelLimitTechnician = LimitToDouble(txtLimitTechnician.Text);
			PersistentObject.LevelEstimatedTimeTechnician = txtLevelEstimatedTimeTechnician.Value;
			PersistentObject.TechnologyTechnician = comboBoxTechnologyTechnician.SelectedItem;
			PersistentObject.EquipmentTechnician = comboBoxEquipmentTechnician.SelectedItem;
			PersistentObject.FailureTechnician = comboBoxFailureTechnician.SelectedItem;
			// Copies the grid edits back into the request. Each clone must already exist, which
			// holds only after FillControlFromObject has run.
			PersistentObject.Escalations.Append(escalationsClone);
			PersistentObject.CustomerCommunications.Append(customerCommunicationsClone);
			PersistentObject.Attachments.Append(attachmentsClone);
		}

		/// <summary>
		/// Returns null for "" or any text double.TryParse rejects under the current culture. For
		/// example, "4.5" parses as 4.5 only where "." is the decimal separator.
		/// </summary>
		private double? LimitToDouble(string limit) {
			var ret = (double?)null;
			double temp;
			// For example, "" and "abc" give null, and "12" gives 12.
			if (limit != "" && double.TryParse(limit, out temp)) {
				ret = temp;
			}
			return ret;
		}

		private void FillEvaluation() {
			// Copies the shown text of the customer-side fields into read-only boxes, so the
			// result is a snapshot and not a live link.
			txtBusinessRelationEvaluation.Text = cboBusinessRelation.Text;
			txtServiceLevelEvaluation.Text = cboServiceLevel.Text;
			txtLimitEvaluation.Text = txtLimit.Text;
			txtLevelEstimatedTimeEvaluation.Value = txtLevelEstimatedTime.Value;
			txtRemainingTimeEvaluation.Text = txtRemainingTime.Text;
			txtTechnologyEvaluation.Text = cboTechnology.Text;
			txtEquipmentEvaluation.Text = cboEquipment.Text;
			txtFailureEvaluation.Text = cboFailure.Text;
		}

		/// <summary>
		/// Both customer lists share one source: all customers, or only those of the chosen
		/// locality. An empty locality falls back to all customers.
		/// </summary>
		private void FillCboCustomerName() {
			// Returns at once in display-only mode, like each Fill method below, because no lookup
			// lists are loaded then.
			if (DisplayOnly) {
				return;
			}
			if (comboBoxCustomerLocality.IsEmpty()) {
				// With no locality, both combos list all customers, so a customer set from the
				// link, a project or an agreement can be found.
				comboBoxCustomerName.FillData(((HelpDeskApplication)PersistentObject.Application).Customers.GetNewBusinessObjects());
				comboBoxCustomerIc.FillData(((HelpDeskApplication)PersistentObject.Application).Customers.GetNewBusinessObjects());
			} else {
				comboBoxCustomerName.FillData(((HelpDeskApplication)PersistentObject.Application).Customers.GetCustomersByLocality(comboBoxCustomerLocality.SelectedItem));
				comboBoxCustomerIc.FillData(((HelpDeskApplication)PersistentObject.Application).Customers.GetCustomersByLocality(comboBoxCustomerLocality.SelectedItem));
			}
		}

		private void FillCboEquipment() {
			if (DisplayOnly) {
				return;
			}
			if (comboBoxTechnology.IsEmpty()) {
				// FillData(null) empties the list below when its parent is empty, so an equipment
				// list from an earlier technology is not offered.
				comboBoxEquipment.FillData(null);
			} else {
				comboBoxEquipment.FillData(comboBoxTechnology.SelectedItem.Equipments);
			}
		}

		private void FillCboFailure() {
			if (DisplayOnly) {
				return;
			}
			if (comboBoxEquipment.IsEmpty()) {
				comboBoxFailure.FillData(null);
			} else {
				// The failures offered are those of the chosen equipment.
				comboBoxFailure.FillData(comboBoxEquipment.SelectedItem.Failures);
			}
		}

		private void FillCboServiceLevel() {
			if (DisplayOnly) {
				return;
			}
			if (comboBoxAgreementPin.IsEmpty()) {
				// The service levels offered are the chosen agreement's; with no agreement, the
				// list is emptied.
				comboBoxServiceLevel.FillData(null);
			} else {
				comboBoxServiceLevel.FillData(comboBoxAgreementPin.SelectedItem.ServiceLevels);
			}
		}

		private void FillCboServiceLevelTechnician() {
			if (DisplayOnly) {
				return;
			}
			if (comboBoxAgreementPin.IsEmpty()) {
				// Uses the same source as the customer side, so both lists offer the same
				// agreement's entries.
				comboBoxServiceLevelTechnician.FillData(null);
			} else {
				comboBoxServiceLevelTechnician.FillData(comboBoxAgreementPin.SelectedItem.ServiceLevels);
			}
		}

		private void FillCboEquipmentTechnician() {
			if (DisplayOnly) {
				return;
			}
			if (comboBoxTechnologyTechnician.IsEmpty()) {
				// Technician chain, with the same shape as FillCboEquipment.
				comboBoxEquipmentTechnician.FillData(null);
			} else {
				comboBoxEquipmentTechnician.FillData(comboBoxTechnologyTechnician.SelectedItem.Equipments);
			}
		}

		private void FillCboFailureTechnician() {
			if (DisplayOnly) {
				return;
			}
			if (comboBoxEquipmentTechnician.IsEmpty()) {
				// Technician chain, with the same shape as FillCboFailure.
				comboBoxFailureTechnician.FillData(null);
			} else {
				comboBoxFailureTechnician.FillData(comboBoxEquipmentTechnician.SelectedItem.Failures);
			}
		}

		/// <summary>
		/// Offers the phones of the contact whose name matches the calling person, with the text
		/// already in the combo placed first, and then selects the mobile number, or the phone when
		/// there is no mobile. Nothing changes for an empty name, for no customer, or for no
		/// matching contact.
		/// </summary>
		private void FillComboBackwardContact(string callingPerson) {
			if (callingPerson == "") {
				return;
			}

			CustomerContact contactPerson = null;
			if (comboBoxCustomerName.SelectedItem != null) {
				// The lookup uses the text box, not the parameter; both callers pass that same
				// text.
				contactPerson = comboBoxCustomerName.SelectedItem.Contacts.GetContactPersonByName(txtCallingPerson.Text);
			}
			if ((contactPerson != null)) {
				var items = contactPerson.GetAllPhones();
				var callingPersonCell = cboBackwardContact.Text;
				if (callingPersonCell != "") {
					items.Insert(0, callingPersonCell);
				}
				
				comboBoxBackwardContact.SetAdditionalItems(items);
				if ((!string.IsNullOrEmpty(contactPerson.Mobile))) {
					comboBoxBackwardContact.SelectedItem = contactPerson.Mobile;
				} else {
					if ((!string.IsNullOrEmpty(contactPerson.Phone)))
						comboBoxBackwardContact.SelectedItem = contactPerson.Phone;
				}
			}
		}

		/// <summary>
		/// Passing null re-checks every rule. A control passed in re-checks each rule that reads
		/// it, so a change to one time field clears or raises errors on its neighbours too. For
		/// example, txtHandleTime re-checks both the technician rule and the handle-time rule.
		/// </summary>
		protected override void ValidateControl(Control item) {
			// Each rule's result text goes to the ErrorProvider on one control. Empty text removes
			// the mark there, so each rule both raises and clears its own error.
			if ((item == null) || (item == txtRequestTime)) {
				errProvider.SetError(txtRequestTime, PersistentObject.ValidateRequestTimeX(txtRequestTime.Value).Text);
			}
			// The deadline rule also reads the put-off time, so either field re-checks it; the
			// error always shows on the deadline box.
			if (item == null || item == txtLevelEstimatedTime || item == txtPutOffTime) {
				errProvider.SetError(txtLevelEstimatedTime, PersistentObject.ValidateLevelEstimatedTimeX(txtLevelEstimatedTime.Value, txtPutOffTime.Value).Text);
			}
			if (item == null || item == txtHandleTime || item == txtTechnicianName) {
				errProvider.SetError(txtTechnicianName, PersistentObject.ValidateTechnicianX((LanmeRel.HelpDesk.Business.Employee)txtTechnicianName.Tag, txtHandleTime.Value).Text);
			}
			if (item == null || item == txtHandleTime || item == txtActionEndTime) {
				errProvider.SetError(txtHandleTime, PersistentObject.ValidateHandleTimeX(txtHandleTime.Value, txtActionEndTime.Value).Text);
			}
			// The request end time is read-only in the designer, but it still feeds this rule as
			// the later bound.
			if (item == null || item == txtActionEndTime || item == txtRequestEndTime) {
				errProvider.SetError(txtActionEndTime, PersistentObject.ValidateActionEndTimeX(txtActionEndTime.Value, txtRequestEndTime.Value).Text);
			}
			// The agreement is judged against the request time, so either one re-checks this rule;
			// the error sits on the name combo.
			if (item == null || item == cboAgreementName || item == txtRequestTime) {
				errProvider.SetError(cboAgreementName, PersistentObject.ValidateAgreementX(comboBoxAgreementName.SelectedItem, txtRequestTime.Value).Text);
			}
		}

		public override void SaveUserSetting() {
			// Saves the settings of the three grids; the sub-request tree gets no such call here.
			requestEscalationGrid.SaveUserSetting();
			requestCustomerCommunicationGrid.SaveUserSetting();
			attachmentGrid.SaveUserSetting();
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Container that owns timer1, since the timer is created with it; disposing the container
		/// disposes the timer.
		/// </summary>
		private IContainer components;

		protected override void Dispose(bool disposing) {
			// The container is disposed only on an explicit Dispose, and the base class then
			// releases the rest.
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		private TabControl tabRequest;
		private TabPage tpgInitiation;
		private ComboBox cboCustomerIc;
		private ComboBox cboCustomerLocality;
		/// <summary>
		/// The detail text boxes for project, installation and technician are read-only in the
		/// designer, so their values arrive only through the link labels or FillControlFromObject,
		/// with the object kept in Tag.
		/// </summary>
		private TextBoxWithDetail txtProjectName;
		private TextBox txtProjectNumber;
		private CheckBox chkProjectCreated;
		private ComboBox cboRequestType;
		private Label lblRequestType;
		private DateTextBox txtRequestTime;
		private Label lblRequestTime;
		private TextBox txtOperator;
		private Label lblOperator;
		private TabPage tpgExecution;
		private TabPage tpgEscalation;
		private TabPage tpgEvaluation;
		private TabPage tpgAttachments;
		private TextBox txtFailureDescription;
		private ComboBox cboAgreementPin;
		private TextBoxWithDetail txtInstallation;
		private Label lblBusinessRelation;
		private ComboBox cboBusinessRelation;
		private ComboBoxWithDetail cboFailure;
		private ComboBoxWithDetail cboEquipment;
		private ComboBoxWithDetail cboTechnology;
		private Label lblTechnology;
		private Label lblBackwardContact;
		/// <summary>
		/// Read-only; FillCboLimit writes it, and LimitToDouble reads it on save.
		/// </summary>
		private TextBox txtLimit;
		private Label lblLimit;
		private ComboBoxWithDetail cboServiceLevel;
		private LinkLabel lblServiceLevel;
		private Label lblRemainingTime;
		private DateTextBox txtLevelEstimatedTime;
		private Label lblLevelEstimatedTime;
		private Label lblPutOffTime;
		private GroupBox grbCustomerInformation;
		private GroupBox grbCustomer;
		private GroupBox grbProject;
		private LinkLabel lblProject;
		private LinkLabel lblAgreement;
		private LinkLabel lblCustomer;
		private LinkLabel lblInstallation;
		private ComboBoxWithDetail cboAgreementName;
		private GroupBox grbFoundation;
		private ComboBoxWithDetail cboCustomerName;
		private Label lblActionEndTime;
		private Label lblHandleTime;
		private TextBox txtStateInfo;
		private Label lblStateInfo;
		private TextBox txtState;
		private Label lblState;
		private Label lblRequestEndTime;
		private TabPage tpgCustomerCommunication;
		private GroupBox grpCustomerInformation;
		private GroupBox grbTechnicianEvaluation;
		private Label lblBusinessRelationTechnician;
		private ComboBox cboBusinessRelationTechnician;
		private TextBox txtRemainingTimeTechnician;
		private Label lblRemainingTimeTechnician;
		private Label lblTechnologyTechnician;
		private DateTextBox txtLevelEstimatedTimeTechnician;
		private ComboBox cboTechnologyTechnician;
		private Label lblLevelEstimatedTimeTechnician;
		private ComboBox cboEquipmentTechnician;
		private TextBox txtLimitTechnician;
		private ComboBox cboFailureTechnician;
		private Label lblLimitTechnician;
		private ComboBox cboServiceLevelTechnician;
		private Label lblServiceLevelTechnician;
		private TextBox txtRemainingTimeEvaluation;
		private Label lblRemainingTimeEvaluation;
		private Label lblTechnologyEvaluation;
		private DateTextBox txtLevelEstimatedTimeEvaluation;
		private Label lblLevelEstimatedTimeEvaluation;
		private TextBox txtLimitEvaluation;
		private Label lblLimitEvaluation;
		private Label lblServiceLevelEvaluation;
		private Label lblBusinessRelationEvaluation;
		private Button btnWriteEvaluationByCustomer;
		private TextBox txtFailureEvaluation;
		private TextBox txtEquipmentEvaluation;
		private TextBox txtTechnologyEvaluation;
		private TextBox txtServiceLevelEvaluation;
		private TextBox txtBusinessRelationEvaluation;
		private LinkLabel lblCallingPerson;
		private TextBox txtCallingPerson;
		/// <summary>
		/// Created disabled. FillControlFromObject turns it on, and its Tick handler exists only
		/// for requests that are not Closed.
		/// </summary>
		private Timer timer1;
		private DateTextBox txtPutOffTime;
		private DateTextBox txtRequestEndTime;
		private DateTextBox txtActionEndTime;
		private DateTextBox txtHandleTime;
		private LinkLabel lblTechnician;
		private TextBoxWithDetail txtTechnicianName;
		private ComboBox cboBackwardContact;
		private TabPage tpgHistory;
		private Label lblFailureType;
		private Label lblEquipment;
		private TextBox txtRemainingTime;
		private Label lbEquipmentCustomer;
		private Label lblFailureTypeTechnician;
		private Label lblEquipmentTechnician;
		private Label lblFailureTypeCustomer;
		private Label lblDescription;
		private TabPage tpgInternalDescription;
		private TextBox txtInternalDescription;

		/// <summary>
		/// Builds the layout and the designer's fixed texts, which UseResources then replaces. Only
		/// the ViewDetailButtonClick handlers are attached here; all other handlers come from
		/// DoCreateEventHandlers. The timer interval is set to 40000 ms.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.tabRequest = new System.Windows.Forms.TabControl();
			this.tpgInitiation = new System.Windows.Forms.TabPage();
			this.grbFoundation = new System.Windows.Forms.GroupBox();
			this.txtOperator = new System.Windows.Forms.TextBox();
			this.lblOperator = new System.Windows.Forms.Label();
			this.lblRequestTime = new System.Windows.Forms.Label();
			this.txtRequestTime = new LanmeRel.Core.UI.DateTextBox();
			this.lblRequestType = new System.Windows.Forms.Label();
			this.cboRequestType = new System.Windows.Forms.ComboBox();
			this.grbProject = new System.Windows.Forms.GroupBox();
			this.lblProject = new System.Windows.Forms.LinkLabel();
			this.txtProjectName = new LanmeRel.Core.UI.TextBoxWithDetail();
			this.chkProjectCreated = new System.Windows.Forms.CheckBox();
			this.txtProjectNumber = new System.Windows.Forms.TextBox();
			this.cboBackwardContact = new System.Windows.Forms.ComboBox();
			this.grbCustomerInformation = new System.Windows.Forms.GroupBox();
			this.lblDescription = new System.Windows.Forms.Label();
			this.txtFailureDescription = new System.Windows.Forms.TextBox();
			this.txtRemainingTime = new System.Windows.Forms.TextBox();
			this.lblFailureType = new System.Windows.Forms.Label();
			this.lblEquipment = new System.Windows.Forms.Label();
			this.txtPutOffTime = new LanmeRel.Core.UI.DateTextBox();
			this.lblInstallation = new System.Windows.Forms.LinkLabel();
			this.lblPutOffTime = new System.Windows.Forms.Label();
			this.lblBusinessRelation = new System.Windows.Forms.Label();
			this.cboBusinessRelation = new System.Windows.Forms.ComboBox();
			this.lblRemainingTime = new System.Windows.Forms.Label();
			this.lblTechnology = new System.Windows.Forms.Label();
			this.txtInstallation = new LanmeRel.Core.UI.TextBoxWithDetail();
			this.txtLevelEstimatedTime = new LanmeRel.Core.UI.DateTextBox();
			this.cboTechnology = new LanmeRel.Core.UI.ComboBoxWithDetail();
			this.lblLevelEstimatedTime = new System.Windows.Forms.Label();
			this.cboEquipment = new LanmeRel.Core.UI.ComboBoxWithDetail();
			this.txtLimit = new System.Windows.Forms.TextBox();
			this.cboFailure = new LanmeRel.Core.UI.ComboBoxWithDetail();
			this.lblLimit = new System.Windows.Forms.Label();
			this.cboServiceLevel = new LanmeRel.Core.UI.ComboBoxWithDetail();
			this.lblServiceLevel = new System.Windows.Forms.LinkLabel();
			this.grbCustomer = new System.Windows.Forms.GroupBox();
			this.cboCustomerName = new LanmeRel.Core.UI.ComboBoxWithDetail();
			this.cboAgreementName = new LanmeRel.Core.UI.ComboBoxWithDetail();
			this.lblAgreement = new System.Windows.Forms.LinkLabel();
			this.lblCustomer = new System.Windows.Forms.LinkLabel();
			this.txtCallingPerson = new System.Windows.Forms.TextBox();
			this.lblCallingPerson = new System.Windows.Forms.LinkLabel();
			this.cboCustomerLocality = new System.Windows.Forms.ComboBox();
			this.cboCustomerIc = new System.Windows.Forms.ComboBox();
			this.cboAgreementPin = new System.Windows.Forms.ComboBox();
			this.lblBackwardContact = new System.Windows.Forms.Label();
			this.tpgInternalDescription = new System.Windows.Forms.TabPage();
			this.txtInternalDescription = new System.Windows.Forms.TextBox();
			this.tpgExecution = new System.Windows.Forms.TabPage();
			this.lblTechnician = new System.Windows.Forms.LinkLabel();
			this.txtTechnicianName = new LanmeRel.Core.UI.TextBoxWithDetail();
			this.txtRequestEndTime = new LanmeRel.Core.UI.DateTextBox();
			this.txtActionEndTime = new LanmeRel.Core.UI.DateTextBox();
			this.txtHandleTime = new LanmeRel.Core.UI.DateTextBox();
			this.txtStateInfo = new System.Windows.Forms.TextBox();
			this.lblStateInfo = new System.Windows.Forms.Label();
			this.txtState = new System.Windows.Forms.TextBox();
			this.lblState = new System.Windows.Forms.Label();
			this.lblRequestEndTime = new System.Windows.Forms.Label();
			this.lblActionEndTime = new System.Windows.Forms.Label();
			this.lblHandleTime = new System.Windows.Forms.Label();
			this.tpgEscalation = new System.Windows.Forms.TabPage();
			this.tpgCustomerCommunication = new System.Windows.Forms.TabPage();
			this.tpgEvaluation = new System.Windows.Forms.TabPage();
			this.grpCustomerInformation = new System.Windows.Forms.GroupBox();
			this.lblFailureTypeCustomer = new System.Windows.Forms.Label();
			this.lbEquipmentCustomer = new System.Windows.Forms.Label();
			this.txtFailureEvaluation = new System.Windows.Forms.TextBox();
			this.txtEquipmentEvaluation = new System.Windows.Forms.TextBox();
			this.txtTechnologyEvaluation = new System.Windows.Forms.TextBox();
			this.txtServiceLevelEvaluation = new System.Windows.Forms.TextBox();
			this.txtBusinessRelationEvaluation = new System.Windows.Forms.TextBox();
			this.txtRemainingTimeEvaluation = new System.Windows.Forms.TextBox();
			this.lblRemainingTimeEvaluation = new System.Windows.Forms.Label();
			this.lblTechnologyEvaluation = new System.Windows.Forms.Label();
			this.txtLevelEstimatedTimeEvaluation = new LanmeRel.Core.UI.DateTextBox();
			this.lblLevelEstimatedTimeEvaluation = new System.Windows.Forms.Label();
			this.txtLimitEvaluation = new System.Windows.Forms.TextBox();
			this.lblLimitEvaluation = new System.Windows.Forms.Label();
			this.lblServiceLevelEvaluation = new System.Windows.Forms.Label();
			this.lblBusinessRelationEvaluation = new System.Windows.Forms.Label();
			this.grbTechnicianEvaluation = new System.Windows.Forms.GroupBox();
			this.lblFailureTypeTechnician = new System.Windows.Forms.Label();
			this.lblEquipmentTechnician = new System.Windows.Forms.Label();
			this.btnWriteEvaluationByCustomer = new System.Windows.Forms.Button();
			this.txtRemainingTimeTechnician = new System.Windows.Forms.TextBox();
			this.lblRemainingTimeTechnician = new System.Windows.Forms.Label();
			this.lblTechnologyTechnician = new System.Windows.Forms.Label();
			this.txtLevelEstimatedTimeTechnician = new LanmeRel.Core.UI.DateTextBox();
			this.cboTechnologyTechnician = new System.Windows.Forms.ComboBox();
			this.lblLevelEstimatedTimeTechnician = new System.Windows.Forms.Label();
			this.cboEquipmentTechnician = new System.Windows.Forms.ComboBox();
			this.txtLimitTechnician = new System.Windows.Forms.TextBox();
			this.cboFailureTechnician = new System.Windows.Forms.ComboBox();
			this.lblLimitTechnician = new System.Windows.Forms.Label();
			this.cboServiceLevelTechnician = new System.Windows.Forms.ComboBox();
			this.lblServiceLevelTechnician = new System.Windows.Forms.Label();
			this.lblBusinessRelationTechnician = new System.Windows.Forms.Label();
			this.cboBusinessRelationTechnician = new System.Windows.Forms.ComboBox();
			this.tpgHistory = new System.Windows.Forms.TabPage();
			this.tpgAttachments = new System.Windows.Forms.TabPage();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.tabRequest.SuspendLayout();
			this.tpgInitiation.SuspendLayout();
			this.grbFoundation.SuspendLayout();
			this.grbProject.SuspendLayout();
			this.grbCustomerInformation.SuspendLayout();
			this.grbCustomer.SuspendLayout();
			this.tpgInternalDescription.SuspendLayout();
			this.tpgExecution.SuspendLayout();
			this.tpgEvaluation.SuspendLayout();
			this.grpCustomerInformation.SuspendLayout();
			this.grbTechnicianEvaluation.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabRequest
			// 
			this.tabRequest.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
							| System.Windows.Forms.AnchorStyles.Left)
							| System.Windows.Forms.AnchorStyles.Right)));
			this.tabRequest.Controls.Add(this.tpgInitiation);
			this.tabRequest.Controls.Add(this.tpgInternalDescription);
			this.tabRequest.Controls.Add(this.tpgExecution);
			this.tabRequest.Controls.Add(this.tpgEscalation);
			this.tabRequest.Controls.Add(this.tpgCustomerCommunication);
			this.tabRequest.Controls.Add(this.tpgEvaluation);
			this.tabRequest.Controls.Add(this.tpgHistory);
			this.tabRequest.Controls.Add(this.tpgAttachments);
			this.tabRequest.Location = new System.Drawing.Point(6, 6);
			this.tabRequest.Name = "tabRequest";
			this.tabRequest.SelectedIndex = 0;
			this.tabRequest.Size = new System.Drawing.Size(794, 504);
			this.tabRequest.TabIndex = 0;
			// 
			// tpgInitiation
			// 
			this.tpgInitiation.BackColor = System.Drawing.SystemColors.Control;
			this.tpgInitiation.Controls.Add(this.grbFoundation);
			this.tpgInitiation.Controls.Add(this.grbProject);
			this.tpgInitiation.Controls.Add(this.cboBackwardContact);
			this.tpgInitiation.Controls.Add(this.grbCustomerInformation);
			this.tpgInitiation.Controls.Add(this.grbCustomer);
			this.tpgInitiation.Location = new System.Drawing.Point(4, 22);
			this.tpgInitiation.Name = "tpgInitiation";
			this.tpgInitiation.Padding = new System.Windows.Forms.Padding(3);
			this.tpgInitiation.Size = new System.Drawing.Size(786, 478);
			this.tpgInitiation.TabIndex = 0;
			this.tpgInitiation.Text = "Zahájení";
			// 
			// grbFoundation
			// 
			this.grbFoundation.Controls.Add(this.txtOperator);
			this.grbFoundation.Controls.Add(this.lblOperator);
			this.grbFoundation.Controls.Add(this.lblRequestTime);
			this.grbFoundation.Controls.Add(this.txtRequestTime);
			this.grbFoundation.Controls.Add(this.lblRequestType);
			this.grbFoundation.Controls.Add(this.cboRequestType);
			this.grbFoundation.Location = new System.Drawing.Point(9, 9);
			this.grbFoundation.Name = "grbFoundation";
			this.grbFoundation.Size = new System.Drawing.Size(309, 100);
			this.grbFoundation.TabIndex = 0;
			this.grbFoundation.TabStop = false;
			this.grbFoundation.Text = "Založení";
			// 
			// txtOperator
			// 
			this.txtOperator.Location = new System.Drawing.Point(116, 19);
			this.txtOperator.Name = "txtOperator";
			this.txtOperator.ReadOnly = true;
			this.txtOperator.Size = new System.Drawing.Size(187, 20);
			this.txtOperator.TabIndex = 1;
			this.txtOperator.TabStop = false;
			// 
			// lblOperator
			// 
			this.lblOperator.AutoSize = true;
			this.lblOperator.Location = new System.Drawing.Point(9, 22);
			this.lblOperator.Name = "lblOperator";
			this.lblOperator.Size = new System.Drawing.Size(40, 13);
			this.lblOperator.TabIndex = 0;
			this.lblOperator.Text = "Založil:";
			// 
			// lblRequestTime
			// 
			this.lblRequestTime.AutoSize = true;
			this.lblRequestTime.Location = new System.Drawing.Point(9, 48);
			this.lblRequestTime.Name = "lblRequestTime";
			this.lblRequestTime.Size = new System.Drawing.Size(71, 13);
			this.lblRequestTime.TabIndex = 2;
			this.lblRequestTime.Text = "Čas založení:";
			// 
			// txtRequestTime
			// 
			this.txtRequestTime.Format = DateTimeFormat.DayMonthYearHourMinuteFormat;
			this.txtRequestTime.Location = new System.Drawing.Point(116, 44);
			this.txtRequestTime.MaxLength = 16;
			this.txtRequestTime.Name = "txtRequestTime";
			this.txtRequestTime.ReadOnly = false;
			this.txtRequestTime.Size = new System.Drawing.Size(116, 23);
			this.txtRequestTime.TabIndex = 3;
			this.txtRequestTime.Value = null;
			// 
			// lblRequestType
			// 
			this.lblRequestType.AutoSize = true;
			this.lblRequestType.Location = new System.Drawing.Point(9, 74);
			this.lblRequestType.Name = "lblRequestType";
			this.lblRequestType.Size = new System.Drawing.Size(76, 13);
			this.lblRequestType.TabIndex = 4;
			this.lblRequestType.Text = "Způsob přijetí:";
			// 
			// cboRequestType
			// 
			this.cboRequestType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboRequestType.FormattingEnabled = true;
			this.cboRequestType.Location = new System.Drawing.Point(116, 70);
			this.cboRequestType.Name = "cboRequestType";
			this.cboRequestType.Size = new System.Drawing.Size(116, 21);
			this.cboRequestType.TabIndex = 5;
			// 
			// grbProject
			// 
			this.grbProject.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
							| System.Windows.Forms.AnchorStyles.Right)));
			this.grbProject.Controls.Add(this.lblProject);
			this.grbProject.Controls.Add(this.txtProjectName);
			this.grbProject.Controls.Add(this.chkProjectCreated);
			this.grbProject.Controls.Add(this.txtProjectNumber);
			this.grbProject.Location = new System.Drawing.Point(9, 125);
			this.grbProject.Name = "grbProject";
			this.grbProject.Size = new System.Drawing.Size(771, 48);
			this.grbProject.TabIndex = 2;
			this.grbProject.TabStop = false;
			this.grbProject.Text = "Projekt";
			// 
			// lblProject
			// 
			this.lblProject.AutoSize = true;
			this.lblProject.Location = new System.Drawing.Point(113, 21);
			this.lblProject.Name = "lblProject";
			this.lblProject.Size = new System.Drawing.Size(43, 13);
			this.lblProject.TabIndex = 1;
			this.lblProject.TabStop = true;
			this.lblProject.Text = "Projekt:";
			// 
			// txtProjectName
			// 
			this.txtProjectName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
							| System.Windows.Forms.AnchorStyles.Right)));
			this.txtProjectName.Location = new System.Drawing.Point(276, 18);
			this.txtProjectName.Name = "txtProjectName";
			this.txtProjectName.ReadOnly = true;
			this.txtProjectName.Size = new System.Drawing.Size(487, 23);
			this.txtProjectName.TabIndex = 3;
			this.txtProjectName.TabStop = false;
			this.txtProjectName.ViewDetailButtonClick += new System.EventHandler(this.cboProject_ViewDetailButtonClick);
			// 
			// chkProjectCreated
			// 
			this.chkProjectCreated.AutoSize = true;
			this.chkProjectCreated.Location = new System.Drawing.Point(12, 20);
			this.chkProjectCreated.Name = "chkProjectCreated";
			this.chkProjectCreated.Size = new System.Drawing.Size(92, 17);
			this.chkProjectCreated.TabIndex = 0;
			this.chkProjectCreated.Text = "Založit projekt";
			this.chkProjectCreated.UseVisualStyleBackColor = true;
			// 
			// txtProjectNumber
			// 
			this.txtProjectNumber.Location = new System.Drawing.Point(162, 19);
			this.txtProjectNumber.Name = "txtProjectNumber";
			this.txtProjectNumber.ReadOnly = true;
			this.txtProjectNumber.Size = new System.Drawing.Size(108, 20);
			this.txtProjectNumber.TabIndex = 2;
			this.txtProjectNumber.TabStop = false;
			// 
			// cboBackwardContact
			// 
			this.cboBackwardContact.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
							| System.Windows.Forms.AnchorStyles.Right)));
			this.cboBackwardContact.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
			this.cboBackwardContact.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cboBackwardContact.FormattingEnabled = true;
			this.cboBackwardContact.Location = new System.Drawing.Point(655, 80);
			this.cboBackwardContact.Name = "cboBackwardContact";
			this.cboBackwardContact.Size = new System.Drawing.Size(117, 21);
			this.cboBackwardContact.TabIndex = 10;
			// 
			// grbCustomerInformation
			// 
			this.grbCustomerInformation.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
							| System.Windows.Forms.AnchorStyles.Left)
							| System.Windows.Forms.AnchorStyles.Right)));
			this.grbCustomerInformation.Controls.Add(this.lblDescription);
			this.grbCustomerInformation.Controls.Add(this.txtFailureDescription);
			this.grbCustomerInformation.Controls.Add(this.txtRemainingTime);
			this.grbCustomerInformation.Controls.Add(this.lblFailureType);
			this.grbCustomerInformation.Controls.Add(this.lblEquipment);
			this.grbCustomerInformation.Controls.Add(this.txtPutOffTime);
			this.grbCustomerInformation.Controls.Add(this.lblInstallation);
			this.grbCustomerInformation.Controls.Add(this.lblPutOffTime);
			this.grbCustomerInformation.Controls.Add(this.lblBusinessRelation);
			this.grbCustomerInformation.Controls.Add(this.cboBusinessRelation);
			this.grbCustomerInformation.Controls.Add(this.lblRemainingTime);
			this.grbCustomerInformation.Controls.Add(this.lblTechnology);
			this.grbCustomerInformation.Controls.Add(this.txtInstallation);
			this.grbCustomerInformation.Controls.Add(this.txtLevelEstimatedTime);
			this.grbCustomerInformation.Controls.Add(this.cboTechnology);
			this.grbCustomerInformation.Controls.Add(this.lblLevelEstimatedTime);
			this.grbCustomerInformation.Controls.Add(this.cboEquipment);
			this.grbCustomerInformation.Controls.Add(this.txtLimit);
			this.grbCustomerInformation.Controls.Add(this.cboFailure);
			this.grbCustomerInformation.Controls.Add(this.lblLimit);
			this.grbCustomerInformation.Controls.Add(this.cboServiceLevel);
			this.grbCustomerInformation.Controls.Add(this.lblServiceLevel);
			this.grbCustomerInformation.Location = new System.Drawing.Point(9, 188);
			this.grbCustomerInformation.Name = "grbCustomerInformation";
			this.grbCustomerInformation.Size = new System.Drawing.Size(771, 284);
			this.grbCustomerInformation.TabIndex = 3;
			this.grbCustomerInformation.TabStop = false;
			this.grbCustomerInformation.Text = "Informace od zákazníka";
			// 
			// lblDescription
			// 
			this.lblDescription.AutoSize = true;
			this.lblDescription.Location = new System.Drawing.Point(9, 149);
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.Size = new System.Drawing.Size(36, 13);
			this.lblDescription.TabIndex = 20;
			this.lblDescription.Text = "Popis:";
			// 
			// txtFailureDescription
			// 
			this.txtFailureDescription.AcceptsReturn = true;
			this.txtFailureDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
							| System.Windows.Forms.AnchorStyles.Left)
							| System.Windows.Forms.AnchorStyles.Right)));
			this.txtFailureDescription.Location = new System.Drawing.Point(12, 165);
			this.txtFailureDescription.Multiline = true;
			this.txtFailureDescription.Name = "txtFailureDescription";
			this.txtFailureDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtFailureDescription.Size = new System.Drawing.Size(751, 113);
			this.txtFailureDescription.TabIndex = 21;
			// 
			// txtRemainingTime
			// 
			this.txtRemainingTime.Location = new System.Drawing.Point(116, 122);
			this.txtRemainingTime.Name = "txtRemainingTime";
			this.txtRemainingTime.ReadOnly = true;
			this.txtRemainingTime.Size = new System.Drawing.Size(116, 20);
			this.txtRemainingTime.TabIndex = 9;
			// 
			// lblFailureType
			// 
			this.lblFailureType.AutoSize = true;
			this.lblFailureType.Location = new System.Drawing.Point(324, 100);
			this.lblFailureType.Name = "lblFailureType";
			this.lblFailureType.Size = new System.Drawing.Size(65, 13);
			this.lblFailureType.TabIndex = 16;
			this.lblFailureType.Text = "Typ závady:";
			// 
			// lblEquipment
			// 
			this.lblEquipment.AutoSize = true;
			this.lblEquipment.Location = new System.Drawing.Point(324, 74);
			this.lblEquipment.Name = "lblEquipment";
			this.lblEquipment.Size = new System.Drawing.Size(52, 13);
			this.lblEquipment.TabIndex = 14;
			this.lblEquipment.Text = "Zařízení:";
			// 
			// txtPutOffTime
			// 
			this.txtPutOffTime.Format = DateTimeFormat.DayMonthYearHourMinuteFormat;
			this.txtPutOffTime.Location = new System.Drawing.Point(116, 96);
			this.txtPutOffTime.MaxLength = 16;
			this.txtPutOffTime.Name = "txtPutOffTime";
			this.txtPutOffTime.ReadOnly = false;
			this.txtPutOffTime.Size = new System.Drawing.Size(116, 23);
			this.txtPutOffTime.TabIndex = 7;
			this.txtPutOffTime.Value = null;
			// 
			// lblInstallation
			// 
			this.lblInstallation.AutoSize = true;
			this.lblInstallation.Location = new System.Drawing.Point(324, 22);
			this.lblInstallation.Name = "lblInstallation";
			this.lblInstallation.Size = new System.Drawing.Size(82, 13);
			this.lblInstallation.TabIndex = 10;
			this.lblInstallation.TabStop = true;
			this.lblInstallation.Text = "Místo instalace:";
			// 
			// lblPutOffTime
			// 
			this.lblPutOffTime.AutoSize = true;
			this.lblPutOffTime.Location = new System.Drawing.Point(9, 100);
			this.lblPutOffTime.Name = "lblPutOffTime";
			this.lblPutOffTime.Size = new System.Drawing.Size(70, 13);
			this.lblPutOffTime.TabIndex = 6;
			this.lblPutOffTime.Text = "Odloženo na:";
			// 
			// lblBusinessRelation
			// 
			this.lblBusinessRelation.AutoSize = true;
			this.lblBusinessRelation.Location = new System.Drawing.Point(324, 126);
			this.lblBusinessRelation.Name = "lblBusinessRelation";
			this.lblBusinessRelation.Size = new System.Drawing.Size(87, 13);
			this.lblBusinessRelation.TabIndex = 18;
			this.lblBusinessRelation.Text = "Obchodní vztah:";
			// 
			// cboBusinessRelation
			// 
			this.cboBusinessRelation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboBusinessRelation.FormattingEnabled = true;
			this.cboBusinessRelation.Location = new System.Drawing.Point(417, 122);
			this.cboBusinessRelation.Name = "cboBusinessRelation";
			this.cboBusinessRelation.Size = new System.Drawing.Size(173, 21);
			this.cboBusinessRelation.TabIndex = 19;
			// 
			// lblRemainingTime
			// 
			this.lblRemainingTime.AutoSize = true;
			this.lblRemainingTime.Location = new System.Drawing.Point(9, 126);
			this.lblRemainingTime.Name = "lblRemainingTime";
			this.lblRemainingTime.Size = new System.Drawing.Size(40, 13);
			this.lblRemainingTime.TabIndex = 8;
			this.lblRemainingTime.Text = "Zbývá:";
			// 
			// lblTechnology
			// 
			this.lblTechnology.AutoSize = true;
			this.lblTechnology.Location = new System.Drawing.Point(324, 48);
			this.lblTechnology.Name = "lblTechnology";
			this.lblTechnology.Size = new System.Drawing.Size(69, 13);
			this.lblTechnology.TabIndex = 12;
			this.lblTechnology.Text = "Technologie:";
			// 
			// txtInstallation
			// 
			this.txtInstallation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
							| System.Windows.Forms.AnchorStyles.Right)));
			this.txtInstallation.Location = new System.Drawing.Point(417, 18);
			this.txtInstallation.Name = "txtInstallation";
			this.txtInstallation.ReadOnly = true;
			this.txtInstallation.Size = new System.Drawing.Size(346, 23);
			this.txtInstallation.TabIndex = 11;
			this.txtInstallation.TabStop = false;
			this.txtInstallation.ViewDetailButtonClick += new System.EventHandler(this.cboInstallation_ViewDetailButtonClick);
			// 
			// txtLevelEstimatedTime
			// 
			this.txtLevelEstimatedTime.Format = DateTimeFormat.DayMonthYearHourMinuteFormat;
			this.txtLevelEstimatedTime.Location = new System.Drawing.Point(116, 70);
			this.txtLevelEstimatedTime.MaxLength = 16;
			this.txtLevelEstimatedTime.Name = "txtLevelEstimatedTime";
			this.txtLevelEstimatedTime.ReadOnly = true;
			this.txtLevelEstimatedTime.Size = new System.Drawing.Size(116, 23);
			this.txtLevelEstimatedTime.TabIndex = 5;
			this.txtLevelEstimatedTime.TabStop = false;
			this.txtLevelEstimatedTime.Value = null;
			// 
			// cboTechnology
			// 
			this.cboTechnology.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
							| System.Windows.Forms.AnchorStyles.Right)));
			this.cboTechnology.Location = new System.Drawing.Point(417, 44);
			this.cboTechnology.Name = "cboTechnology";
			this.cboTechnology.Size = new System.Drawing.Size(346, 23);
			this.cboTechnology.TabIndex = 13;
			this.cboTechnology.ViewDetailButtonClick += new System.EventHandler(this.cboTechnology_ViewDetailButtonClick);
			// 
			// lblLevelEstimatedTime
			// 
			this.lblLevelEstimatedTime.AutoSize = true;
			this.lblLevelEstimatedTime.Location = new System.Drawing.Point(9, 74);
			this.lblLevelEstimatedTime.Name = "lblLevelEstimatedTime";
			this.lblLevelEstimatedTime.Size = new System.Drawing.Size(93, 13);
			this.lblLevelEstimatedTime.TabIndex = 4;
			this.lblLevelEstimatedTime.Text = "Termín ukončení:";
			// 
			// cboEquipment
			// 
			this.cboEquipment.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
							| System.Windows.Forms.AnchorStyles.Right)));
			this.cboEquipment.Location = new System.Drawing.Point(417, 70);
			this.cboEquipment.Name = "cboEquipment";
			this.cboEquipment.Size = new System.Drawing.Size(346, 23);
			this.cboEquipment.TabIndex = 15;
			this.cboEquipment.ViewDetailButtonClick += new System.EventHandler(this.cboEquipment_ViewDetailButtonClick);
			// 
			// txtLimit
			// 
			this.txtLimit.Location = new System.Drawing.Point(116, 45);
			this.txtLimit.Name = "txtLimit";
			this.txtLimit.ReadOnly = true;
			this.txtLimit.Size = new System.Drawing.Size(53, 20);
			this.txtLimit.TabIndex = 3;
			this.txtLimit.TabStop = false;
			// 
			// cboFailure
			// 
			this.cboFailure.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
							| System.Windows.Forms.AnchorStyles.Right)));
			this.cboFailure.Location = new System.Drawing.Point(417, 96);
			this.cboFailure.Name = "cboFailure";
			this.cboFailure.Size = new System.Drawing.Size(346, 23);
			this.cboFailure.TabIndex = 17;
			this.cboFailure.ViewDetailButtonClick += new System.EventHandler(this.cboFailure_ViewDetailButtonClick);
			// 
			// lblLimit
			// 
			this.lblLimit.AutoSize = true;
			this.lblLimit.Location = new System.Drawing.Point(9, 48);
			this.lblLimit.Name = "lblLimit";
			this.lblLimit.Size = new System.Drawing.Size(37, 13);
			this.lblLimit.TabIndex = 2;
			this.lblLimit.Text = "Lhůta:";
			// 
			// cboServiceLevel
			// 
			this.cboServiceLevel.Location = new System.Drawing.Point(116, 18);
			this.cboServiceLevel.Name = "cboServiceLevel";
			this.cboServiceLevel.Size = new System.Drawing.Size(187, 23);
			this.cboServiceLevel.TabIndex = 1;
			this.cboServiceLevel.ViewDetailButtonClick += new System.EventHandler(this.cboServiceLevel_ViewDetailButtonClick);
			// 
			// lblServiceLevel
			// 
			this.lblServiceLevel.AutoSize = true;
			this.lblServiceLevel.Location = new System.Drawing.Point(9, 22);
			this.lblServiceLevel.Name = "lblServiceLevel";
			this.lblServiceLevel.Size = new System.Drawing.Size(101, 13);
			this.lblServiceLevel.TabIndex = 0;
			this.lblServiceLevel.TabStop = true;
			this.lblServiceLevel.Text = "Stupeň naléhavosti:";
			// 
			// grbCustomer
			// 
			this.grbCustomer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
							| System.Windows.Forms.AnchorStyles.Right)));
			this.grbCustomer.Controls.Add(this.cboCustomerName);
			this.grbCustomer.Controls.Add(this.cboAgreementName);
			this.grbCustomer.Controls.Add(this.lblAgreement);
			this.grbCustomer.Controls.Add(this.lblCustomer);
			this.grbCustomer.Controls.Add(this.txtCallingPerson);
			this.grbCustomer.Controls.Add(this.lblCallingPerson);
			this.grbCustomer.Controls.Add(this.cboCustomerLocality);
			this.grbCustomer.Controls.Add(this.cboCustomerIc);
			this.grbCustomer.Controls.Add(this.cboAgreementPin);
			this.grbCustomer.Controls.Add(this.lblBackwardContact);
			this.grbCustomer.Location = new System.Drawing.Point(324, 9);
			this.grbCustomer.Name = "grbCustomer";
			this.grbCustomer.Size = new System.Drawing.Size(456, 100);
			this.grbCustomer.TabIndex = 1;
			this.grbCustomer.TabStop = false;
			this.grbCustomer.Text = "Zákazník";
			// 
			// cboCustomerName
			// 
			this.cboCustomerName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
							| System.Windows.Forms.AnchorStyles.Right)));
			this.cboCustomerName.Location = new System.Drawing.Point(243, 44);
			this.cboCustomerName.Name = "cboCustomerName";
			this.cboCustomerName.Size = new System.Drawing.Size(205, 23);
			this.cboCustomerName.TabIndex = 6;
			this.cboCustomerName.ViewDetailButtonClick += new System.EventHandler(this.cboCustomer_ViewDetailButtonClick);
			// 
			// cboAgreementName
			// 
			this.cboAgreementName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
							| System.Windows.Forms.AnchorStyles.Right)));
			this.cboAgreementName.Location = new System.Drawing.Point(159, 18);
			this.cboAgreementName.Name = "cboAgreementName";
			this.cboAgreementName.Size = new System.Drawing.Size(289, 23);
			this.cboAgreementName.TabIndex = 2;
			this.cboAgreementName.ViewDetailButtonClick += new System.EventHandler(this.cboAgreement_ViewDetailButtonClick);
			// 
			// lblAgreement
			// 
			this.lblAgreement.AutoSize = true;
			this.lblAgreement.Location = new System.Drawing.Point(9, 22);
			this.lblAgreement.Name = "lblAgreement";
			this.lblAgreement.Size = new System.Drawing.Size(51, 13);
			this.lblAgreement.TabIndex = 0;
			this.lblAgreement.TabStop = true;
			this.lblAgreement.Text = "Smlouva:";
			// 
			// lblCustomer
			// 
			this.lblCustomer.AutoSize = true;
			this.lblCustomer.Location = new System.Drawing.Point(9, 48);
			this.lblCustomer.Name = "lblCustomer";
			this.lblCustomer.Size = new System.Drawing.Size(56, 13);
			this.lblCustomer.TabIndex = 3;
			this.lblCustomer.TabStop = true;
			this.lblCustomer.Text = "Zákazník:";
			// 
			// txtCallingPerson
			// 
			this.txtCallingPerson.Location = new System.Drawing.Point(102, 71);
			this.txtCallingPerson.Name = "txtCallingPerson";
			this.txtCallingPerson.Size = new System.Drawing.Size(135, 20);
			this.txtCallingPerson.TabIndex = 8;
			// 
			// lblCallingPerson
			// 
			this.lblCallingPerson.AutoSize = true;
			this.lblCallingPerson.Location = new System.Drawing.Point(9, 74);
			this.lblCallingPerson.Name = "lblCallingPerson";
			this.lblCallingPerson.Size = new System.Drawing.Size(47, 13);
			this.lblCallingPerson.TabIndex = 7;
			this.lblCallingPerson.TabStop = true;
			this.lblCallingPerson.Text = "Nahlásil:";
			// 
			// cboCustomerLocality
			// 
			this.cboCustomerLocality.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboCustomerLocality.FormattingEnabled = true;
			this.cboCustomerLocality.Location = new System.Drawing.Point(102, 45);
			this.cboCustomerLocality.Name = "cboCustomerLocality";
			this.cboCustomerLocality.Size = new System.Drawing.Size(50, 21);
			this.cboCustomerLocality.TabIndex = 4;
			// 
			// cboCustomerIc
			// 
			this.cboCustomerIc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboCustomerIc.FormattingEnabled = true;
			this.cboCustomerIc.Location = new System.Drawing.Point(159, 45);
			this.cboCustomerIc.Name = "cboCustomerIc";
			this.cboCustomerIc.Size = new System.Drawing.Size(77, 21);
			this.cboCustomerIc.TabIndex = 5;
			// 
			// cboAgreementPin
			// 
			this.cboAgreementPin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboAgreementPin.FormattingEnabled = true;
			this.cboAgreementPin.Location = new System.Drawing.Point(102, 19);
			this.cboAgreementPin.Name = "cboAgreementPin";
			this.cboAgreementPin.Size = new System.Drawing.Size(50, 21);
			this.cboAgreementPin.TabIndex = 1;
			// 
			// lblBackwardContact
			// 
			this.lblBackwardContact.AutoSize = true;
			this.lblBackwardContact.Location = new System.Drawing.Point(243, 74);
			this.lblBackwardContact.Name = "lblBackwardContact";
			this.lblBackwardContact.Size = new System.Drawing.Size(82, 13);
			this.lblBackwardContact.TabIndex = 9;
			this.lblBackwardContact.Text = "Zpětný kontakt:";
			// 
			// tpgInternalDescription
			// 
			this.tpgInternalDescription.BackColor = System.Drawing.SystemColors.Control;
			this.tpgInternalDescription.Controls.Add(this.txtInternalDescription);
			this.tpgInternalDescription.Location = new System.Drawing.Point(4, 22);
			this.tpgInternalDescription.Name = "tpgInternalDescription";
			this.tpgInternalDescription.Padding = new System.Windows.Forms.Padding(3);
			this.tpgInternalDescription.Size = new System.Drawing.Size(786, 478);
			this.tpgInternalDescription.TabIndex = 1;
			this.tpgInternalDescription.Text = "Interní popis";
			// 
			// txtInternalDescription
			// 
			this.txtInternalDescription.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtInternalDescription.Location = new System.Drawing.Point(3, 3);
			this.txtInternalDescription.Multiline = true;
			this.txtInternalDescription.Name = "txtInternalDescription";
			this.txtInternalDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtInternalDescription.Size = new System.Drawing.Size(780, 472);
			this.txtInternalDescription.TabIndex = 0;
			// 
			// tpgExecution
			// 
			this.tpgExecution.BackColor = System.Drawing.SystemColors.Control;
			this.tpgExecution.Controls.Add(this.lblTechnician);
			this.tpgExecution.Controls.Add(this.txtTechnicianName);
			this.tpgExecution.Controls.Add(this.txtRequestEndTime);
			this.tpgExecution.Controls.Add(this.txtActionEndTime);
			this.tpgExecution.Controls.Add(this.txtHandleTime);
			this.tpgExecution.Controls.Add(this.txtStateInfo);
			this.tpgExecution.Controls.Add(this.lblStateInfo);
			this.tpgExecution.Controls.Add(this.txtState);
			this.tpgExecution.Controls.Add(this.lblState);
			this.tpgExecution.Controls.Add(this.lblRequestEndTime);
			this.tpgExecution.Controls.Add(this.lblActionEndTime);
			this.tpgExecution.Controls.Add(this.lblHandleTime);
			this.tpgExecution.Location = new System.Drawing.Point(4, 22);
			this.tpgExecution.Name = "tpgExecution";
			this.tpgExecution.Padding = new System.Windows.Forms.Padding(3);
			this.tpgExecution.Size = new System.Drawing.Size(786, 478);
			this.tpgExecution.TabIndex = 2;
			this.tpgExecution.Text = "Plnění";
			// 
			// lblTechnician
			// 
			this.lblTechnician.AutoSize = true;
			this.lblTechnician.Location = new System.Drawing.Point(6, 12);
			this.lblTechnician.Name = "lblTechnician";
			this.lblTechnician.Size = new System.Drawing.Size(49, 13);
			this.lblTechnician.TabIndex = 0;
			this.lblTechnician.TabStop = true;
			this.lblTechnician.Text = "Technik:";
			// 
			// txtTechnicianName
			// 
			this.txtTechnicianName.Location = new System.Drawing.Point(144, 9);
			this.txtTechnicianName.Name = "txtTechnicianName";
			this.txtTechnicianName.ReadOnly = true;
			this.txtTechnicianName.Size = new System.Drawing.Size(267, 23);
			this.txtTechnicianName.TabIndex = 1;
			this.txtTechnicianName.TabStop = false;
			this.txtTechnicianName.ViewDetailButtonClick += new System.EventHandler(this.cboTechnician_ViewDetailButtonClick);
			// 
			// txtRequestEndTime
			// 
			this.txtRequestEndTime.Format = DateTimeFormat.DayMonthYearHourMinuteFormat;
			this.txtRequestEndTime.Location = new System.Drawing.Point(144, 87);
			this.txtRequestEndTime.MaxLength = 16;
			this.txtRequestEndTime.Name = "txtRequestEndTime";
			this.txtRequestEndTime.ReadOnly = true;
			this.txtRequestEndTime.Size = new System.Drawing.Size(116, 23);
			this.txtRequestEndTime.TabIndex = 8;
			this.txtRequestEndTime.Value = null;
			// 
			// txtActionEndTime
			// 
			this.txtActionEndTime.Format = DateTimeFormat.DayMonthYearHourMinuteFormat;
			this.txtActionEndTime.Location = new System.Drawing.Point(144, 61);
			this.txtActionEndTime.MaxLength = 16;
			this.txtActionEndTime.Name = "txtActionEndTime";
			this.txtActionEndTime.ReadOnly = false;
			this.txtActionEndTime.Size = new System.Drawing.Size(116, 23);
			this.txtActionEndTime.TabIndex = 6;
			this.txtActionEndTime.Value = null;
			// 
			// txtHandleTime
			// 
			this.txtHandleTime.Format = DateTimeFormat.DayMonthYearHourMinuteFormat;
			this.txtHandleTime.Location = new System.Drawing.Point(144, 35);
			this.txtHandleTime.MaxLength = 16;
			this.txtHandleTime.Name = "txtHandleTime";
			this.txtHandleTime.ReadOnly = false;
			this.txtHandleTime.Size = new System.Drawing.Size(116, 23);
			this.txtHandleTime.TabIndex = 4;
			this.txtHandleTime.Value = null;
			// 
			// txtStateInfo
			// 
			this.txtStateInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
							| System.Windows.Forms.AnchorStyles.Right)));
			this.txtStateInfo.Location = new System.Drawing.Point(144, 139);
			this.txtStateInfo.Name = "txtStateInfo";
			this.txtStateInfo.Size = new System.Drawing.Size(633, 20);
			this.txtStateInfo.TabIndex = 12;
			// 
			// lblStateInfo
			// 
			this.lblStateInfo.AutoSize = true;
			this.lblStateInfo.Location = new System.Drawing.Point(6, 142);
			this.lblStateInfo.Name = "lblStateInfo";
			this.lblStateInfo.Size = new System.Drawing.Size(52, 13);
			this.lblStateInfo.TabIndex = 11;
			this.lblStateInfo.Text = "Stav info:";
			// 
			// txtState
			// 
			this.txtState.Location = new System.Drawing.Point(144, 113);
			this.txtState.Name = "txtState";
			this.txtState.ReadOnly = true;
			this.txtState.Size = new System.Drawing.Size(116, 20);
			this.txtState.TabIndex = 10;
			this.txtState.TabStop = false;
			// 
			// lblState
			// 
			this.lblState.AutoSize = true;
			this.lblState.Location = new System.Drawing.Point(6, 116);
			this.lblState.Name = "lblState";
			this.lblState.Size = new System.Drawing.Size(32, 13);
			this.lblState.TabIndex = 9;
			this.lblState.Text = "Stav:";
			// 
			// lblRequestEndTime
			// 
			this.lblRequestEndTime.AutoSize = true;
			this.lblRequestEndTime.Location = new System.Drawing.Point(6, 90);
			this.lblRequestEndTime.Name = "lblRequestEndTime";
			this.lblRequestEndTime.Size = new System.Drawing.Size(133, 13);
			this.lblRequestEndTime.TabIndex = 7;
			this.lblRequestEndTime.Text = "Čas ukončení požadavku:";
			// 
			// lblActionEndTime
			// 
			this.lblActionEndTime.AutoSize = true;
			this.lblActionEndTime.Location = new System.Drawing.Point(6, 64);
			this.lblActionEndTime.Name = "lblActionEndTime";
			this.lblActionEndTime.Size = new System.Drawing.Size(114, 13);
			this.lblActionEndTime.TabIndex = 5;
			this.lblActionEndTime.Text = "Čas ukončení zásahu:";
			// 
			// lblHandleTime
			// 
			this.lblHandleTime.AutoSize = true;
			this.lblHandleTime.Location = new System.Drawing.Point(6, 38);
			this.lblHandleTime.Name = "lblHandleTime";
			this.lblHandleTime.Size = new System.Drawing.Size(121, 13);
			this.lblHandleTime.TabIndex = 3;
			this.lblHandleTime.Text = "Čas předání technikovi:";
			// 
			// tpgEscalation
			// 
			this.tpgEscalation.BackColor = System.Drawing.SystemColors.Control;
			this.tpgEscalation.Location = new System.Drawing.Point(4, 22);
			this.tpgEscalation.Name = "tpgEscalation";
			this.tpgEscalation.Padding = new System.Windows.Forms.Padding(3);
			this.tpgEscalation.Size = new System.Drawing.Size(786, 478);
			this.tpgEscalation.TabIndex = 2;
			this.tpgEscalation.Text = "Eskalace";
			// 
			// tpgCustomerCommunication
			// 
			this.tpgCustomerCommunication.Location = new System.Drawing.Point(4, 22);
			this.tpgCustomerCommunication.Name = "tpgCustomerCommunication";
			this.tpgCustomerCommunication.Padding = new System.Windows.Forms.Padding(3);
			this.tpgCustomerCommunication.Size = new System.Drawing.Size(786, 478);
			this.tpgCustomerCommunication.TabIndex = 4;
			this.tpgCustomerCommunication.Text = "Komunikace se zákazníkem";
			// 
			// tpgEvaluation
			// 
			this.tpgEvaluation.BackColor = System.Drawing.SystemColors.Control;
			this.tpgEvaluation.Controls.Add(this.grpCustomerInformation);
			this.tpgEvaluation.Controls.Add(this.grbTechnicianEvaluation);
			this.tpgEvaluation.Location = new System.Drawing.Point(4, 22);
			this.tpgEvaluation.Name = "tpgEvaluation";
			this.tpgEvaluation.Padding = new System.Windows.Forms.Padding(3);
			this.tpgEvaluation.Size = new System.Drawing.Size(786, 478);
			this.tpgEvaluation.TabIndex = 5;
			this.tpgEvaluation.Text = "Hodnocení";
			// 
			// grpCustomerInformation
			// 
			this.grpCustomerInformation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
							| System.Windows.Forms.AnchorStyles.Right)));
			this.grpCustomerInformation.Controls.Add(this.lblFailureTypeCustomer);
			this.grpCustomerInformation.Controls.Add(this.lbEquipmentCustomer);
			this.grpCustomerInformation.Controls.Add(this.txtFailureEvaluation);
			this.grpCustomerInformation.Controls.Add(this.txtEquipmentEvaluation);
			this.grpCustomerInformation.Controls.Add(this.txtTechnologyEvaluation);
			this.grpCustomerInformation.Controls.Add(this.txtServiceLevelEvaluation);
			this.grpCustomerInformation.Controls.Add(this.txtBusinessRelationEvaluation);
			this.grpCustomerInformation.Controls.Add(this.txtRemainingTimeEvaluation);
			this.grpCustomerInformation.Controls.Add(this.lblRemainingTimeEvaluation);
			this.grpCustomerInformation.Controls.Add(this.lblTechnologyEvaluation);
			this.grpCustomerInformation.Controls.Add(this.txtLevelEstimatedTimeEvaluation);
			this.grpCustomerInformation.Controls.Add(this.lblLevelEstimatedTimeEvaluation);
			this.grpCustomerInformation.Controls.Add(this.txtLimitEvaluation);
			this.grpCustomerInformation.Controls.Add(this.lblLimitEvaluation);
			this.grpCustomerInformation.Controls.Add(this.lblServiceLevelEvaluation);
			this.grpCustomerInformation.Controls.Add(this.lblBusinessRelationEvaluation);
			this.grpCustomerInformation.Location = new System.Drawing.Point(6, 252);
			this.grpCustomerInformation.Name = "grpCustomerInformation";
			this.grpCustomerInformation.Size = new System.Drawing.Size(771, 186);
			this.grpCustomerInformation.TabIndex = 1;
			this.grpCustomerInformation.TabStop = false;
			this.grpCustomerInformation.Text = "Informace od zákazníka";
			// 
			// lblFailureTypeCustomer
			// 
			this.lblFailureTypeCustomer.AutoSize = true;
			this.lblFailureTypeCustomer.Location = new System.Drawing.Point(9, 154);
			this.lblFailureTypeCustomer.Name = "lblFailureTypeCustomer";
			this.lblFailureTypeCustomer.Size = new System.Drawing.Size(65, 13);
			this.lblFailureTypeCustomer.TabIndex = 14;
			this.lblFailureTypeCustomer.Text = "Typ závady:";
			// 
			// lbEquipmentCustomer
			// 
			this.lbEquipmentCustomer.AutoSize = true;
			this.lbEquipmentCustomer.Location = new System.Drawing.Point(9, 128);
			this.lbEquipmentCustomer.Name = "lbEquipmentCustomer";
			this.lbEquipmentCustomer.Size = new System.Drawing.Size(52, 13);
			this.lbEquipmentCustomer.TabIndex = 12;
			this.lbEquipmentCustomer.Text = "Zařízení:";
			// 
			// txtFailureEvaluation
			// 
			this.txtFailureEvaluation.Location = new System.Drawing.Point(114, 151);
			this.txtFailureEvaluation.Name = "txtFailureEvaluation";
			this.txtFailureEvaluation.ReadOnly = true;
			this.txtFailureEvaluation.Size = new System.Drawing.Size(286, 20);
			this.txtFailureEvaluation.TabIndex = 15;
			this.txtFailureEvaluation.TabStop = false;
			// 
			// txtEquipmentEvaluation
			// 
			this.txtEquipmentEvaluation.Location = new System.Drawing.Point(114, 125);
			this.txtEquipmentEvaluation.Name = "txtEquipmentEvaluation";
			this.txtEquipmentEvaluation.ReadOnly = true;
			this.txtEquipmentEvaluation.Size = new System.Drawing.Size(286, 20);
			this.txtEquipmentEvaluation.TabIndex = 13;
			this.txtEquipmentEvaluation.TabStop = false;
			// 
			// txtTechnologyEvaluation
			// 
			this.txtTechnologyEvaluation.Location = new System.Drawing.Point(114, 99);
			this.txtTechnologyEvaluation.Name = "txtTechnologyEvaluation";
			this.txtTechnologyEvaluation.ReadOnly = true;
			this.txtTechnologyEvaluation.Size = new System.Drawing.Size(286, 20);
			this.txtTechnologyEvaluation.TabIndex = 11;
			this.txtTechnologyEvaluation.TabStop = false;
			// 
			// txtServiceLevelEvaluation
			// 
			this.txtServiceLevelEvaluation.AcceptsReturn = true;
			this.txtServiceLevelEvaluation.Location = new System.Drawing.Point(114, 45);
			this.txtServiceLevelEvaluation.Name = "txtServiceLevelEvaluation";
			this.txtServiceLevelEvaluation.ReadOnly = true;
			this.txtServiceLevelEvaluation.Size = new System.Drawing.Size(161, 20);
			this.txtServiceLevelEvaluation.TabIndex = 3;
			this.txtServiceLevelEvaluation.TabStop = false;
			// 
			// txtBusinessRelationEvaluation
			// 
			this.txtBusinessRelationEvaluation.Location = new System.Drawing.Point(114, 19);
			this.txtBusinessRelationEvaluation.Name = "txtBusinessRelationEvaluation";
			this.txtBusinessRelationEvaluation.ReadOnly = true;
			this.txtBusinessRelationEvaluation.Size = new System.Drawing.Size(161, 20);
			this.txtBusinessRelationEvaluation.TabIndex = 1;
			this.txtBusinessRelationEvaluation.TabStop = false;
			// 
			// txtRemainingTimeEvaluation
			// 
			this.txtRemainingTimeEvaluation.AcceptsReturn = true;
			this.txtRemainingTimeEvaluation.Location = new System.Drawing.Point(470, 73);
			this.txtRemainingTimeEvaluation.Name = "txtRemainingTimeEvaluation";
			this.txtRemainingTimeEvaluation.ReadOnly = true;
			this.txtRemainingTimeEvaluation.Size = new System.Drawing.Size(101, 20);
			this.txtRemainingTimeEvaluation.TabIndex = 9;
			this.txtRemainingTimeEvaluation.TabStop = false;
			// 
			// lblRemainingTimeEvaluation
			// 
			this.lblRemainingTimeEvaluation.AutoSize = true;
			this.lblRemainingTimeEvaluation.Location = new System.Drawing.Point(424, 76);
			this.lblRemainingTimeEvaluation.Name = "lblRemainingTimeEvaluation";
			this.lblRemainingTimeEvaluation.Size = new System.Drawing.Size(40, 13);
			this.lblRemainingTimeEvaluation.TabIndex = 8;
			this.lblRemainingTimeEvaluation.Text = "Zbývá:";
			// 
			// lblTechnologyEvaluation
			// 
			this.lblTechnologyEvaluation.AutoSize = true;
			this.lblTechnologyEvaluation.Location = new System.Drawing.Point(9, 102);
			this.lblTechnologyEvaluation.Name = "lblTechnologyEvaluation";
			this.lblTechnologyEvaluation.Size = new System.Drawing.Size(69, 13);
			this.lblTechnologyEvaluation.TabIndex = 10;
			this.lblTechnologyEvaluation.Text = "Technologie:";
			// 
			// txtLevelEstimatedTimeEvaluation
			// 
			this.txtLevelEstimatedTimeEvaluation.Format = DateTimeFormat.DayMonthYearHourMinuteFormat;
			this.txtLevelEstimatedTimeEvaluation.Location = new System.Drawing.Point(284, 70);
			this.txtLevelEstimatedTimeEvaluation.MaxLength = 16;
			this.txtLevelEstimatedTimeEvaluation.Name = "txtLevelEstimatedTimeEvaluation";
			this.txtLevelEstimatedTimeEvaluation.ReadOnly = true;
			this.txtLevelEstimatedTimeEvaluation.Size = new System.Drawing.Size(116, 23);
			this.txtLevelEstimatedTimeEvaluation.TabIndex = 7;
			this.txtLevelEstimatedTimeEvaluation.TabStop = false;
			this.txtLevelEstimatedTimeEvaluation.Value = null;
			// 
			// lblLevelEstimatedTimeEvaluation
			// 
			this.lblLevelEstimatedTimeEvaluation.AutoSize = true;
			this.lblLevelEstimatedTimeEvaluation.Location = new System.Drawing.Point(185, 76);
			this.lblLevelEstimatedTimeEvaluation.Name = "lblLevelEstimatedTimeEvaluation";
			this.lblLevelEstimatedTimeEvaluation.Size = new System.Drawing.Size(93, 13);
			this.lblLevelEstimatedTimeEvaluation.TabIndex = 6;
			this.lblLevelEstimatedTimeEvaluation.Text = "Termín ukončení:";
			// 
			// txtLimitEvaluation
			// 
			this.txtLimitEvaluation.Location = new System.Drawing.Point(114, 73);
			this.txtLimitEvaluation.Name = "txtLimitEvaluation";
			this.txtLimitEvaluation.ReadOnly = true;
			this.txtLimitEvaluation.Size = new System.Drawing.Size(55, 20);
			this.txtLimitEvaluation.TabIndex = 5;
			this.txtLimitEvaluation.TabStop = false;
			// 
			// lblLimitEvaluation
			// 
			this.lblLimitEvaluation.AutoSize = true;
			this.lblLimitEvaluation.Location = new System.Drawing.Point(9, 76);
			this.lblLimitEvaluation.Name = "lblLimitEvaluation";
			this.lblLimitEvaluation.Size = new System.Drawing.Size(37, 13);
			this.lblLimitEvaluation.TabIndex = 4;
			this.lblLimitEvaluation.Text = "Lhůta:";
			// 
			// lblServiceLevelEvaluation
			// 
			this.lblServiceLevelEvaluation.AutoSize = true;
			this.lblServiceLevelEvaluation.Location = new System.Drawing.Point(9, 49);
			this.lblServiceLevelEvaluation.Name = "lblServiceLevelEvaluation";
			this.lblServiceLevelEvaluation.Size = new System.Drawing.Size(101, 13);
			this.lblServiceLevelEvaluation.TabIndex = 2;
			this.lblServiceLevelEvaluation.Text = "Stupeň naléhavosti:";
			// 
			// lblBusinessRelationEvaluation
			// 
			this.lblBusinessRelationEvaluation.AutoSize = true;
			this.lblBusinessRelationEvaluation.Location = new System.Drawing.Point(9, 22);
			this.lblBusinessRelationEvaluation.Name = "lblBusinessRelationEvaluation";
			this.lblBusinessRelationEvaluation.Size = new System.Drawing.Size(87, 13);
			this.lblBusinessRelationEvaluation.TabIndex = 0;
			this.lblBusinessRelationEvaluation.Text = "Obchodní vztah:";
			// 
			// grbTechnicianEvaluation
			// 
			this.grbTechnicianEvaluation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
							| System.Windows.Forms.AnchorStyles.Right)));
			this.grbTechnicianEvaluation.Controls.Add(this.lblFailureTypeTechnician);
			this.grbTechnicianEvaluation.Controls.Add(this.lblEquipmentTechnician);
			this.grbTechnicianEvaluation.Controls.Add(this.btnWriteEvaluationByCustomer);
			this.grbTechnicianEvaluation.Controls.Add(this.txtRemainingTimeTechnician);
			this.grbTechnicianEvaluation.Controls.Add(this.lblRemainingTimeTechnician);
			this.grbTechnicianEvaluation.Controls.Add(this.lblTechnologyTechnician);
			this.grbTechnicianEvaluation.Controls.Add(this.txtLevelEstimatedTimeTechnician);
			this.grbTechnicianEvaluation.Controls.Add(this.cboTechnologyTechnician);
			this.grbTechnicianEvaluation.Controls.Add(this.lblLevelEstimatedTimeTechnician);
			this.grbTechnicianEvaluation.Controls.Add(this.cboEquipmentTechnician);
			this.grbTechnicianEvaluation.Controls.Add(this.txtLimitTechnician);
			this.grbTechnicianEvaluation.Controls.Add(this.cboFailureTechnician);
			this.grbTechnicianEvaluation.Controls.Add(this.lblLimitTechnician);
			this.grbTechnicianEvaluation.Controls.Add(this.cboServiceLevelTechnician);
			this.grbTechnicianEvaluation.Controls.Add(this.lblServiceLevelTechnician);
			this.grbTechnicianEvaluation.Controls.Add(this.lblBusinessRelationTechnician);
			this.grbTechnicianEvaluation.Controls.Add(this.cboBusinessRelationTechnician);
			this.grbTechnicianEvaluation.Location = new System.Drawing.Point(9, 9);
			this.grbTechnicianEvaluation.Name = "grbTechnicianEvaluation";
			this.grbTechnicianEvaluation.Size = new System.Drawing.Size(768, 225);
			this.grbTechnicianEvaluation.TabIndex = 0;
			this.grbTechnicianEvaluation.TabStop = false;
			this.grbTechnicianEvaluation.Text = "Hodnocení technikem";
			// 
			// lblFailureTypeTechnician
			// 
			this.lblFailureTypeTechnician.AutoSize = true;
			this.lblFailureTypeTechnician.Location = new System.Drawing.Point(9, 156);
			this.lblFailureTypeTechnician.Name = "lblFailureTypeTechnician";
			this.lblFailureTypeTechnician.Size = new System.Drawing.Size(65, 13);
			this.lblFailureTypeTechnician.TabIndex = 14;
			this.lblFailureTypeTechnician.Text = "Typ závady:";
			// 
			// lblEquipmentTechnician
			// 
			this.lblEquipmentTechnician.AutoSize = true;
			this.lblEquipmentTechnician.Location = new System.Drawing.Point(9, 129);
			this.lblEquipmentTechnician.Name = "lblEquipmentTechnician";
			this.lblEquipmentTechnician.Size = new System.Drawing.Size(52, 13);
			this.lblEquipmentTechnician.TabIndex = 12;
			this.lblEquipmentTechnician.Text = "Zařízení:";
			// 
			// btnWriteEvaluationByCustomer
			// 
			this.btnWriteEvaluationByCustomer.Location = new System.Drawing.Point(114, 191);
			this.btnWriteEvaluationByCustomer.Name = "btnWriteEvaluationByCustomer";
			this.btnWriteEvaluationByCustomer.Size = new System.Drawing.Size(98, 23);
			this.btnWriteEvaluationByCustomer.TabIndex = 16;
			this.btnWriteEvaluationByCustomer.Text = "Podle zákazníka";
			this.btnWriteEvaluationByCustomer.UseVisualStyleBackColor = true;
			// 
			// txtRemainingTimeTechnician
			// 
			this.txtRemainingTimeTechnician.Location = new System.Drawing.Point(467, 73);
			this.txtRemainingTimeTechnician.Name = "txtRemainingTimeTechnician";
			this.txtRemainingTimeTechnician.ReadOnly = true;
			this.txtRemainingTimeTechnician.Size = new System.Drawing.Size(101, 20);
			this.txtRemainingTimeTechnician.TabIndex = 9;
			this.txtRemainingTimeTechnician.TabStop = false;
			// 
			// lblRemainingTimeTechnician
			// 
			this.lblRemainingTimeTechnician.AutoSize = true;
			this.lblRemainingTimeTechnician.Location = new System.Drawing.Point(421, 77);
			this.lblRemainingTimeTechnician.Name = "lblRemainingTimeTechnician";
			this.lblRemainingTimeTechnician.Size = new System.Drawing.Size(40, 13);
			this.lblRemainingTimeTechnician.TabIndex = 8;
			this.lblRemainingTimeTechnician.Text = "Zbývá:";
			// 
			// lblTechnologyTechnician
			// 
			this.lblTechnologyTechnician.AutoSize = true;
			this.lblTechnologyTechnician.Location = new System.Drawing.Point(9, 102);
			this.lblTechnologyTechnician.Name = "lblTechnologyTechnician";
			this.lblTechnologyTechnician.Size = new System.Drawing.Size(69, 13);
			this.lblTechnologyTechnician.TabIndex = 10;
			this.lblTechnologyTechnician.Text = "Technologie:";
			// 
			// txtLevelEstimatedTimeTechnician
			// 
			this.txtLevelEstimatedTimeTechnician.Format = DateTimeFormat.DayMonthYearHourMinuteFormat;
			this.txtLevelEstimatedTimeTechnician.Location = new System.Drawing.Point(281, 73);
			this.txtLevelEstimatedTimeTechnician.MaxLength = 16;
			this.txtLevelEstimatedTimeTechnician.Name = "txtLevelEstimatedTimeTechnician";
			this.txtLevelEstimatedTimeTechnician.ReadOnly = true;
			this.txtLevelEstimatedTimeTechnician.Size = new System.Drawing.Size(116, 23);
			this.txtLevelEstimatedTimeTechnician.TabIndex = 7;
			this.txtLevelEstimatedTimeTechnician.TabStop = false;
			this.txtLevelEstimatedTimeTechnician.Value = null;
			// 
			// cboTechnologyTechnician
			// 
			this.cboTechnologyTechnician.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboTechnologyTechnician.FormattingEnabled = true;
			this.cboTechnologyTechnician.Location = new System.Drawing.Point(114, 99);
			this.cboTechnologyTechnician.Name = "cboTechnologyTechnician";
			this.cboTechnologyTechnician.Size = new System.Drawing.Size(283, 21);
			this.cboTechnologyTechnician.TabIndex = 11;
			// 
			// lblLevelEstimatedTimeTechnician
			// 
			this.lblLevelEstimatedTimeTechnician.AutoSize = true;
			this.lblLevelEstimatedTimeTechnician.Location = new System.Drawing.Point(182, 77);
			this.lblLevelEstimatedTimeTechnician.Name = "lblLevelEstimatedTimeTechnician";
			this.lblLevelEstimatedTimeTechnician.Size = new System.Drawing.Size(93, 13);
			this.lblLevelEstimatedTimeTechnician.TabIndex = 6;
			this.lblLevelEstimatedTimeTechnician.Text = "Termín ukončení:";
			// 
			// cboEquipmentTechnician
			// 
			this.cboEquipmentTechnician.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboEquipmentTechnician.FormattingEnabled = true;
			this.cboEquipmentTechnician.Location = new System.Drawing.Point(114, 126);
			this.cboEquipmentTechnician.Name = "cboEquipmentTechnician";
			this.cboEquipmentTechnician.Size = new System.Drawing.Size(283, 21);
			this.cboEquipmentTechnician.TabIndex = 13;
			// 
			// txtLimitTechnician
			// 
			this.txtLimitTechnician.AcceptsReturn = true;
			this.txtLimitTechnician.Location = new System.Drawing.Point(114, 73);
			this.txtLimitTechnician.Name = "txtLimitTechnician";
			this.txtLimitTechnician.ReadOnly = true;
			this.txtLimitTechnician.Size = new System.Drawing.Size(55, 20);
			this.txtLimitTechnician.TabIndex = 5;
			this.txtLimitTechnician.TabStop = false;
			// 
			// cboFailureTechnician
			// 
			this.cboFailureTechnician.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboFailureTechnician.FormattingEnabled = true;
			this.cboFailureTechnician.Location = new System.Drawing.Point(114, 153);
			this.cboFailureTechnician.Name = "cboFailureTechnician";
			this.cboFailureTechnician.Size = new System.Drawing.Size(283, 21);
			this.cboFailureTechnician.TabIndex = 15;
			// 
			// lblLimitTechnician
			// 
			this.lblLimitTechnician.AutoSize = true;
			this.lblLimitTechnician.Location = new System.Drawing.Point(9, 76);
			this.lblLimitTechnician.Name = "lblLimitTechnician";
			this.lblLimitTechnician.Size = new System.Drawing.Size(37, 13);
			this.lblLimitTechnician.TabIndex = 4;
			this.lblLimitTechnician.Text = "Lhůta:";
			// 
			// cboServiceLevelTechnician
			// 
			this.cboServiceLevelTechnician.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboServiceLevelTechnician.FormattingEnabled = true;
			this.cboServiceLevelTechnician.Location = new System.Drawing.Point(114, 46);
			this.cboServiceLevelTechnician.Name = "cboServiceLevelTechnician";
			this.cboServiceLevelTechnician.Size = new System.Drawing.Size(161, 21);
			this.cboServiceLevelTechnician.TabIndex = 3;
			// 
			// lblServiceLevelTechnician
			// 
			this.lblServiceLevelTechnician.AutoSize = true;
			this.lblServiceLevelTechnician.Location = new System.Drawing.Point(9, 49);
			this.lblServiceLevelTechnician.Name = "lblServiceLevelTechnician";
			this.lblServiceLevelTechnician.Size = new System.Drawing.Size(101, 13);
			this.lblServiceLevelTechnician.TabIndex = 2;
			this.lblServiceLevelTechnician.Text = "Stupeň naléhavosti:";
			// 
			// lblBusinessRelationTechnician
			// 
			this.lblBusinessRelationTechnician.AutoSize = true;
			this.lblBusinessRelationTechnician.Location = new System.Drawing.Point(9, 22);
			this.lblBusinessRelationTechnician.Name = "lblBusinessRelationTechnician";
			this.lblBusinessRelationTechnician.Size = new System.Drawing.Size(87, 13);
			this.lblBusinessRelationTechnician.TabIndex = 0;
			this.lblBusinessRelationTechnician.Text = "Obchodní vztah:";
			// 
			// cboBusinessRelationTechnician
			// 
			this.cboBusinessRelationTechnician.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboBusinessRelationTechnician.FormattingEnabled = true;
			this.cboBusinessRelationTechnician.Location = new System.Drawing.Point(114, 19);
			this.cboBusinessRelationTechnician.Name = "cboBusinessRelationTechnician";
			this.cboBusinessRelationTechnician.Size = new System.Drawing.Size(161, 21);
			this.cboBusinessRelationTechnician.TabIndex = 1;
			// 
			// tpgHistory
			// 
			this.tpgHistory.BackColor = System.Drawing.SystemColors.Control;
			this.tpgHistory.Location = new System.Drawing.Point(4, 22);
			this.tpgHistory.Name = "tpgHistory";
			this.tpgHistory.Padding = new System.Windows.Forms.Padding(3);
			this.tpgHistory.Size = new System.Drawing.Size(786, 478);
			this.tpgHistory.TabIndex = 6;
			this.tpgHistory.Text = "Historie";
			// 
			// tpgAttachments
			// 
			this.tpgAttachments.BackColor = System.Drawing.SystemColors.Control;
			this.tpgAttachments.Location = new System.Drawing.Point(4, 22);
			this.tpgAttachments.Name = "tpgAttachments";
			this.tpgAttachments.Padding = new System.Windows.Forms.Padding(3);
			this.tpgAttachments.Size = new System.Drawing.Size(786, 478);
			this.tpgAttachments.TabIndex = 7;
			this.tpgAttachments.Text = "Přílohy";
			// 
			// timer1
			// 
			this.timer1.Interval = 40000;
			// 
			// RequestControl
			// 
			this.Controls.Add(this.tabRequest);
			this.Name = "RequestControl";
			this.Size = new System.Drawing.Size(803, 516);
			this.tabRequest.ResumeLayout(false);
			this.tpgInitiation.ResumeLayout(false);
			this.grbFoundation.ResumeLayout(false);
			this.grbFoundation.PerformLayout();
			this.grbProject.ResumeLayout(false);
			this.grbProject.PerformLayout();
			this.grbCustomerInformation.ResumeLayout(false);
			this.grbCustomerInformation.PerformLayout();
			this.grbCustomer.ResumeLayout(false);
			this.grbCustomer.PerformLayout();
			this.tpgInternalDescription.ResumeLayout(false);
			this.tpgInternalDescription.PerformLayout();
			this.tpgExecution.ResumeLayout(false);
			this.tpgExecution.PerformLayout();
			this.tpgEvaluation.ResumeLayout(false);
			this.grpCustomerInformation.ResumeLayout(false);
			this.grpCustomerInformation.PerformLayout();
			this.grbTechnicianEvaluation.ResumeLayout(false);
			this.grbTechnicianEvaluation.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion
	}
}
