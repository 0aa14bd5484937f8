/*
 * Agents is a persistent collection of Agent objects mapped to THdAgent.Instance, and it turns
 * each DaoRow into an Agent bound to the collection's application. Its two lookups walk the loaded
 * items in enumeration order: one matches the linked user's id and the other matches the
 * extension. AsteriskServer is a separate plain holder for a host name, port, user name and
 * password, with a parameterless constructor for building it from setters.
 */
using System;
using LanmeRel.Core.Business;
using LanmeRel.Core.Data;
using LanmeRel.HelpDesk.Data;
using LanmeRel.HelpDesk.Business;

namespace LanmeRel.HelpDesk.Business
{
	/// <summary>
	/// Telephony agents. Lookups scan linearly and return the first match, or null.
	/// </summary>
	[BusinessType("Agents", "17842b24-6d4e-4b59-a26f-03ff88c53308")]
	public class Agents : Core.Business.PersistentObjects<Agent>
	{
		#region Constructors

		public Agents(Core.Business.BusinessApplication application)
			: base(application)
		{
		}

		#endregion

		#region Protected Methods

		/// <summary>
		/// Every Agent made here shares the collection's Application, so agents from one collection
		/// all belong to the same application.
		/// </summary>
		protected override Agent GetNewPersistentObject(Core.Data.DaoRow row)
		{
			return new Agent(Application, row);
		}

		protected override Core.Data.MapTable GetTable()
		{
			return THdAgent.Instance;
		}

		#endregion

		#region Public Methods

		public Agent GetByIdUser(int idUser)
		{
			foreach (Agent agent in this)
			{
				// When two agents point to the same user, only the first one enumerated is ever
				// returned.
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

		/// <summary>
		/// Until the setters run, Port stays 0 and the three strings stay null.
		/// </summary>
		public AsteriskServer()
		{
		}

		/// <summary>
		/// Stores the four values as given, without checks, so an empty host or a port of 0 is
		/// accepted.
		/// </summary>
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
