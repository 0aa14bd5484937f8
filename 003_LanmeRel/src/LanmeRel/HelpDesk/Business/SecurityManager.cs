/*
 * Serializable T113 that exposes a HelpDeskApplicationServer as the T111 application server and
 * passes its DataFactory through.
 */
using System;
using LanmeRel.Core.Data.Remoting;

namespace LanmeRel.HelpDesk.Business
{
	[Serializable]
	public class SecurityManager : Core.Data.Remoting.T113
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

		public Core.Data.Remoting.T111 ApplicationServer
		{
			get { return helpDeskApplicationServer; }
		}

		public Core.Data.DataFactory DataFactory
		{
			// The server's factory is read on every access, so a null server passed to the
			// constructor makes this throw.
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
