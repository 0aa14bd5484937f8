/*
 * Incoming message record, created once with its type, time, sender, subject, body and optional
 * agreement and customer, then read-only apart from a processed flag. Every field has a private
 * setter, so after construction only Process changes the object, by marking it processed and
 * saving it. Attachments are a lazily built child collection that is saved and deleted together
 * with the message through the base class hooks.
 */
using LanmeRel.Core.Business;
using LanmeRel.Core.Data;
using VersionInfo = LanmeRel.Core.Business.BusinessType;
using DDeliveredMessages = LanmeRel.HelpDesk.Data.THdDeliveredMessage;
namespace LanmeRel.HelpDesk.Business {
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
		/// <summary>
		/// Shorter form for messages not tied to an agreement or customer; both references are
		/// passed as null.
		/// </summary>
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

			// Both constructors set IsSystem, and a new message always starts unprocessed.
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
				return this.GetReference<RequestType>("id_message_type", 
					((HelpDeskApplication)Application).RequestTypes);
			}
			private set {
				SetReference("id_message_type", value);
			}
		}

		public DateTime DeliveredTime {
			get {
				return GetDateTime("delivered_time");
			}
			private set {
				SetValue("delivered_time", value);
			}
		}

		public string Sender {
			get {
				return GetString("sender");
			}
			private set {
				SetValue("sender", value);
			}
		}

		public string Subject {
			get {
				return GetString("subject");
			}
			private set {
				SetValue("subject", value);
			}
		}

		public bool Processed {
			get {
				return GetBool("processed");
			}
			private set {
				SetValue("processed", value);
			}
		}

		public Customer Customer {
			get {
				return this.GetReference<Customer>("id_customer", ((HelpDeskApplication)Application).Customers);
			}
			private set {
				SetReference("id_customer", value);
			}
		}

		public Agreement Agreement {
			get {
				return this.GetReference<Agreement>("pin", ((HelpDeskApplication)Application).Agreements);
			}
			private set {
				SetReference("pin", value);
			}
		}

		public string Body {
			get {
				return GetString("body");
			}
			private set {
				SetValue("body", value);
			}
		}

		public Attachments Attachments {
			get {
				// Built on first use; a message that has no id yet gets an empty collection
				// instead of a database query.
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

		/// <summary>
		/// Saves at once, so the flag is persisted without a separate Save call.
		/// </summary>
		public void Process() {
			Processed = true;
			Save();
		}

		/// <summary>
		/// Going through the property creates and loads the collection if it was never read, so the
		/// attachments are handled even when untouched before.
		/// </summary>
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

		/// <summary>
		/// Checks the current employee's permission to view message details; being static, it can
		/// be asked before any message is loaded.
		/// </summary>
		public static bool DeliveredMessagesAvailable(BusinessApplication application) {
			return application.UserEmployee.HasPermission
				                              (typeof(DeliveredMessage), TOperations.ViewModeDetails);
		}

	}
}
