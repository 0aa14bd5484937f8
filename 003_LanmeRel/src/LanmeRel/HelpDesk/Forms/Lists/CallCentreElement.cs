/*
 * A navigation node with no content of its own: its right pane is an empty ApplicationUserControl,
 * and its only child is an AgentsElement.
 */
using System;
using System.Drawing;

using LanmeRel.HelpDesk.Resources;

using LanmeRel.Core;
using LanmeRel.Core.Business;
using LanmeRel.Core.UI;
using LanmeRel.Core.UI.Navigation;

namespace LanmeRel.HelpDesk.Forms.Lists
{
	public class CallCentreElement : DataNavigationElement
	{		
        internal CallCentreElement(DataNavigationElement parent, BusinessApplication application)
            : base(parent, new Guid("45d00c35-03dc-4da9-8a61-17364bcf7512"), application)
		{
		}
		#region Build
		public override String Title{ get { return Texts.Callcentrum;} }

		public override Icon Icon{ get{ return Icons.Callcentrum; }}

		protected override ApplicationUserControl GetRightControl()
		{
            return new ApplicationUserControl();
		}
        /// <summary>
        /// Each child receives this node as parent and shares the same Application.
        /// </summary>
        protected override void FillSubElements(ref NavigationElementCollection subElements)
        {
            subElements.Add(new AgentsElement(this, Application));
        }
		#endregion
    }
}
