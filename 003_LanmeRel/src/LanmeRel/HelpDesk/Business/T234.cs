namespace LanmeRel.HelpDesk.Business {
	using System.Resources;

	using System.Xml.Schema;
	using LanmeRel.Core.Data;
	using LanmeRel.HelpDesk.Resources;
	using LanmeRel.Core.Resources;

	public class T234 : T22<T233> {
		public T234(T32 application)
			: base(application) {
			IsDictionary = false;
		}
		#region implementation abstract
		protected override T233 GetNewPersistentObject(T66 row) {
			return new T233(Application, row);
		}
		protected override T62 GetTable() { return DSentMessages.Instance; }
		#endregion
	}
}
