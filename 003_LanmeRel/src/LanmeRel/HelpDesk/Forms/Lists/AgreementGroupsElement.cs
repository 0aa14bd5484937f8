/*
 * Shows agreement groups in a grid bound to the application's shared AgreementGroups collection,
 * not to a copy of its own. GetRightControl builds an AgreementGroupsTab inside a GridPanel and
 * creates its rows. Refresh asks the application to reload agreement groups and then rebuilds the
 * rows from the collection.
 */
using System;
using System.Drawing;

using LanmeRel.HelpDesk.Resources;

using LanmeRel.HelpDesk.Business;
using LanmeRel.HelpDesk.Forms.CodeLists;
using LanmeRel.Core;
using LanmeRel.Core.Business;
using LanmeRel.Core.UI;
using LanmeRel.Core.UI.Navigation;

namespace LanmeRel.HelpDesk.Forms.Lists
{
	public class AgreementGroupsElement : DataNavigationElement
	{
        /// <summary>
        /// Set only in GetRightControl; Refresh dereferences it, so the control must be built
        /// before Refresh is called.
        /// </summary>
        private AgreementGroupsTab agreementGroupGrid;
        internal AgreementGroupsElement(DataNavigationElement parent, BusinessApplication application)
            : base(parent, new Guid("59079f21-4b41-453d-afb2-456557f73acb"), application)
        {
		}
		#region Build
		public override String Title{ get{ return Texts.AgreementGroups;} }

		public override Icon Icon{ get{ return Icons.AgreementGroup;}}

        protected override ApplicationUserControl GetRightControl()
		{
            agreementGroupGrid = new AgreementGroupsTab(false, ((HelpDeskApplication)Application).AgreementGroups, new Guid("8aca780b-a878-44ab-9926-940b2908cc9a"));
            GridPanel<AgreementGroup> agreementGroupControl =
              new GridPanel<AgreementGroup>(Application,
                agreementGroupGrid,
                this.FullTitle);
            // Rows are built after the panel wraps the grid, so the panel is created around an
            // empty grid.
            agreementGroupGrid.CreateRows();
            return agreementGroupControl;
		}
		#endregion
        #region Refreshing
        /// <summary>
        /// The grid is not recreated; CreateRows re-reads the application's collection after the
        /// reload.
        /// </summary>
        public override void Refresh()
        {
            ((HelpDeskApplication)Application).RefreshAgreementGroups();
            agreementGroupGrid.CreateRows();
        }
        #endregion
    }
}
