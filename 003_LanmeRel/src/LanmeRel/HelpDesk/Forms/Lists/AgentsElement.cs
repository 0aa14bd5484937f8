/*
 * Shows the call-centre agents in a grid. GetRightControl loads a fresh Agents collection, wraps
 * it in an ExtensionGrid inside a GridPanel titled with FullTitle, and builds the rows. Refresh
 * reloads the application's user employees, then refills that same collection and rebuilds the
 * rows. Refresh uses the fields that GetRightControl sets, so it has to run after the control is
 * built.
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
	public class AgentsElement : DataNavigationElement
	{
        /// <summary>
        /// Owned by this element rather than taken from the application; created and first filled
        /// in GetRightControl.
        /// </summary>
        private Agents agents;
        private ExtensionGrid agentGrid;
		internal AgentsElement(DataNavigationElement parent, BusinessApplication application)
            : base(parent, new Guid("21ec6dc0-e7dc-424c-9da6-c74249a4afa6"), application)
	    {
        }
		#region Build
        public override String Title { get { return Texts.Agents; } }

		public override Icon Icon{ get{ return Icons.Agent; } }

		protected override ApplicationUserControl GetRightControl()
        {
            agents = new Agents(Application);
            agents.Fill();

            agentGrid = new ExtensionGrid(false, agents, new Guid("c7eb288a-0cea-4ee8-adbd-1c9943536832"));
            GridPanel<Agent> agentControl =
              new GridPanel<Agent>(Application,
                agentGrid,
                this.FullTitle);
            agentGrid.CreateRows();
            return agentControl;
		}
		#endregion
		#region Refreshing
		public override void Refresh()
		{
            ((HelpDeskApplication)Application).RefreshUserEmployees();
            // Refilling the same instance lets the existing grid, which holds this collection,
            // show the new data once CreateRows runs.
            agents.Fill();
            agentGrid.CreateRows();
        }
		#endregion
	}
}
