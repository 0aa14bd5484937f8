/*
 * Shows employee login accounts in an EmployeeUserGrid bound to the application's shared
 * UserEmployees collection. GetRightControl wraps the grid in a GridPanel titled with FullTitle
 * and builds the rows. Refresh reloads localities, employees and user employees on the
 * application, in that order, and then rebuilds the rows. The grid field is set only by
 * GetRightControl, so Refresh depends on it having run.
 */
using System;
using System.Drawing;

using LanmeRel.HelpDesk.Resources;

using LanmeRel.HelpDesk.Business;
using LanmeRel.Core;
using LanmeRel.Core.Business;
using LanmeRel.Core.UI;
using LanmeRel.Core.UI.Navigation;

namespace LanmeRel.HelpDesk.Forms.Lists
{
public class EmployeeLoginsElement : DataNavigationElement
{
    /// <summary>
    /// Null until GetRightControl runs.
    /// </summary>
    private EmployeeUserGrid loginEmployeeGrid;
	internal EmployeeLoginsElement(DataNavigationElement parent, BusinessApplication application)
            : base(parent, new Guid("74ddf82c-75dc-499d-9f09-82159f9339e9"), application)
	{}
	#region Build
	public override String Title{ get { return Texts.Employees;}}

	public override Icon Icon
	{
		get{ return Icons.Employee; }
	}

	protected override ApplicationUserControl GetRightControl()
    {
        loginEmployeeGrid = new EmployeeUserGrid(false, ((HelpDeskApplication)Application).UserEmployees, new Guid("74fffc68-5b58-48d9-a60b-a3656cbf56a4"));

        GridPanel<EmployeeUser> employeeGridControl =
          new GridPanel<EmployeeUser>(Application,
            loginEmployeeGrid,
            this.FullTitle);
        loginEmployeeGrid.CreateRows();
        return employeeGridControl;
	}
	#endregion
	#region Refreshing
	public override void Refresh()
	{
        ((HelpDeskApplication)Application).RefreshLocalities();
        ((HelpDeskApplication)Application).RefreshEmployees();
        ((HelpDeskApplication)Application).RefreshUserEmployees();
        // Rows are rebuilt only after all three reloads have finished.
        loginEmployeeGrid.CreateRows();
	}
	#endregion
}
}
