/*
 * Collection of Locality objects read from the DLocalities table, where each row becomes a
 * Locality bound to the collection's application. It adds nothing to the base collection beyond
 * the table and the item factory.
 */
using LanmeRel.Core.Business;
using LanmeRel.Core.Data;
using VersionInfo = LanmeRel.Core.Business.BusinessType;
using DLocalities = LanmeRel.HelpDesk.Data.THdLocality;
namespace LanmeRel.HelpDesk.Business {
	using System.Resources;

	using System.Xml.Schema;
	using LanmeRel.Core.Data;
	using LanmeRel.HelpDesk.Resources;
	using LanmeRel.Core.Resources;

	[VersionInfo("Localities", 
		"2a777dc2-7400-4f3c-b116-ccc117649600")]
	public class Localities : PersistentObjects<Locality> {

		public Localities(BusinessApplication application)
			: base(application) {
		}

		#region implementation abstract
		protected override Locality GetNewPersistentObject(DaoRow row) {
			return new Locality(Application, row);
		}
		protected override MapTable GetTable() { return DLocalities.Instance; }
		#endregion
	}
}
