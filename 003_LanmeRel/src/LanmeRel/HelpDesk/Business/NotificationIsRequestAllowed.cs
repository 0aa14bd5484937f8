/*
 * Emails the request's contact when a request is created, filling "#id_request" with its id. An
 * agreement on the request decides alone: its SendNotification flag and Email are used and the
 * customer is ignored. Only a request without an agreement falls back to the customer's flag and
 * email; any other path returns false.
 */
using NotificationEvents = LanmeRel.Core.Business.TableSettingsCollection;
using RequestEscalation = LanmeRel.HelpDesk.Business.Escalation;
using System;
using System.Collections.Generic;
using LanmeRel.Core.Business;

namespace LanmeRel.HelpDesk.Business
{
	using Application = LanmeRel.HelpDesk.Business.HelpDeskApplication;
	public class NotificationCustomerOpenRequest : NotificationMessage
	{
		private const string IdRequest = "#id_request";

		internal NotificationCustomerOpenRequest( Application application, NotificationEvents items )
			: base( application, items) {}

		protected override Guid IsAllowedUid { get { return new Guid( "d07cdfd9-892a-4b2b-b384-171acb418d25" ); } }
		protected override Guid SubjectUid { get { return new Guid( "ba3f11b3-6ff5-4592-9e26-bac76efd3a68" ); } }
		protected override Guid BodyUid { get { return new Guid( "649d89bf-ac35-4822-b7cd-fa203cbf8ed3" ); } }

		public bool RequestIsCreated( Request request )
		{
			Dictionary<string, string> replacements = new Dictionary<string, string>();
			replacements.Add( IdRequest, request.Id.ToString() );

			// Example: agreement with SendNotification false and customer with it true returns
			// false, since the customer branch is an else.
			if ( request.Agreement != null )
			{
				if ( request.Agreement.SendNotification )
					return SendMail( request.Agreement.Email, System.Net.Mail.MailPriority.Normal, replacements );
			}
			else if ( request.Customer != null && request.Customer.SendNotification )
				return SendMail( request.Customer.Email, System.Net.Mail.MailPriority.Normal, replacements );

			return false;
		}
	}
}
