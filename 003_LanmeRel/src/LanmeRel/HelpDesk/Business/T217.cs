namespace LanmeRel.HelpDesk.Business {
	using LanmeRel.Core.Data;

	[VersionInfo("Requests", 
		"f6323d4b-9a63-4720-8325-0edf4236a2d3")]
	public class T217 : T22<T216> {
		public T217(T32 application)
			: base(application) {
			IsDictionary = false;
		}
		#region implementation abstract
		protected override T216 GetNewPersistentObject(T66 row) {
			return new T216(Application, row);
		}
		protected override T62 GetTable() { return DRequests.Instance; }
		#endregion

		public void Fill(int? idCustomer, int? pin, T91 filter) {
			T92 conditions = new T92(T104.OperatorAND);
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
