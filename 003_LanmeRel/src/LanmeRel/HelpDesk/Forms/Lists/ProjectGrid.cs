/*
 * Shows projects in a database-backed grid of six columns: number, name, creation date, group,
 * customer and manager. GetValues turns the optional customer, manager and group references into
 * names and uses empty text when one is missing, so rows with unset links still display.
 * GetNewForm opens a ProjectControl. GetNewBusinessObject creates a blank Project bound to the
 * collection's application.
 */
namespace LanmeRel.HelpDesk.Forms.Lists
{
	using System;

	using LanmeRel.HelpDesk;
	using LanmeRel.HelpDesk.Business;
	using LanmeRel.Core.UI;

	using LanmeRel.Core.Resources;
	using LanmeRel.HelpDesk.Resources;

	public class ProjectGrid : DatabaseGrid<Projects, Project>
	{
		private System.ComponentModel.IContainer components;
		
		public ProjectGrid(bool displayOnly, Projects projects, Guid uid) : base(uid, displayOnly, projects)
		{
			InitializeComponent();
		}

		protected override void DoCreateColumns()
		{
			Columns.Add(new GridTextColumn(CoreTexts.Number, 150));
			Columns.Add(new GridTextColumn(CoreTexts.Name, 350));
			// The creation time is shown to the minute, without seconds.
			Columns.Add(new DateTimeColumn(Texts.CreatedDate, 250, LanmeRel.Core.DateTimeFormat.DayMonthYearHourMinuteFormat));
			Columns.Add(new GridTextColumn(Texts.ProjectGroup, 350));
			Columns.Add(new GridTextColumn(Texts.Customer, 350));
			Columns.Add(new GridTextColumn(Texts.ProjectManager, 350));
		}

		protected override object[] GetValues(Project persistentObject)
		{
			// Empty strings are the defaults, so a missing reference shows as a blank cell rather
			// than throwing.
			string projectGroupName = "";
			string customerName = "";
			string projectManagerName = "";
			
			// For example, a project with no customer leaves customerName as an empty string,
			// while its group and manager names are still filled in.
			if (persistentObject.Customer != null)
			{
				customerName = persistentObject.Customer.Name;
			}

			if (persistentObject.ProjectManager != null)
			{
				projectManagerName = persistentObject.ProjectManager.Name;
			}

			if (persistentObject.ProjectGroup != null)
			{
				projectGroupName = persistentObject.ProjectGroup.Name;
			}
			
			// Values follow the column order: the Id goes under the Number heading, and group
			// comes before customer and manager.
			return new object[] { persistentObject.Id, persistentObject.Name, persistentObject.Created, projectGroupName, customerName, projectManagerName };
		}
		
		protected override FormWindow GetNewForm(Project persistentObject, bool displayOnly)
		{
			// displayOnly is passed through to the ProjectControl.
			ProjectControl projectForm = new ProjectControl(persistentObject, displayOnly);
			return new FormWindow(projectForm);
		}

		protected override Project GetNewBusinessObject()
		{
			return new Project(BusinessObjects.Application);
		}

		/// <summary>
		/// Releases the designer container before the base class disposes the grid.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
