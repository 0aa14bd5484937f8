/*
 * Exposes rows of the DSentMessages table as a non-dictionary collection of T233 objects, each
 * built from its DaoRow and the shared BusinessApplication.
 */
namespace LanmeRel.HelpDesk.Business {
	using System.Resources;

	using System.Xml.Schema;
	using LanmeRel.Core.Data;
	using LanmeRel.HelpDesk.Resources;
	using LanmeRel.Core.Resources;

	public class T234 : PersistentObjects<T233> {
		public T234(BusinessApplication application)
			: base(application) {
			IsDictionary = false;
		}
		#region implementation abstract
		protected override T233 GetNewPersistentObject(DaoRow row) {
			return new T233(Application, row);
		}
		protected override MapTable GetTable() { return DSentMessages.Instance; }
		#endregion
	}
}
