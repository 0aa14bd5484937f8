/*
 * Models a help-desk request as a persistent business object with its state and history. The file
 * also holds the request collection, the fixed lookup of request states and the history event
 * types. Request reads and writes columns of its mapped row, resolves references through the
 * application's cached collections, and lazily loads its escalations, customer communications and
 * attachments. Save derives the status from which end and handle times are filled, stamps the last
 * change, saves the children through SaveOthers, and then notifies the application. The History
 * property merges request, escalation and communication timestamps into one list ordered by minute
 * and priority.
 */
using TBoolStringResult = LanmeRel.Core.ReturnArgument;
using TRequest = LanmeRel.HelpDesk.Business.Request;
using TRequests = LanmeRel.HelpDesk.Business.Requests;
using TRequestStateObjects = LanmeRel.HelpDesk.Business.RequestStateObjects;
using DataRow = LanmeRel.Core.Data.DaoRow;
using DataState = LanmeRel.Core.Data.RowState;
using ContactType = LanmeRel.HelpDesk.Services.ContactType;
using TransactionalObjectValidationMessage = LanmeRel.Core.Business.IValidation;
using TransactionalObjectValidationResult = LanmeRel.Core.Business.ValidationCollection;
using TransactionalObjectValidationMessageIsEmpty = LanmeRel.Core.Business.DateRequiredValidation;
using TransactionalObjectValidationMessageIsOk = LanmeRel.Core.Business.ValidationMessage;
using TransactionalObjectValidationMessageIsNull = LanmeRel.Core.Business.RequiredValidation;
using TransactionalObjectValidationMessageDateIsNotGreaterThenDate = LanmeRel.Framework.Business.DateRangeValidation;
using System;
using System.Collections.Generic;
using System.Text;
using LanmeRel.Core;
using LanmeRel.Core.Business;
using LanmeRel.Core.Data;
using LanmeRel.HelpDesk.Data;

namespace LanmeRel.HelpDesk.Business
{
	#region Request

	[BusinessType("Request", "3e631524-2ffb-45df-9f0a-0b3f65deed6a")]
	public class Request : PersistentObject
	{
		public const int MaxLengthStatusInfo = 128;
		public const int MaxLengthInternalInfo = 2048;
		public const int MaxLengthCallingPerson = 64;
		public const int MaxLengthBackwardContact = 64;

		#region "public properties"

		/// <summary>
		/// Builds a multi-line plain-text summary using CRLF line ends, one "label: value" pair per
		/// line, with the customer description last on its own line. Null nullable values such as a
		/// missing deadline append nothing, so the line keeps only its label.
		/// </summary>
		public string RequestFullDescription
		{
			get
			{
				StringBuilder sb = new StringBuilder();
				sb.Append(LanmeRel.Core.Resources.CoreTexts.Id + "(" + LanmeRel.HelpDesk.Resources.Texts.Request + "): ");
				sb.Append(Id);
				sb.Append("\r\n");
				sb.Append(LanmeRel.HelpDesk.Resources.Texts.FoundationTime + ": ");
				sb.Append(RequestTime.ToString());
				sb.Append("\r\n");
				sb.Append(LanmeRel.HelpDesk.Resources.Texts.Project + ": ");
				sb.Append(IdProject);
				sb.Append(" - ");
				sb.Append(ProjectName);
				sb.Append("\r\n");
				sb.Append(LanmeRel.HelpDesk.Resources.Texts.Customer + ": ");
				sb.Append(CustomerName);
				sb.Append("\r\n");
				sb.Append(LanmeRel.HelpDesk.Resources.Texts.BusinessRelation + ": ");
				sb.Append(BusinessRelationName);
				sb.Append("\r\n");
				sb.Append(LanmeRel.HelpDesk.Resources.Texts.CallingPerson + ": ");
				sb.Append(CallingPerson);
				sb.Append("\r\n");
				sb.Append(LanmeRel.HelpDesk.Resources.Texts.BackwardContact + ": ");
				sb.Append(BackwardContact);
				sb.Append("\r\n");
				sb.Append(LanmeRel.HelpDesk.Resources.Texts.Technology + ": ");
				sb.Append(TechnologyName);
				sb.Append("\r\n");
				sb.Append(LanmeRel.HelpDesk.Resources.Texts.Equipment + ": ");
				sb.Append(EquipmentName);
				sb.Append("\r\n");
				sb.Append(LanmeRel.HelpDesk.Resources.Texts.FailureType + ": ");
				sb.Append(FailureName);
				sb.Append("\r\n");
				sb.Append(LanmeRel.HelpDesk.Resources.Texts.EstimatedTime + ": ");
				sb.Append(Deadline);
				sb.Append("\r\n");
				sb.Append(LanmeRel.Core.Resources.CoreTexts.Description + ": ");
				sb.Append("\r\n");
				sb.Append(CustomerDescription);

				return sb.ToString();
			}
		}

		public override string UniqueText
		{
			get
			{
				// The request has no unique display text; it always returns an empty string.
				return "";
			}
		}

		public string JobCard
		{
			get
			{
				// Picks the job-card template in order of precedence: the agreement's own
				// non-empty value, then the customer's, and finally the fixed default
				// "JobCard.xls".
				if (Agreement != null && !string.IsNullOrEmpty(Agreement.JobCard))
					return Agreement.JobCard;
				else if (Customer != null && !string.IsNullOrEmpty(Customer.JobCard))
					return Customer.JobCard;
				else
					return "JobCard.xls";
			}
		}

		public int? IdProject
		{
			get
			{
				return GetNullableInt("id_project");
			}
		}
		public Project Project
		{
			get
			{
				// Resolves id_project against the application's project collection. ProjectName is
				// not refreshed from here, only from the setter and the row constructor.
				return GetReference<Project>("id_project", ((HelpDeskApplication)Application).Projects);
			}
			set
			{
				SetReference("id_project", value);
				// The cached project name follows the project; clearing the project clears it.
				projectName = value != null ? value.Name : "";
			}
		}
		/// <summary>
		/// Name of the project of the request.
		/// </summary>
		public string ProjectName
		{
			get
			{
				return projectName;
			}
		}

		public Employee Operator
		{
			get
			{
				return GetReference<Employee>("id_operator", ((HelpDeskApplication)Application).Employees);
			}
			private set
			{
				SetReference("id_operator", value);
			}
		}
		public RequestType RequestType
		{
			get
			{
				return GetReference<RequestType>("id_request_type", ((HelpDeskApplication)Application).RequestTypes);
			}
			set
			{
				SetReference("id_request_type", value);
			}
		}
		public string RequestTypeName
		{
			get
			{
				string requestTypeName = "";
				if (RequestType != null)
					requestTypeName = RequestType.Name;

				return requestTypeName;
			}
		}
		public BusinessRelation BusinessRelation
		{
			get
			{
				return GetReference<BusinessRelation>("id_business_relation", ((HelpDeskApplication)Application).BusinessRelations);
			}
			set
			{
				SetReference("id_business_relation", value);
			}
		}
		public string BusinessRelationName
		{
			get
			{
				string businessRelationName = "";
				if (BusinessRelation != null)
					businessRelationName = BusinessRelation.Name;

				return businessRelationName;
			}
		}
		/// <summary>
		/// The service level is looked up only among the current agreement's service levels. With
		/// no agreement it reads null even if id_service_level_type is stored.
		/// </summary>
		public AgreementServiceLevel ServiceLevelType
		{
			get
			{
				if (Agreement == null)
					return null;
				else
					return GetReference<AgreementServiceLevel>("id_service_level_type", Agreement.ServiceLevels);
			}
			set
			{
				SetReference("id_service_level_type", value);
			}
		}
		public string ServiceLevelTypeName
		{
			get
			{
				string serviceLevelTypeName = "";
				if (ServiceLevelType != null)
					serviceLevelTypeName = ServiceLevelType.ServiceLevel.LevelTypeName;

				return serviceLevelTypeName;
			}
		}

		public Technology Technology
		{
			get
			{
				return GetReference<Technology>("id_technology", ((HelpDeskApplication)Application).Technologies);
			}
			set
			{
				SetReference("id_technology", value);
			}
		}
		public string TechnologyName
		{
			get
			{
				string technologyName = "";
				if (Technology != null)
					technologyName = Technology.Name;

				return technologyName;
			}
		}
		public Equipment Equipment
		{
			get
			{
				// Equipment is resolved inside Technology.Equipments and Failure inside
				// Equipment.Failures. So clearing or changing the technology makes the lower
				// levels read null, or miss, without touching their stored ids.
				if (Technology == null)
					return null;
				else
					return GetReference<Equipment>("id_equipment", Technology.Equipments);
			}
			set
			{
				SetReference("id_equipment", value);
			}
		}
		public string EquipmentName
		{
			get
			{
				string equipmentName = "";
				if (Equipment != null)
					equipmentName = Equipment.Name;

				return equipmentName;
			}
		}
		public Failure Failure
		{
			get
			{
				if (Equipment == null)
					return null;
				else
					return GetReference<Failure>("id_failure", Equipment.Failures);
			}
			set
			{
				SetReference("id_failure", value);
			}
		}
		public string FailureName
		{
			get
			{
				string failureName = "";
				if (Failure != null)
					failureName = Failure.Name;

				return failureName;
			}
		}
		public Installation Installation
		{
			get
			{
				return GetReference<Installation>("id_installation", ((HelpDeskApplication)Application).Installations);
			}
			set
			{
				SetReference("id_installation", value);
			}
		}
		public string InstallationName
		{
			get
			{
				string installationName = "";
				if (Installation != null)
					installationName = Installation.Name;

				return installationName;
			}
		}
		public int? IdInstallation
		{
			get
			{
				return GetNullableInt("id_installation");
			}
		}
		public Customer Customer
		{
			get
			{
				return GetReference<Customer>("id_customer", ((HelpDeskApplication)Application).Customers);
			}
			set
			{
				SetReference("id_customer", value);
			}
		}
		public string CustomerName
		{
			get
			{
				string customerName = "";
				if (Customer != null)
					customerName = Customer.Name;

				return customerName;
			}
		}
		public Agreement Agreement
		{
			get
			{
				return GetReference<Agreement>("pin", ((HelpDeskApplication)Application).Agreements);
			}
			set
			{
				SetReference("pin", value);
				// Setting an agreement also overwrites Customer with the agreement's customer.
				// Setting null leaves the customer unchanged.
				if (value != null)
					Customer = value.Customer;
			}
		}
		public string AgreementName
		{
			get
			{
				string agreementName = "";
				if (Agreement != null)
					agreementName = Agreement.Name;

				return agreementName;
			}
		}
		public BusinessRelation BusinessRelationTechnician
		{
			get
			{
				return GetReference<BusinessRelation>("id_business_relation_technician", ((HelpDeskApplication)Application).BusinessRelations);
			}
			set
			{
				SetReference("id_business_relation_technician", value);
			}
		}
		public Employee Technician
		{
			get
			{
				return GetReference<Employee>("id_technician", ((HelpDeskApplication)Application).Employees);
			}
			set
			{
				SetReference("id_technician", value);
			}
		}
		public string TechnicianName
		{
			get
			{
				string technicianName = "";
				// The technician's UniqueText is used here rather than a Name property, unlike the
				// other name helpers.
				if (Technician != null)
					technicianName = Technician.UniqueText;

				return technicianName;
			}
		}

		public AgreementServiceLevel ServiceLevelTypeTechnician
		{
			get
			{
				// Mirrors ServiceLevelType but reads the technician's own column, also scoped to
				// the current agreement's service levels.
				if (Agreement == null)
					return null;
				else
					return GetReference<AgreementServiceLevel>("id_service_level_type_technician", Agreement.ServiceLevels);
			}
			set
			{
				SetReference("id_service_level_type_technician", value);
			}
		}
		public Technology TechnologyTechnician
		{
			get
			{
				return GetReference<Technology>("id_technology_technician", ((HelpDeskApplication)Application).Technologies);
			}
			set
			{
				SetReference("id_technology_technician", value);
			}
		}
		public Equipment EquipmentTechnician
		{
			get
			{
				// Resolved through the technician's own TechnologyTechnician and EquipmentTechnician.
				if (TechnologyTechnician == null)
					return null;
				else
					return GetReference<Equipment>("id_equipment_technician", TechnologyTechnician.Equipments);
			}
			set
			{
				SetReference("id_equipment_technician", value);
			}
		}
		public Failure FailureTechnician
		{
			get
			{
				// Scoped to EquipmentTechnician, so a null technician technology or equipment
				// makes this read null.
				if (EquipmentTechnician == null)
					return null;
				else
					return GetReference<Failure>("id_failure_technician", EquipmentTechnician.Failures);
			}
			set
			{
				SetReference("id_failure_technician", value);
			}
		}
		public double? ServiceLevelLimitTechnician
		{
			get
			{
				return GetNullableDouble("service_level_limit_technician");
			}
			set
			{
				SetValue("service_level_limit_technician", value);
			}
		}
		public DateTime? LevelEstimatedTimeTechnician
		{
			get
			{
				return GetNullableDateTime("level_estimated_time_technician");
			}
			set
			{
				SetValue("level_estimated_time_technician", value);
			}
		}

		public DateTime? RequestTime
		{
			get
			{
				return GetNullableDateTime("request_time");
			}
			set
			{
				SetValue("request_time", value);
			}
		}
		public DateTime? ActionEndTime
		{
			get
			{
				return GetNullableDateTime("action_end_time");
			}
			set
			{
				SetValue("action_end_time", value);
			}
		}
		public DateTime? RequestEndTime
		{
			get
			{
				return GetNullableDateTime("request_end_time");
			}
			private set
			{
				SetValue("request_end_time", value);
			}
		}
		public DateTime? HandleTime
		{
			get
			{
				return GetNullableDateTime("handle_time");
			}
			set
			{
				SetValue("handle_time", value);
			}
		}
		/// <summary>
		/// Effective deadline: the put-off time when it differs from the estimate, otherwise the
		/// level estimated time.
		/// </summary>
		public DateTime? Deadline
		{
			get
			{
				if (PutOffTime.HasValue)
					return PutOffTime;
				else
					return LevelEstimatedTime;
			}
		}
		public DateTime? LevelEstimatedTime
		{
			get
			{
				return GetNullableDateTime("level_estimated_time");
			}
			// When no distinct put-off time exists, the stored put-off time is moved along with
			// the estimate. Example: estimate and put-off both 10:00; setting the estimate to
			// 11:00 also writes 11:00 to put_off_time, because the getter read null.
			set
			{
				SetValue("level_estimated_time", value);
				if (!PutOffTime.HasValue)
					PutOffTime = value;
			}
		}
		public DateTime? PutOffTime
		{
			get
			{
				DateTime? date = GetNullableDateTime("put_off_time");

				// A put-off equal to the estimate is treated as no postponement and reads null.
				// This lets LevelEstimatedTime keep the two columns in step until a different
				// put-off is set.
				if (date == LevelEstimatedTime)
					return null;
				else
					return date;
			}
			set
			{
				SetValue("put_off_time", value);
			}
		}
		public double? ServiceLevelLimit
		{
			get
			{
				return GetNullableDouble("service_level_limit");
			}
			set
			{
				SetValue("service_level_limit", value);
			}
		}
		/// <summary>
		/// Numeric values are persisted as a short in request_state, so Closed is stored as 99 and
		/// not 4.
		/// </summary>
		public enum TRequestStatus
		{
			Opened = 1,
			Forwarded = 2,
			Solved = 3,
			Closed = 99,
		}
		public TRequestStatus RequestStatus
		{
			get
			{
				return (TRequestStatus)GetShort("request_state");
			}
			// The status is private. It is set only by the constructor and Save, which derive it
			// from the filled-in time columns.
			private set
			{
				SetValue("request_state", (short)value);
			}
		}
		public TRequestStateObject RequestStatusObject
		{
			get
			{
				// Maps the numeric status to the shared state lookup built in RequestStateObjects.
				return ((HelpDeskApplication)Application).RequestStateObjects.GetByState(RequestStatus);
			}
		}
		public string RequestStatusString
		{
			get
			{
				return ((HelpDeskApplication)Application).RequestStateObjects.GetByState(RequestStatus).Name;
			}
		}
		public string StatusInfo
		{
			get
			{
				return GetString("status_info");
			}
			set
			{
				SetValue("status_info", value);
			}
		}
		public string CustomerDescription
		{
			get
			{
				return GetString("customer_description");
			}
			set
			{
				SetValue("customer_description", value);
			}
		}
		public string CustomerDescriptionHtml
		{
			get
			{
				// HTML-encodes the description first and only then turns CRLF pairs into <br/>.
				// The inserted tags therefore stay markup and are not escaped.
				return System.Net.WebUtility.HtmlEncode(CustomerDescription).Replace("\r\n", "<br/>");
			}
		}
		public string InternalDescription
		{
			get
			{
				return GetString("internal_description");
			}
			set
			{
				SetValue("internal_description", value);
			}
		}
		public string InternalDescriptionHtml
		{
			get
			{
				return System.Net.WebUtility.HtmlEncode(InternalDescription).Replace("\r\n", "<br/>");
			}
		}
		public string CallingPerson
		{
			get
			{
				return GetString("calling_person");
			}
			set
			{
				SetValue("calling_person", value);
			}
		}
		public string BackwardContact
		{
			get
			{
				return GetString("backward_contact");
			}
			set
			{
				SetValue("backward_contact", value);
			}
		}
		public bool ProjectCreated
		{
			get
			{
				return GetBool("project_created");
			}
			set
			{
				SetValue("project_created", value);
			}
		}

		public Escalations Escalations
		{
			get
			{
				// Created and filled from the data layer on first access, then cached until
				// Refresh clears the field. The same pattern is used for customer communications
				// and attachments.
				if (escalations == null)
				{
					escalations = new Escalations(this);
					escalations.Fill();
				}

				return escalations;
			}
		}
		public CustomerCommunications CustomerCommunications
		{
			get
			{
				if (customerCommunications == null)
				{
					customerCommunications = new CustomerCommunications(this);
					customerCommunications.Fill();
				}

				return customerCommunications;
			}
		}
		public Attachments Attachments
		{
			get
			{
				if (attachments == null)
				{
					attachments = new Attachments(this);
					attachments.Fill();
				}

				return attachments;
			}
		}

		public TRequests SubRequests
		{
			get
			{
				if (subRequests == null)
				{
					subRequests = new TRequests(Application);
					// With a project, the list holds every request loaded for that project id.
					// Without one, it holds just this request.
					if (IdProject.HasValue)
						subRequests.Fill(THdRequest.Instance.CreateByIdProject(IdProject.Value));
					else
						subRequests.Add(this);
				}

				return subRequests;
			}
		}
		public THistory History
		{
			get
			{
				// The history is rebuilt from current data on every read; the history field only
				// holds the last result.
				history = new THistory();

				THistoryEvent historyEvent = null;

				DateTime requestTimeUtc = RequestTime.Value;
				// Priority 0 marks the founding event. Priorities 1 to 5 follow an escalation's
				// handover, work start, arrival, departure and work end; 6 marks customer
				// communication and 7 the request end. The priority breaks ties within the same
				// minute.
				historyEvent = new THistoryEvent(requestTimeUtc, 0, "Založení požadavku");
				history.Add(historyEvent);

				foreach (Escalation escalation in Escalations)
				{
					// Escalations and communications marked for deletion are left out of the
					// history.
					if (!escalation.IsForDelete)
					{
						historyEvent = new THistoryEvent(escalation.HandleTime, 1, "Předáno technikovi " + escalation.Technician.UniqueText);
						history.Add(historyEvent);

						if (escalation.WorkStartTime.HasValue)
						{
							historyEvent = new THistoryEvent(escalation.WorkStartTime.Value, 2, "Zahájení práce " + escalation.Technician.UniqueText);
							history.Add(historyEvent);
						}

						if (escalation.ArriveTime.HasValue)
						{
							historyEvent = new THistoryEvent(escalation.ArriveTime.Value, 3, "Příjezd na lokalitu " + escalation.Technician.UniqueText);
							history.Add(historyEvent);
						}

						if (escalation.DepartureTime.HasValue)
						{
							historyEvent = new THistoryEvent(escalation.DepartureTime.Value, 4, "Odjezd z lokality " + escalation.Technician.UniqueText);
							history.Add(historyEvent);
						}

						if (escalation.WorkEndTime.HasValue)
						{
							historyEvent = new THistoryEvent(escalation.WorkEndTime.Value, 5, "Ukončení práce " + escalation.Technician.UniqueText, escalation.Info, escalation.InternalInfo);
							history.Add(historyEvent);
						}
					}
				}


				foreach (CustomerCommunication communication in CustomerCommunications)
				{
					if (!communication.IsForDelete)
					{
						historyEvent = new THistoryEvent(communication.CommunicationTime, 6, "Komunikace se zákazníkem " + communication.Person, communication.Description);
						history.Add(historyEvent);
					}
				}


				if (RequestEndTime.HasValue)
				{
					historyEvent = new THistoryEvent(RequestEndTime.Value, 7, "Ukončení požadavku");
					history.Add(historyEvent);
				}

				// Sorting uses SortedItem, so events are ordered by minute and then by priority.
				// Seconds are ignored.
				history.Sort(new THistory.THistoryEventComparer());
				
				return history;
			}
		}

		public Employee LastChangeUser
		{
			get
			{
				return GetReference<Employee>("last_change_user", ((HelpDeskApplication)Application).Employees);
			}
			private set
			{
				SetReference("last_change_user", value);
			}
		}
		public DateTime? LastChangeDate
		{
			get
			{
				return GetNullableDateTime("last_change_date");
			}
			private set
			{
				SetValue("last_change_date", value);
			}
		}

		#endregion

		#region Constructors

		/// <summary>
		/// Vytvoří novou business request.  Dodatečně je ukládán do databáze.
		/// </summary>
		public Request(BusinessApplication application) : base(application)
		{
			// A new request takes the logged-in employee as its operator, starts Opened and is
			// stamped with the local creation time.
			this.Operator = ((HelpDeskApplication)Application).Employees.GetById(((HelpDeskApplication)Application).UserEmployee.IdEmployee.Value);
			RequestStatus = TRequestStatus.Opened;
			RequestTime = DateTime.Now;
		}
		/// <summary>
		/// Vytvoří novou business request napolněnou podle info ve zprávě.  Dodatečně je ukládána do databáze.
		/// </summary>
		public Request(DeliveredMessage message)
			: this(message.Application)
		{
			if (message == null)
				throw new ArgumentNullException("message");

			// The message body becomes the first customer communication of the new request.
			CustomerCommunication communication = new CustomerCommunication(this, message);
			communication.Description = message.Body;
			CustomerCommunications.Add(communication);

			RequestType = message.MessageType;
			RequestTime = DateTime.Now;
			Customer = message.Customer;

			// Assigning the agreement also replaces the customer just taken from the message with
			// the agreement's customer.
			Agreement = message.Agreement;

			// For alarm messages, the installation whose code equals the sender overrides
			// technology, equipment, customer and agreement.
			if (message.MessageType.Type == ContactType.Alarm)
			{
				Installations installations = new Installations(Application);

				Installation = installations.GetByCode(message.Sender);
				if (Installation != null)
				{
					Technology = Installation.Technology;
					Equipment = Installation.Equipment;
					Customer = Installation.Customer;

					Agreement = Installation.Agreement;
					if (Installation.Agreement != null)
						BusinessRelation = Installation.Agreement.AgreementType;

				}
			}

			// The business relation always follows the agreement type when an agreement is
			// present, including one set from the installation.
			if (Agreement != null)
				BusinessRelation = Agreement.AgreementType;
		}

		internal Request(BusinessApplication application, DataRow row)
			: base(application, row)
		{
			// The project name is read from the loaded row's name value tied to hd_project, so
			// ProjectName works without resolving the Project reference.
			this.projectName = GetString("name", "hd_project");
		}

		#endregion

		#region "public methods"

		/// <summary>
		/// Status is derived on every save from the time columns, checked from most final to least.
		/// RequestEndTime gives Closed, ActionEndTime gives Solved, HandleTime gives Forwarded, and
		/// none gives Opened.
		/// </summary>
		public override void Save()
		{
			bool requestClosedChanged = false;

			// The state is captured before any changes and before base.Save. The creation
			// notification then depends on what the row was when Save was called.
			DataState ds = State;

			if (RequestEndTime.HasValue)
			{
				// The closed notification fires only on the save that first moves the request into
				// Closed.
				if (RequestStatus != TRequestStatus.Closed)
					requestClosedChanged = true;
				RequestStatus = TRequestStatus.Closed;
			}
			else if (ActionEndTime.HasValue)
			{
				// Solving requires every non-deleted escalation to have a work end time; otherwise
				// Save throws and nothing is written.
				if (!CanChangeState())
					throw new Exception("Všechny eskalace musí mít před uzavřením zásahu vyplněn datum ukončení práce.");

				RequestStatus = TRequestStatus.Solved;

			}
			else if (HandleTime.HasValue)
			{
				RequestStatus = TRequestStatus.Forwarded;
				// On the first handover, an escalation is created automatically from the request's
				// technician and handle time, but only while the request has no escalations.
				if (Technician != null && Escalations.Count == 0)
				{
					Escalation escalation = new Escalation(this);
					escalation.Technician = Technician;
					escalation.HandleTime = HandleTime.Value;
					Escalations.Add(escalation);
				}
			}
			else
			{
				RequestStatus = TRequestStatus.Opened;
			}

			// The last change is stamped for existing rows, whether modified or not, and for any
			// row whose children changed. A newly added request with no child changes is not
			// stamped.
			if ((State == DataState.NotModifiedRow || State == DataState.ModifiedRow) ||
				Escalations.HasModifiedRows() || CustomerCommunications.HasModifiedRows() || Attachments.ContainsChanges())
			{
				LastChangeDate = DateTime.Now;
				LastChangeUser = ((HelpDeskApplication)Application).LoggedEmployee;
			}

			base.Save();

			if (ds == DataState.AddedRow)
				((HelpDeskApplication)Application).NotifyRequestCreated(this);
			if (requestClosedChanged)
				((HelpDeskApplication)Application).NotifyRequestClosedChanged(this);

		}
		/// <summary>
		/// Called through the base save: escalations, then customer communications, then
		/// attachments are saved.
		/// </summary>
		protected override void SaveOthers()
		{
			Escalations.Save();
			CustomerCommunications.Save();
			Attachments.Save();
		}

		/// <summary>
		/// Children are deleted in the same order as they are saved in SaveOthers.
		/// </summary>
		protected override void DeleteOthers()
		{
			Escalations.Delete();
			CustomerCommunications.Delete();
			Attachments.Delete();
		}

		public override void Refresh()
		{
			base.Refresh();
			// Clearing the cached collections makes the next access reload them from the data
			// layer.
			escalations = null;
			customerCommunications = null;
			attachments = null;
			subRequests = null;
		}

		/// <summary>
		/// Returns true only if every non-deleted escalation has a work end time. As a side effect,
		/// LastChangeDate is advanced to the latest work end time seen before any escalation
		/// without one.
		/// </summary>
		private bool CanChangeState()
		{
			bool result = true;

			foreach (Escalation escalation in Escalations)
			{
				if (!escalation.IsForDelete)
				{
					// A comparison with a null work end time or a null LastChangeDate is false, so
					// only real later times move LastChangeDate.
					if (escalation.WorkEndTime > LastChangeDate)
						LastChangeDate = escalation.WorkEndTime;

					if (!escalation.WorkEndTime.HasValue)
					{
						result = false;
						break;
					}
				}
			}

			return result;
		}
		public TBoolStringResult CloseAction()
		{
			TBoolStringResult result;
			// The result is a value type whose fields are assigned directly. It starts as success
			// with empty text and is overwritten on each branch.
			result.BoolValue = true;
			result.StringValue = "";

			// A service action can be closed only from the Forwarded state.
			if (RequestStatus == TRequestStatus.Forwarded)
			{
				if (CanChangeState())
				{
					result.BoolValue = true;
					result.StringValue = "Servisní zásah úspěšně uzavřen.";

					// The action end time is taken from LastChangeDate, which CanChangeState has
					// just advanced to the latest escalation work end. Save then moves the status
					// to Solved.
					ActionEndTime = LastChangeDate;
					Save();
				}
				else
				{
					result.BoolValue = false;
					result.StringValue = "Všechny eskalace musí mít před uzavřením zásahu vyplněn datum ukončení práce.";
				}
			}
			else
			{
				result.BoolValue = false;
				result.StringValue = "Požadavek musí být ve stavu Předáno.";
			}

			return result;
		}

		public bool CanCloseRequest()
		{
			// The request can be closed once the service action has ended and only if it is not
			// already closed.
			return !RequestEndTime.HasValue && ActionEndTime.HasValue;
		}

		public void CloseRequest()
		{
			if (CanCloseRequest())
			{
				// Setting the end time and saving moves the status to Closed and triggers the
				// closed notification in Save. When CanCloseRequest is false, nothing happens.
				RequestEndTime = DateTime.Now;
				Save();
			}
		}

		#endregion

		private string projectName;
		// Collections
		private Escalations escalations;
		private CustomerCommunications customerCommunications;
		private Attachments attachments;
		private TRequests subRequests;
		private THistory history;

		#region Overrides of Transactional Object

		/// <summary>
		/// Both Request and Requests map to the same THdRequest table instance.
		/// </summary>
		protected override MapTable GetTable()
		{
			return THdRequest.Instance;
		}
		/// <summary>
		/// Validate object.
		/// </summary>
		/// <returns>True if object is valid, otherwise false.</returns>
		public override TransactionalObjectValidationMessage Validate()
		{
			// Each check below returns its own message, including an OK message when nothing is
			// wrong. All six are collected into one validation collection.
			TransactionalObjectValidationResult result = new TransactionalObjectValidationResult();

			result.Add(ValidateRequestTimeX(RequestTime));
			result.Add(ValidateLevelEstimatedTimeX(LevelEstimatedTime, PutOffTime));
			result.Add(ValidateHandleTimeX(HandleTime, ActionEndTime));
            result.Add(ValidateTechnicianX(Technician, HandleTime));
			result.Add(ValidateActionEndTimeX(ActionEndTime, RequestEndTime));
			result.Add(ValidateAgreementX(Agreement, RequestTime));

			return result;
		}

		public TransactionalObjectValidationMessage ValidateRequestTimeX(DateTime? requestTime)
		{
			if (!requestTime.HasValue)
				return new TransactionalObjectValidationMessageIsEmpty(requestTime, LanmeRel.HelpDesk.Resources.Texts.FoundationTime);
			else
				return new TransactionalObjectValidationMessageIsOk("");
		}

		public TransactionalObjectValidationMessage ValidateLevelEstimatedTimeX(DateTime? levelEstimatedTime, DateTime? putOffTime)
		{
			// Compares the estimated time with the put-off time under the date range validation.
			return new TransactionalObjectValidationMessageDateIsNotGreaterThenDate(levelEstimatedTime, LanmeRel.HelpDesk.Resources.Texts.EstimatedTime, 
				putOffTime, LanmeRel.HelpDesk.Resources.Texts.PutOffTime);
		}

		public TransactionalObjectValidationMessage ValidateHandleTimeX(DateTime? handleTime, DateTime? actionEndTime)
		{
			// The handle time is required once an action end time exists. Otherwise, handle time
			// is range-checked against the action end time.
			if (actionEndTime.HasValue&!handleTime.HasValue)
				return new TransactionalObjectValidationMessageIsEmpty(handleTime, LanmeRel.HelpDesk.Resources.Texts.HandleTime);
			else
				return new TransactionalObjectValidationMessageDateIsNotGreaterThenDate(handleTime, LanmeRel.HelpDesk.Resources.Texts.HandleTime, 
					actionEndTime, LanmeRel.HelpDesk.Resources.Texts.ServiceActionEndTime);
		}

		public TransactionalObjectValidationMessage ValidateTechnicianX(Employee technician, DateTime? handleTime)
		{
			// Technician and handle time must be both set or both empty. Example: a handle time
			// with no technician reports the technician as required, and a technician with no
			// handle time reports the handle time as required.
			if (handleTime.HasValue & technician == null)
				return new TransactionalObjectValidationMessageIsNull(technician, LanmeRel.HelpDesk.Resources.Texts.Technician);
			else if (!handleTime.HasValue & technician != null)
				return new TransactionalObjectValidationMessageIsNull(handleTime, LanmeRel.HelpDesk.Resources.Texts.HandleTime);
			else
				return new TransactionalObjectValidationMessageIsOk("");
		}

		public TransactionalObjectValidationMessage ValidateActionEndTimeX(DateTime? actionEndTime, DateTime? requestEndTime)
		{
			return new TransactionalObjectValidationMessageDateIsNotGreaterThenDate(actionEndTime, LanmeRel.HelpDesk.Resources.Texts.ServiceActionEndTime, 
				requestEndTime, LanmeRel.HelpDesk.Resources.Texts.RequestEndTime);
		}

		public TransactionalObjectValidationMessage ValidateAgreementX(Agreement agreement, DateTime? requestTime)
		{
			// When both exist, the request time is range-checked against the agreement's expiry
			// date. Otherwise the check passes.
			if (requestTime.HasValue & agreement != null)
				return new TransactionalObjectValidationMessageDateIsNotGreaterThenDate(requestTime, LanmeRel.HelpDesk.Resources.Texts.FoundationTime,
					agreement.ExpireDate, LanmeRel.HelpDesk.Resources.Texts.AgreementExpireDate);
			else
				return new TransactionalObjectValidationMessageIsOk("");
		}

		#endregion

		#region Autorizace

		/// <summary>
		/// Určí, zda-li může v ramci aktuální aplikace současně přihlášený uživatel aktuálně zpracovávaný požadavek prohlížet.
		/// </summary>
		public static new bool IsUserAuthorized(BusinessApplication application)
		{
			// Hides the base static check and requires the ViewModeDetails permission on the
			// Request type.
			return application.UserEmployee.HasPermission(typeof(TRequest), TOperations.ViewModeDetails);
		}

		#endregion

		#region "Text fields"

		/// <summary>
		/// Builds named values for template fields. Optional fields are added only when their
		/// source is present, while Request, CallingPerson and BackwardContact are always added.
		/// Deadline here is the raw level estimated time, not the Deadline property.
		/// </summary>
		public Dictionary<string, object> GetTextFields()
		{
			Dictionary<string, object> result = new Dictionary<string, object>();

			if (Customer != null)
			{
				result.Add("CustomerName", Customer.Name);
				result.Add("CustomerNumber", Customer.Ic);
				result.Add("CustomerAddress1", Customer.Address1);
				result.Add("CustomerAddress2", Customer.Address2);
				result.Add("CustomerTown", Customer.Town);
			}
			if (Project != null)
			{
				result.Add("ProjectId", Project.Id);
				result.Add("ProjectName", Project.Name);
			}

			result.Add("Request", Id);
			if (Installation != null)
			{
				result.Add("Installation", Installation.Name);
				result.Add("InstallationCode", Installation.Code);
			}
			if (Agreement != null)
			{
				result.Add("RequiredContact", Agreement.RequiredContact);
			}
			result.Add("CallingPerson", CallingPerson);
			if (RequestType != null)
			{
				result.Add("RequestType", RequestType.Name);
			}
			if (PutOffTime != null)
			{
				result.Add("PutOffTime", PutOffTime);
			}
			result.Add("BackwardContact", BackwardContact);
			if (RequestTime != null)
			{
				result.Add("RequestTime", RequestTime);
			}
			if (ServiceLevelLimit != null)
			{
				result.Add("Limit", ServiceLevelLimit);
			}
			if (BusinessRelation != null)
			{
				result.Add("BusinessRelation", BusinessRelation.Name);
			}
			if (Technician != null)
			{
				result.Add("Technician", Technician.Name);
			}
			if (HandleTime != null)
			{
				result.Add("HandleTime", HandleTime);
			}
			if (ActionEndTime != null)
			{
				result.Add("ActionEndTime", ActionEndTime);
			}
			if (LevelEstimatedTime != null)
			{
				result.Add("Deadline", LevelEstimatedTime);
			}
			if (Technology != null)
			{
				result.Add("Technology", Technology.Name);
			}
			if (Equipment != null)
			{
				result.Add("Equipment", Equipment.Name);
			}
			if (Failure != null)
			{
				result.Add("FailureType", Failure.Name);
			}

			// CRLF pairs become single LF characters first, so the regex below only touches
			// remaining CR characters.
			string description = CustomerDescription.Replace("\r\n", "\n");
			// Each CR, together with any LF characters directly after it, is replaced by one
			// space. LF line breaks stay in the text.
			description = System.Text.RegularExpressions.Regex.Replace(description, @"\r\n*", " ");

			// The description is split into numbered chunks of at most 255 characters, keyed
			// CustomerDescription1, CustomerDescription2 and so on. Example: 600 characters give
			// 600/255 = 2 with remainder 90, so three chunks of 255, 255 and 90. An empty
			// description adds no chunk keys.
			int maxChars = 255;
			int iterations = description.Length / maxChars;
			if (description.Length % maxChars > 0)
				iterations++;
			for(int i = 0; i < iterations; i++)
			{
				// The last, shorter chunk takes the rest of the string, so Substring never reads
				// past the end.
				if (description.Length < i * maxChars + maxChars)
					result.Add("CustomerDescription" + (i + 1).ToString(), description.Substring(i * maxChars));
				else
					result.Add("CustomerDescription" + (i + 1).ToString(), description.Substring(i * maxChars, maxChars));
			}

			return result;
		}

		#endregion

	}
	#endregion

	#region Requests
	[BusinessType("Requests", "4ff42c95-cb6c-4459-a3af-5706fb1ca439")]
	public class Requests : PersistentObjects<TRequest>
	{
		#region Constructors

		public Requests(BusinessApplication application)
			: base(application)
		{
			// Marks this collection as not a dictionary-style lookup.
			IsDictionary = false;
		}

		#endregion

		#region "Overrides"

		protected override TRequest GetNewPersistentObject(DataRow row)
		{
			// Each loaded row becomes a Request through the internal row constructor, which also
			// reads the project name.
			return new TRequest(Application, row);
		}
		protected override MapTable GetTable()
		{
			return THdRequest.Instance;
		}
		#endregion
	}
	#endregion

	#region RequestStateObject
	/// <summary>
	/// Pairs one status value with its display text. Both UniqueText and Name return that text.
	/// </summary>
	public class TRequestStateObject : BusinessObject
	{
		private TRequest.TRequestStatus requestState;
		private string text;

		#region "public properties"
		public override string UniqueText
		{
			get
			{
				return text;
			}
		}

		public string Name
		{
			get
			{
				return text;
			}
		}
		public TRequest.TRequestStatus RequestState
		{
			get
			{
				return requestState;
			}
		}

		#endregion

		internal TRequestStateObject(BusinessApplication application, TRequest.TRequestStatus requestState, string text)
			: base(application)
		{
			this.requestState = requestState;
			this.text = text;
		}
	}
	#endregion

	#region RequestStateObjects
	public class RequestStateObjects : BusinessObjects<TRequestStateObject>
	{
		#region Constructors

		internal RequestStateObjects(BusinessApplication application)
			: base(application)
		{
			// The lookup holds exactly one entry for each of the four status values, in enum
			// order.
			Add(new TRequestStateObject(Application, TRequest.TRequestStatus.Opened, LanmeRel.HelpDesk.Resources.Texts.StateOpened));
			Add(new TRequestStateObject(Application, TRequest.TRequestStatus.Forwarded, LanmeRel.HelpDesk.Resources.Texts.StateForwarded));
			Add(new TRequestStateObject(Application, TRequest.TRequestStatus.Solved, LanmeRel.HelpDesk.Resources.Texts.StateSolved));
			Add(new TRequestStateObject(Application, TRequest.TRequestStatus.Closed, LanmeRel.HelpDesk.Resources.Texts.StateClosed));
		}

		#endregion

		public TRequestStateObject GetByState(TRequest.TRequestStatus requestState)
		{
			// A linear search that returns null when no entry has the given status.
			foreach (TRequestStateObject requestStateObject in this)
				if (requestStateObject.RequestState == requestState)
					return requestStateObject;

			return null;
		}
	}
	#endregion

	/// <summary>
	/// Reprezentuje přesně jednu událost v historii požadavku, která zachycuje jeho časový vývoj (ovšem bez ohledu o jaký požadavek se konkrétně jedná).
	/// Jde např. o:
	/// * Předání požadavku operátorem k vyřešení technikovi
	/// * Zahájení, Příjezd, Odjezd, Ukončení práce technika
	/// * Zaslání informace o požadavku zákazníkovi
	/// * Ukončení požadavku operátorem
	/// </summary>
	public class THistoryEvent
	{
		private DateTime date;
		private int priority;
		private string text;
		/// <summary>
		/// Descriptions default to empty strings, so the shorter constructors leave them empty
		/// rather than null.
		/// </summary>
		private string description = "";
		private string internalDescription = "";

		public THistoryEvent(DateTime date, int priority, string text)
		{
			this.date = date;
			this.priority = priority;
			this.text = text;
		}
		public THistoryEvent(DateTime date, int priority, string text, string description)
			: this(date, priority, text)
		{
			this.description = description;
		}
		public THistoryEvent(DateTime date, int priority, string text, string description, string internalDescription)
			: this(date, priority, text, description)
		{
			this.internalDescription = internalDescription;
		}

		public DateTime Date
		{
			get
			{
				return date;
			}
		}
		internal string SortedItem
		{
			get
			{
				// Forms a sortable key of year, zero-padded month, day, hour and minute, followed
				// by the priority digit. Example: 9:05 on a given day with priority 2 ends in
				// "09052", which sorts before the same minute with priority 5.
				return date.Year.ToString() + date.Month.ToString().PadLeft(2, '0') + date.Day.ToString().PadLeft(2, '0') +
					date.Hour.ToString().PadLeft(2, '0') + date.Minute.ToString().PadLeft(2, '0') + priority.ToString();
			}
		}
		public string Text
		{
			get
			{
				return text;
			}
		}
		public string Description
		{
			get
			{
				return description;
			}
		}
		public string InternalDescription
		{
			get
			{
				return internalDescription;
			}
		}

		/// <summary>
		/// Combines the encoded description and internal description, each under its label, with
		/// CRLF turned into &lt;br/&gt;. When only the internal part exists, the result starts with
		/// a &lt;br/&gt;.
		/// </summary>
		public string AllDescriptionHtml
		{
			get
			{
				string result = "";

				string externalText = "";
				if (!string.IsNullOrEmpty(description))
				{
					externalText = LanmeRel.Core.Resources.CoreTexts.Description + "<br/>" + System.Net.WebUtility.HtmlEncode(description).Replace("\r\n", "<br/>");
					result = externalText;
				}

				string internalText = "";
				if (!string.IsNullOrEmpty(internalDescription))
				{
					internalText = LanmeRel.HelpDesk.Resources.Texts.InternalDescription + "<br/>" + System.Net.WebUtility.HtmlEncode(internalDescription).Replace("\r\n", "<br/>");
					result += "<br/>" + internalText;
				}

				return result;
			}
		}

		/// <summary>
		/// Builds a one-line text: the formatted date, the event text, then the labelled
		/// descriptions when present. The description label is joined directly after the text with
		/// no space between them.
		/// </summary>
		public string ItemString
		{
			get
			{
				string strDescription = "";
				if (!string.IsNullOrEmpty(description))
					strDescription = LanmeRel.Core.Resources.CoreTexts.Description + ": " + description;

				if (!string.IsNullOrEmpty(internalDescription))
					strDescription += " " + LanmeRel.HelpDesk.Resources.Texts.InternalDescription + ": " + internalDescription;

				return date.ToString(CoreConstants.DateTimeToString(DateTimeFormat.DayMonthYearHourMinuteFormat)) + " " + text + strDescription;
			}
		}
	}

	/// <summary>
	/// Reprezentuje kolekci událostí v historii požadavku (typicky požadavek má do chvíle svého uzavření celou sadu událostí).  
	/// </summary>
	public class THistory : List<THistoryEvent>
	{
		#region Sort by rownumber

		/// <summary>
		/// Used by Request.History to order events by their SortedItem key.
		/// </summary>
		internal class THistoryEventComparer : IComparer<THistoryEvent>
		{
			#region IComparer Members

			public THistoryEventComparer()
			{
			}
			public int Compare(THistoryEvent x, THistoryEvent y)
			{
				// String comparison of the fixed-width keys gives chronological order by minute,
				// then by priority.
				return string.Compare(x.SortedItem, y.SortedItem);
			}

			#endregion
		}
		#endregion

	}
}
