using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using LanmeRel.HelpDesk.Business;

namespace LanmeRel.HelpDesk.Asterisk
{
	/// <summary>
	/// The call-centre client of one agent: it talks the Asterisk Manager Interface, packets of
	/// "Key: value" lines closed by an empty line over TCP, to the server the application server
	/// names. The agent's queue member is the interface Local/exten@context; Ready unpauses it and
	/// Not ready pauses it in the queues it belongs to. The first of them logs on to the server.
	/// A background thread reads what the server sends; a second one raises QueueMemberPaused and
	/// AgentCalled for this member, in the order they came, so that a handler which waits for the
	/// UI thread never holds up the response the UI thread waits for. Each connection has its own
	/// queue of events; Logoff drops the queue, so what is still in it is never raised.
	/// </summary>
	public class CtiManager
	{
		#region Fields

		private const int ResponseTimeout = 5000;
		private static readonly Encoding encoding = new UTF8Encoding(false);

		private AsteriskServer server;
		private Agent agent;
		private TcpClient client;
		private TextWriter writer;
		private int actionId;

		/// <summary>
		/// Responses by their ActionID, put here by the reader thread; senders wait on this lock.
		/// </summary>
		private Dictionary<string, Dictionary<string, string>> responses = new Dictionary<string, Dictionary<string, string>>();

		/// <summary>
		/// Events read and not yet raised, of the current connection; null after Logoff.
		/// </summary>
		private volatile BlockingCollection<Dictionary<string, string>> events;

		#endregion

		public event EventHandler<AgentCalledEventArgs> AgentCalled;
		public event EventHandler<QueueMemberPausedEventArgs> QueueMemberPaused;

		#region Constructors

		/// <summary>
		/// The agent is null for a user who is no agent, the server null when the application server
		/// names none; then there is no member to pause and the agent stays not ready.
		/// </summary>
		public CtiManager(AsteriskServer server, Agent agent)
		{
			this.server = server;
			this.agent = agent;
		}

		#endregion

		#region Public Methods

		public bool SetAgentReady()
		{
			return Pause(false);
		}

		public bool SetAgentNotReady()
		{
			return Pause(true);
		}

		/// <summary>
		/// Ends the session with the server; the queue member keeps its last state. No event is raised
		/// once it has returned.
		/// </summary>
		public void Logoff()
		{
			events = null;
			TcpClient connection = client;
			if (connection != null)
			{
				Send("Logoff");
				Close(connection);
			}
		}

		#endregion

		#region Private Methods

		private string MemberInterface
		{
			get { return "Local/" + agent.Exten + "@" + agent.Context; }
		}

		private bool Pause(bool paused)
		{
			if ((agent == null) || (server == null))
			{
				return false;
			}
			if ((client == null) && !Logon())
			{
				return false;
			}
			return IsSuccess(Send("QueuePause", "Interface", MemberInterface, "Paused", paused ? "true" : "false"));
		}

		private bool Logon()
		{
			TcpClient connection = new TcpClient(server.HostName, server.Port);
			StreamReader reader = new StreamReader(connection.GetStream(), encoding);
			writer = new StreamWriter(connection.GetStream(), encoding);
			// The server greets with one line, "Asterisk Call Manager/<version>".
			reader.ReadLine();
			lock (responses)
			{
				client = connection;
			}
			BlockingCollection<Dictionary<string, string>> queue = new BlockingCollection<Dictionary<string, string>>();
			events = queue;
			Thread thread = new Thread(delegate() { Read(connection, reader, queue); });
			thread.IsBackground = true;
			thread.Start();
			thread = new Thread(delegate() { RaiseEvents(queue); });
			thread.IsBackground = true;
			thread.Start();

			if (IsSuccess(Send("Login", "Username", server.UserName, "Secret", server.Password)))
			{
				return true;
			}
			Close(connection);
			return false;
		}

		private void Close(TcpClient connection)
		{
			lock (responses)
			{
				if (client == connection)
				{
					client = null;
				}
				Monitor.PulseAll(responses);
			}
			connection.Close();
		}

		/// <summary>
		/// Sends an action and waits for its response; null when the connection ends or no response
		/// comes in time.
		/// </summary>
		private Dictionary<string, string> Send(string action, params string[] fields)
		{
			TcpClient connection;
			string id;
			lock (responses)
			{
				connection = client;
				id = (++actionId).ToString();
			}
			StringBuilder packet = new StringBuilder();
			packet.Append("Action: " + action + "\r\n");
			packet.Append("ActionID: " + id + "\r\n");
			for (int i = 0; i < fields.Length; i += 2)
			{
				packet.Append(fields[i] + ": " + fields[i + 1] + "\r\n");
			}
			packet.Append("\r\n");
			writer.Write(packet.ToString());
			writer.Flush();

			lock (responses)
			{
				Dictionary<string, string> response;
				while (!responses.TryGetValue(id, out response))
				{
					if ((client != connection) || !Monitor.Wait(responses, ResponseTimeout))
					{
						return null;
					}
				}
				responses.Remove(id);
				return response;
			}
		}

		private static bool IsSuccess(Dictionary<string, string> response)
		{
			return (response != null) && (Field(response, "Response") == "Success");
		}

		/// <summary>
		/// The reader thread: hands responses to the senders and events to the raising thread, until
		/// the connection ends.
		/// </summary>
		private void Read(TcpClient connection, TextReader reader, BlockingCollection<Dictionary<string, string>> queue)
		{
			try
			{
				Dictionary<string, string> packet;
				while ((packet = ReadPacket(reader)) != null)
				{
					string id = Field(packet, "ActionID");
					if (packet.ContainsKey("Response") && (id != null))
					{
						lock (responses)
						{
							responses[id] = packet;
							Monitor.PulseAll(responses);
						}
					}
					else if (packet.ContainsKey("Event"))
					{
						queue.Add(packet);
					}
				}
			}
			catch (IOException)
			{
				// The connection was closed.
			}
			catch (ObjectDisposedException)
			{
			}
			queue.CompleteAdding();
			Close(connection);
		}

		/// <summary>
		/// The raising thread of one connection; it ends when the connection's reader has ended. Once
		/// the queue is no longer the manager's (Logoff, or a newer connection), its events are dropped.
		/// </summary>
		private void RaiseEvents(BlockingCollection<Dictionary<string, string>> queue)
		{
			foreach (Dictionary<string, string> packet in queue.GetConsumingEnumerable())
			{
				if (queue == events)
				{
					OnEvent(packet);
				}
			}
		}

		private static Dictionary<string, string> ReadPacket(TextReader reader)
		{
			Dictionary<string, string> packet = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
			string line;
			while ((line = reader.ReadLine()) != null)
			{
				if (line.Length == 0)
				{
					if (packet.Count > 0)
					{
						return packet;
					}
				}
				else if (line.IndexOf(':') > 0)
				{
					int colon = line.IndexOf(':');
					packet[line.Substring(0, colon)] = line.Substring(colon + 1).Trim();
				}
			}
			return null;
		}

		/// <summary>
		/// The server sends every event to every session, so only those about this agent's member
		/// are raised: QueueMemberPaused names it in Location, AgentCalled in AgentCalled.
		/// </summary>
		private void OnEvent(Dictionary<string, string> packet)
		{
			string name = Field(packet, "Event");
			if ((name == "QueueMemberPaused") && IsMember(packet, "Location"))
			{
				EventHandler<QueueMemberPausedEventArgs> handler = QueueMemberPaused;
				if (handler != null)
				{
					handler(this, new QueueMemberPausedEventArgs(Field(packet, "Paused") == "1"));
				}
			}
			else if ((name == "AgentCalled") && IsMember(packet, "AgentCalled"))
			{
				EventHandler<AgentCalledEventArgs> handler = AgentCalled;
				if (handler != null)
				{
					handler(this, new AgentCalledEventArgs(Field(packet, "CallerIDNum")));
				}
			}
		}

		private bool IsMember(Dictionary<string, string> packet, string field)
		{
			return string.Equals(Field(packet, field), MemberInterface, StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>
		/// The value of a field, or null when the packet has none.
		/// </summary>
		private static string Field(Dictionary<string, string> packet, string name)
		{
			string value;
			packet.TryGetValue(name, out value);
			return value;
		}

		#endregion
	}
}
