/*
 * Holds the communications of one request, each built around that same request instance when the
 * base class fills the list.
 */
using LanmeRel.Core.Business;
using LanmeRel.Core.Data;
using VersionInfo = LanmeRel.Core.Business.BusinessType;
using DCommunications = LanmeRel.HelpDesk.Data.RequestCommunicationTable;
namespace LanmeRel.HelpDesk.Business {
	using System;
	using System.Resources;
	
	using LanmeRel.Core.Data;
	using LanmeRel.HelpDesk.Resources;
	using LanmeRel.Core.Resources;

	[VersionInfo("CustomerCommunications", 
		"9ddb6524-c44e-4804-916a-825855b04eee")]
	public class CustomerCommunications : PersistentObjects<CustomerCommunication> {
		
		private Request request;

		public CustomerCommunications(Request request) : base(request.Application) {
			if (request == null) throw new ArgumentNullException("request");

			this.request = request;
			// Items are kept as a plain list rather than a dictionary.
			IsDictionary = false;
		}

		public Request Request {
			get {
				return request;
			}
		}

		#region implementation abstract
		protected override CustomerCommunication GetNewPersistentObject(DaoRow row) {
			return new CustomerCommunication(row, request);
		}
		protected override MapTable GetTable() { return DCommunications.Instance; }
		#endregion

		/// <summary>
		/// An unsaved request has no id to filter by, so Fill returns without querying; otherwise
		/// it loads the rows whose request id matches.
		/// </summary>
		public void Fill() {
			if (!request.Id.HasValue) return;
			RelationalCondition filter = DCommunications.Instance.GetIdRequestPredicate(request.Id.Value);
			Fill(filter);
		}
	}
}
