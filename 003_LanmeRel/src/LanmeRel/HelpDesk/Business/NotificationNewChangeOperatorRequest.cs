/*
 * Emails the request's technician at high priority on creation, filling the request id and
 * deadline placeholders.
 */
using NotificationEvents = LanmeRel.Core.Business.TableSettingsCollection;
using RequestEscalation = LanmeRel.HelpDesk.Business.Escalation;
using System;
using System.Collections.Generic;
using LanmeRel.Core.Business;

namespace LanmeRel.HelpDesk.Business
{
	using Application = LanmeRel.HelpDesk.Business.HelpDeskApplication;
	public class NotificationTechnicianExecutoryRequest : NotificationMessage
	{
		private const string IdRequest = "#id_request";
		private const string Deadline = "#deadline";

		internal NotificationTechnicianExecutoryRequest(Application application, NotificationEvents items)
			: base(application, items) { }

		protected override Guid IsAllowedUid { get { return new Guid("3634b83a-6d7b-4b3f-9bfc-d0d178fe52e5"); } }
		protected override Guid SubjectUid { get { return new Guid("46ea6e8c-bfc7-4abf-801a-b17aaa4d52fe"); } }
		protected override Guid BodyUid { get { return new Guid("91f22726-bb71-4c1d-b484-97a5dd14cc99"); } }


		public bool RequestIsCreated(Request request)
		{
			Dictionary<string, string> replacements = new Dictionary<string, string>();
			replacements.Add(IdRequest, request.Id.ToString());
			replacements.Add(Deadline, request.Deadline.ToString());

			// The && chain short-circuits: SendMail runs only when a technician exists with a
			// non-empty email, so a missing technician or address returns false without sending,
			// and otherwise the result is SendMail's.
			return request.Technician != null && !string.IsNullOrEmpty(request.Technician.Email)
				&& SendMail(request.Technician.Email, System.Net.Mail.MailPriority.High, replacements);
		}
	}
}
