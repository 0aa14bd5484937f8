/*
 * Shows customers in a grid bound to the application's shared Customers collection, with a
 * CustomerFilter supplied to the GridPanel. Rows are not created here. Refresh reloads only
 * localities and leaves the customer grid as it is.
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
	public class CustomerListElement : DataNavigationElement
	{
		internal CustomerListElement(DataNavigationElement parent, BusinessApplication application)
            : base(parent, new Guid("26185c36-d4f3-4bb7-a79c-f2222aa2ad73"), application)
		{
		}
		#region Build
		public override String Title { get { return Texts.Customers; } }

		public override Icon Icon{ get{ return Icons.Customer;}}

		protected override ApplicationUserControl GetRightControl()
		{
            // The collection comes from the application, so other users of Customers see the same
            // objects.
            CustomerGrid customerGrid = new CustomerGrid(false, ((HelpDeskApplication)Application).Customers, new Guid("50e806ca-15cb-442f-b39a-34fce566d193"));
            GridPanel<Customer> customerControl =
              new GridPanel<Customer>(Application,
                customerGrid,
                new CustomerFilter(((HelpDeskApplication)Application)),
                this.FullTitle);
            return customerControl;   
		}
		#endregion
		#region Refreshing
		/// <summary>
		/// Only localities are reloaded; the customers are left as they are.
		/// </summary>
		public override void Refresh()
		{
			((HelpDeskApplication)Application).RefreshLocalities();
		}
		#endregion
	}
}
