using N0.N3.N5;
using N0.N3.N6;
using VersionInfo = N0.N3.N5.BusinessType;
using DProjectGroups = LanmeRel.HelpDesk.Data.THdProjectGroup;
namespace N0.N1.N12 {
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
