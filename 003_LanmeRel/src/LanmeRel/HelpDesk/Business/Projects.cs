/*
 * Ties the Projects collection to the ProjectTable table and turns each loaded row into a Project
 * for the same application; unlike the project-group collection, it switches the base class's
 * IsDictionary flag off in its constructor.
 */
using LanmeRel.Core.Business;
using LanmeRel.Core.Data;
using VersionInfo = LanmeRel.Core.Business.BusinessType;
using DProjects = LanmeRel.HelpDesk.Data.ProjectTable;
namespace LanmeRel.HelpDesk.Business {
	using System.Resources;

	using System.Xml.Schema;

	using LanmeRel.Core.Data;
	using LanmeRel.HelpDesk.Resources;
	using LanmeRel.Core.Resources;

	[VersionInfo("Projects", 
		"0b469bc0-5586-4049-88f5-30aec103bb8f")]
	public class Projects : PersistentObjects<Project> {

		public Projects(BusinessApplication application)
			: base(application) {
			IsDictionary = false;
		}

		#region implementation abstract
		protected override Project GetNewPersistentObject(DaoRow row) {
			return new Project(Application, row);
		}
		protected override MapTable GetTable() { return DProjects.Instance; }
		#endregion

	}
}
