/*
 * Emails the request's contact when a request is closed, filling "#id_request" with its id.
 * Recipient choice matches NotificationCustomerOpenRequest: an agreement, if present, decides
 * alone through its SendNotification flag and Email; only without one is the customer's flag and
 * email used; otherwise the result is false.
 */
using NotificationEvents = LanmeRel.Core.Business.TableSettingsCollection;
using RequestEscalation = LanmeRel.HelpDesk.Business.Escalation;
using System;
using System.Collections.Generic;
using LanmeRel.Core.Business;

namespace LanmeRel.HelpDesk.Business
{
	using Application = LanmeRel.HelpDesk.Business.HelpDeskApplication;
	public class NotificationCustomerCloseRequest : NotificationMessage
	{
		private const string IdRequest = "#id_request";

		internal NotificationCustomerCloseRequest(Application application, NotificationEvents items)
			: base(application, items) { }

		protected override Guid IsAllowedUid { get { return new Guid("40d9765c-092f-4fa3-8153-287eb1972b24"); } }
		protected override Guid SubjectUid { get { return new Guid("cf3cbd2b-59db-438f-9f14-5792ac35cd68"); } }
		protected override Guid BodyUid { get { return new Guid("66b14f0c-898e-46cf-a93d-383f14bab0ac"); } }

		public bool RequestClosedChanged(Request request)
		{
			Dictionary<string, string> replacements = new Dictionary<string, string>();
			replacements.Add(IdRequest, request.Id.ToString());

			// When an agreement exists but has notifications off, the customer is not tried and
			// the method returns false.
			if (request.Agreement != null)
			{
				if (request.Agreement.SendNotification)
					return SendMail(request.Agreement.Email, System.Net.Mail.MailPriority.Normal, replacements);
			}
			else if (request.Customer != null && request.Customer.SendNotification)
				return SendMail(request.Customer.Email, System.Net.Mail.MailPriority.Normal, replacements);

			return false;
		}
	}
}
