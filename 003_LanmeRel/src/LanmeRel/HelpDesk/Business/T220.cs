using N0.N3.N5;
namespace N0.N1.N12 {
	using System.Resources;
	
	using LanmeRel.Core.Data;
	using LanmeRel.HelpDesk.Resources;
	using LanmeRel.Core.Resources;

	public class T220 : T18 {

		private T188 configurationAdministrator;
		private T240 configurationUser;

		public T220(T237 application)
			: base(application) {

			configurationAdministrator = new T188(application);
			configurationUser = new T240(Application);
		}

		#region implementation interface
		public override string UniqueText {
			get {
				return "";
			}
		}
		#endregion

		public T188 ConfigurationAdministrator {
			get {
				return configurationAdministrator;
			}
		}

		public T240 ConfigurationUser {
			get {
				return configurationUser;
			}
		}

		public override void Save() {
			configurationAdministrator.Save();
			configurationUser.Save();
		}
	}
}
