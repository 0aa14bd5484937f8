using System;
using N0.N3.N6.N7;

namespace N0.N1.N12
{
	/// <summary>
	/// Serializable so it is copied to the client. The server reference it holds is marshalled as a
	/// proxy.
	/// </summary>
	[Serializable]
	public class SecurityManager : N3.N6.N7.T113
	{
		#region Fields

		private HelpDeskApplicationServer helpDeskApplicationServer;

		#endregion

		#region Constructors

		public SecurityManager(HelpDeskApplicationServer helpDeskApplicationServer)
		{
			this.helpDeskApplicationServer = helpDeskApplicationServer;
		}

		#endregion

		#region Properties

		public N3.N6.N7.T111 ApplicationServer
		{
			get { return helpDeskApplicationServer; }
		}

		public N3.N6.DataFactory DataFactory
		{
			get { return helpDeskApplicationServer.DataFactory; }
		}

		#endregion

		#region Methods

		public bool IsDemoVersion()
		{
			return false;
		}

		#endregion
	}
}
