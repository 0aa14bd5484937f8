/*
 * Shows request types in a grid bound to the application's shared RequestTypes collection.
 * GetRightControl builds the grid inside a GridPanel and creates its rows. Refresh asks the
 * application to reload request types and then rebuilds the rows.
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
using RequestTypes = LanmeRel.Windows.HelpDesk.RequestTypes;

namespace LanmeRel.HelpDesk.Forms.Lists
{
public class RequestTypesElement : DataNavigationElement
{
    /// <summary>
    /// RequestTypes here is the grid type from the LanmeRel.Windows.HelpDesk alias; the data is the
    /// application's RequestTypes property.
    /// </summary>
    private RequestTypes requestTypeGrid;
	internal RequestTypesElement(DataNavigationElement parent, BusinessApplication application)
            : base(parent, new Guid("b28a1bab-7878-4d6a-8442-2f987f6edd6b"), application)
	{
	}
	#region Build
	public override String Title{ get{ return Texts.RequestTypes;}}

	public override Icon Icon{ get{ return Icons.RequestType; }}

	protected override ApplicationUserControl GetRightControl()
    {
        requestTypeGrid = new RequestTypes(false, ((HelpDeskApplication)Application).RequestTypes, new Guid("91fa2796-e7d2-44cc-b802-6465ffd82c84"));
        GridPanel<RequestType> requestTypeControl =
          new GridPanel<RequestType>(Application,
            requestTypeGrid,
            this.FullTitle);
        // Rows are built after the panel wraps the grid.
        requestTypeGrid.CreateRows();
        return requestTypeControl;
	}
    #endregion
    #region Refreshing
    public override void Refresh()
    {
        ((HelpDeskApplication)Application).RefreshRequestTypes();
        // The grid object is kept; only its rows are recreated from the reloaded data.
        requestTypeGrid.CreateRows();
    }
    #endregion
}
}
