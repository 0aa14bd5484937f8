/*
 * Collection of delivered messages read from the DDeliveredMessages table. Each Fill first asks
 * the application server to refresh messages, then loads the rows even if that refresh failed, and
 * only afterwards rethrows the refresh error.
 */
using LanmeRel.Core.Business;
using LanmeRel.Core.Data;
using VersionInfo = LanmeRel.Core.Business.BusinessType;
using DDeliveredMessages = LanmeRel.HelpDesk.Data.THdDeliveredMessage;
namespace LanmeRel.HelpDesk.Business {
	using System;
	using System.Resources;
	
	using LanmeRel.Core.Data;
	using LanmeRel.HelpDesk.Resources;
	using LanmeRel.Core.Resources;

	[VersionInfo("DeliveredMessages", 
		"78b603ad-992a-4db0-94b7-4c42af41828a")]
	public class DeliveredMessages : PersistentObjects<DeliveredMessage> {
		public DeliveredMessages(BusinessApplication application)
			: base(application) {
		}
		#region implementation abstract
		protected override DeliveredMessage GetNewPersistentObject(DaoRow row) {
			return new DeliveredMessage(Application, row);
		}
		protected override MapTable GetTable() { return DDeliveredMessages.Instance; }
		#endregion

		/// <summary>
		/// A failed refresh, including a failed cast of the application server, is held back so
		/// base.Fill still loads rows; the held exception is thrown after loading.
		/// </summary>
		public override void Fill(IDataFilter filter) {
			Exception e = null;
			try {
				((IHelpDeskApplicationServer)Application.ApplicationServer).
					RefreshMessages();
			} catch (Exception ex) {
				e = ex;
			}
			base.Fill(filter);

			if (e != null) throw e;
		}
	}

}
