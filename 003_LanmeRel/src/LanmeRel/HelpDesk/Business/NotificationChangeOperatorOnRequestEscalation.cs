/*
 * Emails the technician assigned to an escalation, filling the "#id_task" and "#operator"
 * placeholders with the escalation id and the current user's employee name. The three GUID
 * overrides supply fixed keys that NotificationMessage uses for the allowed flag, subject and
 * body, and the request's full description travels with the mail.
 */
using NotificationEvents = LanmeRel.Core.Business.TableSettingsCollection;
using RequestEscalation = LanmeRel.HelpDesk.Business.Escalation;
using System;
using System.Collections.Generic;
using LanmeRel.Core.Business;
using LanmeRel.HelpDesk.Resources;

namespace LanmeRel.HelpDesk.Business
{
	using Application = LanmeRel.HelpDesk.Business.HelpDeskApplication;
	public class NotificationTechnicianNewTask : NotificationMessage
	{
		private const string IdTask = "#id_task";
		private const string Operator = "#operator";

		internal NotificationTechnicianNewTask( Application application, NotificationEvents items )
			: base( application, items ) { }

		protected override Guid IsAllowedUid { get { return new Guid( "3f698f49-c696-43c4-963e-33fd3a5bfa82" ); } }
		protected override Guid SubjectUid { get { return new Guid( "0dcc4704-9c32-4b02-8c0b-9bd2fff10147" ); } }
		protected override Guid BodyUid { get { return new Guid( "75d25ccf-c252-4704-bde9-1760d5a4cc03" ); } }

		/// <summary>
		/// Preconditions: requestEscalation, its Technician and its Request must be non-null, as
		/// each is dereferenced without a check. The result is whatever SendMail returns, and the
		/// technician's email is passed on unchecked.
		/// </summary>
		public bool RequestEscalationChanged( RequestEscalation requestEscalation )
		{
			Dictionary<string, string> replacements = new Dictionary<string, string>();
			replacements.Add( IdTask, requestEscalation.Id.ToString() );
			replacements.Add( Operator, Application.UserEmployeeName );
			
			return SendMail( requestEscalation.Technician.Email, System.Net.Mail.MailPriority.Normal, requestEscalation.Request.RequestFullDescription, replacements );
		}
	}
}
