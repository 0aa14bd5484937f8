using N0.N3.N5;
using N0.N3.N6;
using VersionInfo = N0.N3.N5.BusinessType;
using DDeliveredMessages = LanmeRel.HelpDesk.Data.THdDeliveredMessage;
namespace N0.N1.N12 {
	using System;
	using System.Resources;
	
	using LanmeRel.Core.Data;
	using LanmeRel.HelpDesk.Resources;
	using LanmeRel.Core.Resources;

	[VersionInfo("DeliveredMessage", 
		"e708fdd9-539c-458e-9ae2-7ef514ccf4a0")]
	public class DeliveredMessage : PersistentObject {

		private Attachments attachments;

		public const int MaxLengthSender = 32;
		public const int MaxLengthSubject = 256;
		public DeliveredMessage(BusinessApplication application,
			RequestType messageType, DateTime deliveredTime, string sender, 
			string subject, string body)
			:this 
				(application, messageType, deliveredTime, sender, subject, body,
				 null, null) 
		{
		}

		public DeliveredMessage(BusinessApplication application,
			RequestType messageType, DateTime deliveredTime, string sender, 
			string subject, string body, Agreement agreement, Customer customer)
			: base(application) {

			IsSystem = true;
			Processed = false;

			MessageType = messageType;
			DeliveredTime = deliveredTime;
			Sender = sender;
			Subject = subject;
			Body = body;
			Customer = customer;
			Agreement = agreement;
		}

		internal DeliveredMessage(BusinessApplication application, DaoRow row)
			: base(application, row) {
			IsSystem = true;
		}

		#region implementation interface
		public override string UniqueText {
			get {
				return "";
			}
		}
		#endregion

		#region properties

		public RequestType MessageType {
			get {
				return this.M55<RequestType>("id_message_type", 
					((HelpDeskApplication)Application).RequestTypes);
			}
			private set {
				M57("id_message_type", value);
			}
		}

		public DateTime DeliveredTime {
			get {
				return M50("delivered_time");
			}
			private set {
				M56("delivered_time", value);
			}
		}

		public string Sender {
			get {
				return M48("sender");
			}
			private set {
				M56("sender", value);
			}
		}

		public string Subject {
			get {
				return M48("subject");
			}
			private set {
				M56("subject", value);
			}
		}

		public bool Processed {
			get {
				return M53("processed");
			}
			private set {
				M56("processed", value);
			}
		}

		public Customer Customer {
			get {
				return this.M55<Customer>("id_customer", ((HelpDeskApplication)Application).Customers);
			}
			private set {
				M57("id_customer", value);
			}
		}

		public Agreement Agreement {
			get {
				return this.M55<Agreement>("pin", ((HelpDeskApplication)Application).Agreements);
			}
			private set {
				M57("pin", value);
			}
		}

		public string Body {
			get {
				return M48("body");
			}
			private set {
				M56("body", value);
			}
		}

		public Attachments Attachments {
			get {
				if (attachments == null) {
					attachments = new Attachments(this);
					if (Id.HasValue) {
						attachments.Fill();
					}
				}
				return attachments;
			}
		}
		#endregion

		#region methods

		public void M406() {
			Processed = true;
			Save();
		}

		protected override void SaveOthers() {
			Attachments.Save();
		}

		protected override void DeleteOthers() {
			Attachments.Delete();
		}

		#endregion

		#region implementation abstract
		protected override MapTable GetTable() { return DDeliveredMessages.Instance; }
		#endregion

		#region implementation interface
		public override IValidation Validate() {
			return new ValidationMessage("");
		}
		#endregion

		public static bool M407(BusinessApplication application) {
			return application.UserEmployee.M77
				                              (typeof(DeliveredMessage), TOperations.ViewModeDetails);
		}

	}
}
