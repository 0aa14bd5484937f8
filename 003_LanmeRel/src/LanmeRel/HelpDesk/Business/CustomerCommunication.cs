/*
 * Records one contact with a customer on a request: its time, type, person and description,
 * optionally linked to a delivered e-mail, a sent e-mail or a phone call. Each public constructor
 * fills these fields from its source, and the message and call links are stored as ids and
 * resolved on read through the application's caches or a call query. The owning request's id is
 * written only in Save, and Validate checks the person, description and type.
 */
using LanmeRel.Core.Business;
using LanmeRel.Core.Data;
using VersionInfo = LanmeRel.Core.Business.BusinessType;
using DCommunications = LanmeRel.HelpDesk.Data.RequestCommunicationTable;
using ContactType = LanmeRel.HelpDesk.Services.ContactType;
namespace LanmeRel.HelpDesk.Business {
	using System;
	using LanmeRel.Core.Data;
	using LanmeRel.HelpDesk.Resources;
	using LanmeRel.Core.Resources;

	[VersionInfo("CustomerCommunication", 
		"e915a8ce-cab3-4b01-be3c-2201a02202ef")]
	public class CustomerCommunication : PersistentObject {

		public const int MaxLengthDescription = 10000;
		public const int MaxLengthPerson = 256;

		private Request request;
		private Call call;
		/// <summary>
		/// A manual entry defaults to now and the e-mail type, with person and description left for
		/// the caller.
		/// </summary>
		public CustomerCommunication(Request request) : base(request.Application) {

			this.request = request;
			CommunicationTime = DateTime.Now;
			CommunicationType = ((HelpDeskApplication)Application).RequestTypes.GetByRequestType(ContactType.Email);
		}

		public CustomerCommunication(Request request, DeliveredMessage deliveredMessage) :
		  base(request.Application) {
			this.request = request;
			CommunicationTime = deliveredMessage.DeliveredTime;
			CommunicationType = deliveredMessage.MessageType;
			Person = deliveredMessage.Sender;
			DeliveredMessage = deliveredMessage;
			Description = "";
		}

		public CustomerCommunication(Request request, SentMessage sentMessage)
			: base(request.Application) {
			this.request = request;
			CommunicationTime = sentMessage.SentTime;
			CommunicationType = ((HelpDeskApplication)Application).RequestTypes.GetByRequestType(ContactType.Email);
			Person = sentMessage.Recipient;
			SentMessage = sentMessage;
			Description = "";
		}

		/// <summary>
		/// The call object itself is not kept in the call field; the Call property later finds it
		/// again by the unique id stored here. The person falls back to the phone number when the
		/// call has no contact name.
		/// </summary>
		public CustomerCommunication(Request request, Call call)
			: base(request.Application) {
			this.request = request;
			CommunicationTime = DateTime.Now;
			CommunicationType = ((HelpDeskApplication)Application).RequestTypes.GetByRequestType(ContactType.Phone);
			CallUniqueId = call.UniqueId;
			if (string.IsNullOrEmpty(call.ContactName)) {
				Person = call.Phone;
			} else {
				Person = call.ContactName;
			}
			Description = "";
		}

		internal CustomerCommunication(DaoRow row, Request request) : base(request.Application, row) {
			this.request = request;
		}

		#region implementation interface
		public override string UniqueText {
			get {
				return "";
			}
		}
		#endregion

		public Request Request {
			get {
				return request;
			}
		}

		public DateTime CommunicationTime {
			get {
				return GetDateTime("communication_time");
			}
			set {
				SetValue("communication_time", value);
			}
		}

		public RequestType CommunicationType {
			get {
				return this.GetReference<RequestType>("id_communication_type", 
					((HelpDeskApplication)Application).RequestTypes);
			}
			set {
				SetReference("id_communication_type", value);
			}
		}

		public string Person {
			get {
				return GetString("person");
			}
			set {
				SetValue("person", value);
			}
		}

		/// <summary>
		/// A linked message body overrides the stored text, so setting Description has no visible
		/// effect while the delivered or sent message has a non-empty body; the message
		/// constructors store an empty string.
		/// </summary>
		public string Description {
			get {
				if (DeliveredMessage != null &&
				    !string.IsNullOrEmpty(DeliveredMessage.Body)) {
					return DeliveredMessage.Body;
				}
				if (SentMessage != null &&
				    !string.IsNullOrEmpty(SentMessage.Body)) {
					return SentMessage.Body;
				}
				return GetString("description");
			}
			set {
				SetValue("description", value);
			}
		}

		/// <summary>
		/// Encoding runs before the replace so the inserted br tags are not escaped; only CRLF
		/// pairs become line breaks.
		/// </summary>
		public string DescriptionHtml {
			get {
				return System.Net.WebUtility.HtmlEncode(Description)
					.Replace("\r\n", "<br/>");
			}
		}

		public DeliveredMessage DeliveredMessage {
			get {
				return this.GetReference<DeliveredMessage>("id_delivered_message", 
					((HelpDeskApplication)Application).DeliveredMessages);
			}
			private set {
				SetReference("id_delivered_message", value);
			}
		}

		public SentMessage SentMessage {
			get {
				return this.GetReference<SentMessage>("id_sent_message",
					((HelpDeskApplication)Application).SentMessages);
			}
			private set {
				SetReference("id_sent_message", value);
			}
		}

		public string CallUniqueId {
			get {
				return GetString("id_call");
			}
			private set {
				SetValue("id_call", value);
			}
		}

		public Call Call {
			get {
				// The result is cached only when exactly one call matches; otherwise null is
				// returned and the query runs again on the next read.
				if (call == null) {
					Calls calls = new Calls(Application);
					CallFilter filter = new CallFilter();
					filter.UniqueId = CallUniqueId;
					calls.Fill(filter);
					if (calls.Count == 1) call = calls[0];
				}
				return call;
			}
		}

		public override void Save() {
			// The request id is read at save time, so a request saved after this object was built
			// still gets linked.
			SetValue("id_request", request.Id);
			base.Save();
		}

		#region implementation abstract
		protected override MapTable GetTable() { return DCommunications.Instance; }
		#endregion

		#region implementation interface
		/// <summary>
		/// The communication time rule is not included in this collection.
		/// </summary>
		public override IValidation Validate() {
			ValidationCollection reason = new ValidationCollection();
			reason.Add(ValidatePerson(Person));
			reason.Add(ValidateDescription(Description));
			reason.Add(ValidateCommunicationType(CommunicationType));

			return reason;
		}

		public IValidation ValidatePerson(string person) {
			return new StringLengthValidation(person, Texts.Person, MaxLengthPerson);
		}

		public IValidation ValidateDescription(string description) {
			return new StringLengthValidation(description, CoreTexts.Description,
			               MaxLengthDescription, true);
		}

		public IValidation ValidateCommunicationType(RequestType communicationType) {
			return new RequiredValidation(communicationType, CoreTexts.Type);
		}

		public IValidation ValidateCommunicationTime(DateTime? communicationTime) {
			return new DateRequiredValidation(communicationTime, CoreTexts.Date);
		}
		#endregion

	}
}
