/*
 * A navigation node with no content of its own: its right pane is an empty ApplicationUserControl,
 * and it adds two children, EmployeeLoginsElement and then CustomersElement.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using LanmeRel.HelpDesk.Resources;
using LanmeRel.Core.Resources;

using LanmeRel.Core;
using LanmeRel.Core.Business;
using LanmeRel.Core.UI;
using LanmeRel.Core.UI.Navigation;

namespace LanmeRel.HelpDesk.Forms.Lists
{
	public class UsersElement : DataNavigationElement
	{
		internal UsersElement(DataNavigationElement parent, BusinessApplication application)
            : base(parent, new Guid("bc9a2ea1-859c-4d62-8833-02061fbea6d4"), application)
		{
		}
		#region Build
		public override String Title { get { return Texts.Users; } }

		public override Icon Icon{ get{ return CoreIcons.Users;}}

		protected override ApplicationUserControl GetRightControl()
		{
			return new ApplicationUserControl();
		}
        /// <summary>
        /// Children are added in this order and each gets this node as parent along with the same
        /// Application.
        /// </summary>
        protected override void FillSubElements(ref NavigationElementCollection subElements)
        {
            subElements.Add(new EmployeeLoginsElement(this, Application));
            subElements.Add(new CustomersElement(this, Application));
        }
		#endregion
	}
}
