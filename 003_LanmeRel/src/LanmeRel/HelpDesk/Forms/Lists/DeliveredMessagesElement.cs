/*
 * Shows delivered messages in a MessengerGrid over a new, unfilled DeliveredMessages collection.
 * The GridPanel gets a DeliveredMessageFilter built from the application. Rows are not created
 * here. FillSubElements is overridden with an empty body, so this node adds no children. Refresh
 * reloads only request types.
 */
using System;
using System.Drawing;

using LanmeRel.HelpDesk.Resources;

using LanmeRel.HelpDesk.Business;
using LanmeRel.Core;
using LanmeRel.Core.Business;
using LanmeRel.Core.UI;
using LanmeRel.Core.UI.Navigation;
using DeliveredMessageFilter = LanmeRel.HelpDesk.Win.DeliveredMessageFilter;

namespace LanmeRel.HelpDesk.Forms.Lists
{
    public class DeliveredMessagesElement : DataNavigationElement
	{
        internal DeliveredMessagesElement(DataNavigationElement parent, BusinessApplication application)
            : base(parent, new Guid("3e92fdfe-c72d-4ad3-96fc-5bbeeb5f8b73"), application)
		{
		}
		#region Build
		public override String Title{ get { return Texts.Delivered2; }}

		public override Icon Icon{ get{ return Icons.DeliveredMessage; }}

		protected override ApplicationUserControl GetRightControl()
		{
            // A new DeliveredMessages instance is created each time the right control is built.
            MessengerGrid deliveredGrid =
                new MessengerGrid(false,
                  new DeliveredMessages(Application),
                  new Guid("a64800f1-96e0-43f2-8833-61b746468ce7"));
            GridPanel<DeliveredMessage> deliveredControl =
              new GridPanel<DeliveredMessage>(Application,
                deliveredGrid,
                new DeliveredMessageFilter(((HelpDeskApplication)Application)),
                this.FullTitle);
            return deliveredControl;
		}
        /// <summary>
        /// Left empty on purpose so that no child elements are added under this node.
        /// </summary>
        protected override void FillSubElements(ref NavigationElementCollection subElements)
        {
        }

		#endregion
		#region Refreshing
		/// <summary>
		/// Only the application's request types are reloaded; the message grid is not rebuilt here.
		/// </summary>
		public override void Refresh()
		{
            ((HelpDeskApplication)Application).RefreshRequestTypes();
		}
		#endregion
	}
}
