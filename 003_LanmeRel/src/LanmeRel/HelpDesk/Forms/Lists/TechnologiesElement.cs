/*
 * Shows technologies in a grid bound to the application's shared Technologies collection.
 * GetRightControl builds the grid inside a GridPanel titled with FullTitle and creates its rows.
 * Refresh asks the application to reload technologies and rebuilds the rows.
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
using Technologies = LanmeRel.Windows.HelpDesk.Technologies;

namespace LanmeRel.HelpDesk.Forms.Lists
{
public class TechnologiesElement : DataNavigationElement
{
    /// <summary>
    /// Technologies is the aliased grid type from LanmeRel.Windows.HelpDesk, not the business
    /// collection it displays.
    /// </summary>
    private Technologies technologyGrid;
	internal TechnologiesElement(DataNavigationElement parent, BusinessApplication application)
            : base(parent, new Guid("88ad582c-7d3c-429c-92a5-98b719681560"), application)
	{
	}
	#region Build
	public override String Title{ get{ return Texts.Technology;} }

	public override Icon Icon{ get{ return Icons.Technology; } }

	protected override ApplicationUserControl GetRightControl()
    {
        technologyGrid = new Technologies(false, ((HelpDeskApplication)Application).Technologies, new Guid("abab2f3d-19ec-48fb-accc-f1ebaa3f626a"));
        GridPanel<Technology> technologyControl =
          new GridPanel<Technology>(Application,
            technologyGrid,
            this.FullTitle);
        // Rows are built after the panel wraps the grid.
        technologyGrid.CreateRows();
        return technologyControl;
	}
	#endregion
	#region Refreshing
	public override void Refresh()
	{
		((HelpDeskApplication)Application).RefreshTechnologies();
        // Refresh needs GetRightControl to have run, since this field is set only there.
        technologyGrid.CreateRows();
	}
	#endregion
}
}
