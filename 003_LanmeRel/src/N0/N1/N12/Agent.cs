using THdAgent = LanmeRel.HelpDesk.Data.THdAgent;
using System;
using N0.N3.N5;
using N0.N3.N6;
using N0.N1.N13;
using N0.N1.N12;

namespace N0.N1.N12
{
	/// <summary>
	/// Telephony agents. Lookups scan linearly and return the first match, or null.
	/// </summary>
	[BusinessType("Agents", "17842b24-6d4e-4b59-a26f-03ff88c53308")]
	public class Agents : N3.N5.PersistentObjects<Agent>
	{
		#region Constructors

		public Agents(N3.N5.BusinessApplication application)
			: base(application)
		{
		}

		#endregion

		#region Protected Methods

		protected override Agent GetNewPersistentObject(N3.N6.DaoRow row)
		{
			return new Agent(Application, row);
		}

		protected override N3.N6.MapTable GetTable()
		{
			return THdAgent.Instance;
		}

		#endregion

		#region Public Methods

		public Agent GetByIdUser(int idUser)
		{
			foreach (Agent agent in this)
			{
				if (agent.User.Id == idUser)
				{
					return agent;
				}
			}

			return null;
		}

		public Agent GetAgentByPhone(string exten)
		{
			foreach (Agent agent in this)
			{
				// Exact, case-sensitive comparison of the extension.
				if (agent.Exten == exten)
				{
					return agent;
				}
			}

			return null;
		}

		#endregion
	}

	/// <summary>
	/// Connection settings sent to clients. Serializable, so the password travels with it.
	/// </summary>
	[Serializable]
	public class AsteriskServer
	{
		#region Fields

		string hostName;
		int port;
		string userName;
		string password;

		#endregion

		#region Constructors

		public AsteriskServer()
		{
		}

		public AsteriskServer(string hostName, int port, string userName, string password)
		{
			this.hostName = hostName;
			this.port = port;
			this.userName = userName;
			this.password = password;
		}

		#endregion

		public string HostName
		{
			get { return hostName; }
			set { hostName = value; }
		}

		public int Port
		{
			get { return port; }
			set { port = value; }
		}

		public string UserName
		{
			get { return userName; }
			set { userName = value; }
		}

		public string Password
		{
			get { return password; }
			set { password = value; }
		}
	}
}
