using N0.N3.N5;
using N0.N3.N6;
using VersionInfo = N0.N3.N5.T15;
using DProjectGroups = LanmeRel.HelpDesk.Data.THdProjectGroup;
namespace N0.N1.N12 {
	using System.Resources;
	
	using LanmeRel.Core.Data;
	using LanmeRel.HelpDesk.Resources;
	using LanmeRel.Core.Resources;

	[VersionInfo("ProjectGroups", 
		"3f661f7b-890e-48c7-b055-6c887cc98972")]
	public class ProjectGroups : T22<T221> {
		
		public ProjectGroups(T32 application)
			: base(application) {
		}
		#region implementation abstract
		protected override T221 GetNewPersistentObject(T66 row) {
			return new T221(Application, row);
		}
		protected override T62 GetTable() { return DProjectGroups.Instance; }
		#endregion
	
	}
}
