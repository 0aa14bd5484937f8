/*
 * Defines the navigation node for installations. When the base type asks GetRightControl for a
 * panel, the node wraps an installation grid over a newly created Installations collection,
 * together with an InstallationFilter built from the help desk application. Refresh asks the
 * application to reload the technology, locality, customer and agreement lists, and it does not
 * touch the grid or its rows.
 */
using System;
using System.Drawing;

using LanmeRel.HelpDesk.Resources;

using LanmeRel.Core;
using LanmeRel.Core.Business;
using LanmeRel.Core.UI;
using LanmeRel.Core.UI.Navigation;
using LanmeRel.HelpDesk.Business;

namespace LanmeRel.HelpDesk.Forms.Lists
{
	/// <summary>
	/// Installation node; the grid gets a new data source and a filter panel.
	/// </summary>
	public class InstallationsElement : DataNavigationElement
	{
        /// <summary>
        /// Every instance passes the same hard-coded Guid to the base type, so this node's
        /// identifier is the same on every run.
        /// </summary>
        internal InstallationsElement(DataNavigationElement parent, BusinessApplication application)
            : base(parent, new Guid("fa94fb98-9230-4142-8462-36e92669daf9"), application)
		{
		}
		#region Build
		public override String Title{ get{ return Texts.Installations; } }

		public override Icon Icon{ get { return Icons.Installation; } }

		protected override ApplicationUserControl GetRightControl()
		{
            // A new Installations collection is created on each call, so each panel gets its own
            // data source instead of a shared one. No CreateRows call is made here, unlike the
            // nodes that keep their grid in a field.
            InstallationGrid installationGrid =
              new InstallationGrid(false,
                new Installations(Application),
                new Guid("2a688ac9-5dc2-4485-82bf-c11023626d25"));
            GridPanel<Installation> installationControl =
              new GridPanel<Installation>(Application,
                installationGrid,
                new InstallationFilter(((HelpDeskApplication)Application)),
                this.FullTitle);
            return installationControl;
		}
		#endregion
		#region Refreshing
		/// <summary>
		/// Reloads the lists the installation grid uses; the grid is not rebuilt here.
		/// </summary>
		public override void Refresh()
		{
			((HelpDeskApplication)Application).RefreshTechnologies();
            ((HelpDeskApplication)Application).RefreshLocalities();
			((HelpDeskApplication)Application).RefreshCustomers();
            ((HelpDeskApplication)Application).RefreshAgreements();
        }
		#endregion
	}
}
