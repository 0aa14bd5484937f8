/*
 * Lists every request, open or closed. GetRightControl builds a RequestGrid over a new, unfilled
 * Requests collection and passes the GridPanel a RequestFilter set to ClosedStateFilter.All. Rows
 * are not created here, unlike the code-list elements in this folder. Refresh does not touch the
 * grid; it only reloads seven lookup collections held by the application.
 */
using System;
using System.Drawing;

using LanmeRel.HelpDesk.Resources;

using LanmeRel.HelpDesk.Business;
using LanmeRel.Core;
using LanmeRel.Core.Business;
using LanmeRel.Core.UI;
using LanmeRel.Core.UI.Navigation;
using RequestFilter = LanmeRel.HelpDesk.Application.RequestFilter;
using ClosedStateFilter = LanmeRel.HelpDesk.Reports.ClosedStateFilter;

namespace LanmeRel.HelpDesk.Forms.Lists
{
	public class AllRequestsElement : DataNavigationElement
	{
		internal AllRequestsElement(DataNavigationElement parent, BusinessApplication application)
			: base(parent, new Guid("3559f290-cae1-4bd5-8a32-a2a3aee27387"), application)
		{
		}
		#region Build
		public override String Title{ get { return Texts.All;} }

		public override Icon Icon{ get{ return Icons.Request; }}

		protected override ApplicationUserControl GetRightControl()
		{
            // A new Requests instance is created on each call, so this grid shares no request data
            // with other elements.
            RequestGrid requestGrid =
                new RequestGrid(false,
                  new Requests(Application),
                  new Guid("d55e19e1-b6b2-46bc-a59e-557471339fd8"));
            // This overload takes a filter as well as the grid; no CreateRows call follows here.
            GridPanel<Request> requestControl =
              new GridPanel<Request>(Application,
                requestGrid,
                new RequestFilter(((HelpDeskApplication)Application), ClosedStateFilter.All, true),
                this.FullTitle);
            return requestControl;
		}
		#endregion
		#region Refreshing
		/// <summary>
		/// Reloads technologies, localities, employees, customers, request types, agreements and
		/// business relations, in that order, without rebuilding any grid rows.
		/// </summary>
		public override void Refresh()
		{
			((HelpDeskApplication)Application).RefreshTechnologies();
			((HelpDeskApplication)Application).RefreshLocalities();
			((HelpDeskApplication)Application).RefreshEmployees();
			((HelpDeskApplication)Application).RefreshCustomers();
			((HelpDeskApplication)Application).RefreshRequestTypes();
			((HelpDeskApplication)Application).RefreshAgreements();
            ((HelpDeskApplication)Application).RefreshBusinessRelations();
		}
		#endregion
	}
}
