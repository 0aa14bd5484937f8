/*
 * Loads rows of the DRequests table as T216 objects in a non-dictionary collection; Fill ANDs one
 * pin-or-customer condition with any extra filter before running the base Fill.
 */
namespace LanmeRel.HelpDesk.Business {
	using LanmeRel.Core.Data;

	[VersionInfo("Requests", 
		"f6323d4b-9a63-4720-8325-0edf4236a2d3")]
	public class T217 : PersistentObjects<T216> {
		public T217(BusinessApplication application)
			: base(application) {
			IsDictionary = false;
		}
		#region implementation abstract
		protected override T216 GetNewPersistentObject(DaoRow row) {
			return new T216(Application, row);
		}
		protected override MapTable GetTable() { return DRequests.Instance; }
		#endregion

		public void Fill(int? idCustomer, int? pin, IDataFilter filter) {
			DataFilterGroup conditions = new DataFilterGroup(T104.OperatorAND);
			// A pin, when given, replaces the customer condition, so idCustomer needs a value only
			// when pin is null.
			if (!pin.HasValue) {
			  conditions.Add(DAgreements.Instance.EqualsIdCustomer(idCustomer.Value));
			} else {
				conditions.Add(DAgreements.Instance.EqualsPin(pin.Value));
			}
			if (filter != null) {
				conditions.Add(filter);
			}
			Fill(conditions);
		}
	}
}
