/*
 * Emails the chief of a request's technician at high priority with the request id, deadline and
 * technician name. It returns false without sending when the request has no technician, the
 * technician has no chief, or the chief's email is null or empty; otherwise it returns SendMail's
 * result.
 */
using NotificationEvents = LanmeRel.Core.Business.TableSettingsCollection;
using RequestEscalation = LanmeRel.HelpDesk.Business.Escalation;
using System;
using System.Collections.Generic;
using LanmeRel.Core.Business;

namespace LanmeRel.HelpDesk.Business
{
	using Application = LanmeRel.HelpDesk.Business.HelpDeskApplication;
	public class NotificationChiefExecutoryRequest : NotificationMessage
	{
		private const string IdRequest = "#id_request";
		private const string Deadline = "#deadline";
		private const string TechnicianName = "#technician";

		internal NotificationChiefExecutoryRequest(Application application, NotificationEvents items)
			: base(application, items) { }

		protected override Guid IsAllowedUid { get { return new Guid("9d14be25-adea-41f7-8da1-d6fa46b2081b"); } }
		protected override Guid SubjectUid { get { return new Guid("4babadb6-d0c4-4719-bbde-6ea1bf56b8b1"); } }
		protected override Guid BodyUid { get { return new Guid("8d50c318-2e7d-4fce-af51-ae08f97c6a3e"); } }


		public bool RequestIsCreated(Request request)
		{
			Employee technician = request.Technician;
			Employee chief = null;

			// The guard keeps Chief from being read through a null technician; chief stays null in
			// that case and the block below is skipped.
			if (request.Technician != null)
				chief = request.Technician.Chief;

			if (technician != null && chief != null)
			{
				Dictionary<string, string> replacements = new Dictionary<string, string>();
				replacements.Add(IdRequest, request.Id.ToString());
				replacements.Add(Deadline, request.Deadline.ToString());
				replacements.Add(TechnicianName, technician.Name);

				// Example: technician and chief present but chief email empty, so the replacements
				// are built and discarded and the method falls through to false.
				if (!string.IsNullOrEmpty(chief.Email))
					return SendMail(chief.Email, System.Net.Mail.MailPriority.High, replacements);
			}

			return false;
		}
	}
}
