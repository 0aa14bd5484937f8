/*
 * Shows project groups as a grid of code and name. The grid is backed by a ProjectGroups
 * collection whose items are ProjectGroupBinding objects. This class sits in
 * LanmeRel.HelpDesk.Forms.CodeLists, but its editor comes from LanmeRel.Windows.HelpDesk. New
 * entries are ProjectGroupBinding objects built with BusinessObjects.Application.
 */
using System;
using LanmeRel.HelpDesk.Business;
using LanmeRel.Core.UI;
using System.Data.SqlClient;
using System.Windows.Forms;

using LanmeRel.Core.Resources;

using LanmeRel.HelpDesk.Resources;

namespace LanmeRel.HelpDesk.Forms.CodeLists
{
	/// <summary>
	/// Summary description for ProjectGroups.
	/// </summary>
	public class ProjectGroupGrid : GridBase<ProjectGroups, ProjectGroupBinding>
	{
        // Required designer variable.
        private System.ComponentModel.IContainer components;

        #region Windows Form Designer generated code
		public ProjectGroupGrid(bool displayOnly, ProjectGroups projectGroups, Guid uid) : base(uid, displayOnly, projectGroups)
		{
            components = new System.ComponentModel.Container();
		}
		#endregion

		// Clean up any resources being used.
		protected override void Dispose( bool disposing )
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
        
        protected override void DoCreateColumns()
		{
            // Two columns, code and name, each 350 wide.
            Columns.Add(new GridTextColumn(CoreTexts.Code,             350));
            Columns.Add(new GridTextColumn(CoreTexts.Name,               350));
        }
        
        protected override object[] GetValues(ProjectGroupBinding persistentObject)
		{
            // Same order as the columns: code first, then name.
            return new object[] {persistentObject.Code,
                persistentObject.Name};
		}
        
        protected override FormWindow GetNewForm(ProjectGroupBinding persistentObject, bool displayOnly)
		{
            // The editor is named in full because this file has no using directive for
            // LanmeRel.Windows.HelpDesk.
            return new FormWindow(new LanmeRel.Windows.HelpDesk.ProjectGroup(persistentObject, displayOnly));
        }

        protected override ProjectGroupBinding GetNewBusinessObject()
		{
            return new ProjectGroupBinding(BusinessObjects.Application);
        }	
	}
}
