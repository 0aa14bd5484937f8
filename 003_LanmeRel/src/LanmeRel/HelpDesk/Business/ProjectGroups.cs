/*
 * Ties the project-group collection to the THdProjectGroup table: the base PersistentObjects class
 * gets its table from GetTable and calls GetNewPersistentObject to turn each loaded row into a
 * ProjectGroupBinding that shares this collection's application.
 */
using LanmeRel.Core.Business;
using LanmeRel.Core.Data;
using VersionInfo = LanmeRel.Core.Business.BusinessType;
using DProjectGroups = LanmeRel.HelpDesk.Data.THdProjectGroup;
namespace LanmeRel.HelpDesk.Business {
	using System.Resources;
	
	using LanmeRel.Core.Data;
	using LanmeRel.HelpDesk.Resources;
	using LanmeRel.Core.Resources;

	[VersionInfo("ProjectGroups", 
		"3f661f7b-890e-48c7-b055-6c887cc98972")]
	public class ProjectGroups : PersistentObjects<ProjectGroupBinding> {
		
		public ProjectGroups(BusinessApplication application)
			: base(application) {
		}
		#region implementation abstract
		protected override ProjectGroupBinding GetNewPersistentObject(DaoRow row) {
			return new ProjectGroupBinding(Application, row);
		}
		protected override MapTable GetTable() { return DProjectGroups.Instance; }
		#endregion
	
	}
}
