/*
 * Emails a project manager at high priority with the request id, deadline and technician name. The
 * manager comes from the request's project and, failing that, from its agreement. It returns false
 * without sending when there is no technician, no manager from either source, or the manager's
 * email is null or empty.
 */
using NotificationEvents = LanmeRel.Core.Business.TableSettingsCollection;
using RequestEscalation = LanmeRel.HelpDesk.Business.Escalation;
using System;
using System.Collections.Generic;
using LanmeRel.Core.Business;

namespace LanmeRel.HelpDesk.Business
{
	using Application = LanmeRel.HelpDesk.Business.HelpDeskApplication;
	public class NotificationProjectManagerExecutoryRequest : NotificationMessage
	{
		private const string IdRequest = "#id_request";
		private const string Deadline = "#deadline";
		private const string TechnicianName = "#technician";

		internal NotificationProjectManagerExecutoryRequest(Application application, NotificationEvents items)
			: base(application, items) { }

		protected override Guid IsAllowedUid { get { return new Guid("427c6720-06ee-4668-a832-4aba6a624068"); } }
		protected override Guid SubjectUid { get { return new Guid("284e2dfc-6ec3-48c1-b025-d1d994597f3b"); } }
		protected override Guid BodyUid { get { return new Guid("3af2d665-c130-46de-8981-7041be3a37ea"); } }


		public bool RequestIsCreated(Request request)
		{
			Employee technician = request.Technician;
			Employee projectManager = null;

			// Project manager takes precedence; the agreement is consulted only when this leaves
			// projectManager null, whether because there is no project or the project has no
			// manager.
			if (request.Project != null)
				projectManager = request.Project.ProjectManager;
            //Comprobamos si es de mantenimiento con un convenio aplicado
			if (projectManager == null && request.Agreement != null)
				projectManager = request.Agreement.ProjectManager;

			// A technician is required even though the mail goes to the manager, because the
			// technician's name fills "#technician".
			if (technician != null && projectManager != null)
			{
				Dictionary<string, string> replacements = new Dictionary<string, string>();
				replacements.Add(IdRequest, request.Id.ToString());
				replacements.Add(Deadline, request.Deadline.ToString());
				replacements.Add(TechnicianName, technician.Name);

				if (!string.IsNullOrEmpty(projectManager.Email))
					return SendMail(projectManager.Email, System.Net.Mail.MailPriority.High, replacements);
			}

			return false;
		}
	}
}
