/*
 * Shows business relations in a grid bound to the application's shared BusinessRelations
 * collection. GetRightControl wraps a BusinessRelationsTab in a GridPanel titled with FullTitle
 * and creates the rows. Refresh asks the application to reload business relations and then
 * rebuilds the rows from that collection.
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
	public class BusinessRelationsElement : DataNavigationElement
	{
        /// <summary>
        /// Assigned only in GetRightControl; Refresh uses it, so it depends on the control having
        /// been built first.
        /// </summary>
        private BusinessRelationsTab businessRelationGrid;
        internal BusinessRelationsElement(DataNavigationElement parent, BusinessApplication application)
            : base(parent, new Guid("a4fde668-9f1a-4bc1-8edc-6ad389d20867"), application)
        {
		}
		#region Build
		public override String Title{ get{ return Texts.BusinessRelations;}}

		public override Icon Icon{ get{ return Icons.BusinessRelation;}}

		protected override ApplicationUserControl GetRightControl()
		{
            businessRelationGrid = new BusinessRelationsTab(false, ((HelpDeskApplication)Application).BusinessRelations, new Guid("59ac3fda-73d4-45c3-9261-a766babf4f80"));
            GridPanel<BusinessRelation> businessRelationControl =
              new GridPanel<BusinessRelation>(Application,
                businessRelationGrid,
                this.FullTitle);
            businessRelationGrid.CreateRows();
            return businessRelationControl;   
		}
		#endregion
        #region Refreshing
        public override void Refresh()
        {
            ((HelpDeskApplication)Application).RefreshBusinessRelations();
            // Rebuilding reads the reloaded collection again; the grid object itself is kept.
            businessRelationGrid.CreateRows();
        }
        #endregion
    }
}
