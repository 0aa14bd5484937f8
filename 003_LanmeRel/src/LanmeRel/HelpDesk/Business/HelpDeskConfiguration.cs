/*
 * Holds the administrator notification settings and the user configuration for one
 * HelpDeskApplication and saves them together. Both are created in the constructor and never
 * replaced, so the getters never return null.
 */
using LanmeRel.Core.Business;
namespace LanmeRel.HelpDesk.Business {
	using System.Resources;
	
	using LanmeRel.Core.Data;
	using LanmeRel.HelpDesk.Resources;
	using LanmeRel.Core.Resources;

	public class HelpDeskConfiguration : BusinessObject {

		private NotificationCollection configurationAdministrator;
		private UserConfiguration configurationUser;

		public HelpDeskConfiguration(HelpDeskApplication application)
			: base(application) {

			configurationAdministrator = new NotificationCollection(application);
			configurationUser = new UserConfiguration(Application);
		}

		#region implementation interface
		public override string UniqueText {
			get {
				// The text is empty, so this object offers nothing to search by.
				return "";
			}
		}
		#endregion

		public NotificationCollection ConfigurationAdministrator {
			get {
				return configurationAdministrator;
			}
		}

		public UserConfiguration ConfigurationUser {
			get {
				return configurationUser;
			}
		}

		/// <summary>
		/// The administrator notifications are saved first, then the user configuration. base.Save
		/// is not called, and an exception in the first save skips the second.
		/// </summary>
		public override void Save() {
			configurationAdministrator.Save();
			configurationUser.Save();
		}
	}
}
