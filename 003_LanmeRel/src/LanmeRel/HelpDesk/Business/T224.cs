namespace LanmeRel.HelpDesk.Business {
	using System;
	using System.Resources;
	
	using LanmeRel.Core.Data;
	using LanmeRel.HelpDesk.Resources;
	using LanmeRel.Core.Resources;

	[VersionInfo("CustomerCommunications", 
		"9ddb6524-c44e-4804-916a-825855b04eee")]
	public class T224 : T22<T223> {
		
		private T255 request;

		public T224(T255 request) : base(request.Application) {
			if (request == null) throw new ArgumentNullException("request");

			this.request = request;
			IsDictionary = false;
		}

		public T255 Request {
			get {
				return request;
			}
		}

		#region implementation abstract
		protected override T223 GetNewPersistentObject(T66 row) {
			return new T223(row, request);
		}
		protected override T62 GetTable() { return DCommunications.Instance; }
		#endregion

		public void Fill() {
			if (!request.Id.HasValue) return;
			T94 filter = DCommunications.Instance.EqualsIdRequest(request.Id.Value);
			Fill(filter);
		}
	}
}
