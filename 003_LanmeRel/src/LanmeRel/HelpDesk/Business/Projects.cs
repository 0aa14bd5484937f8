using N0.N3.N5;
using N0.N3.N6;
using VersionInfo = N0.N3.N5.BusinessType;
using DProjects = LanmeRel.HelpDesk.Data.ProjectTable;
namespace N0.N1.N12 {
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
