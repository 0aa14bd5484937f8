// A plain stand-in for the Asterisk server (another program): it answers the Asterisk Manager
// Interface on 127.0.0.1, with the port, the manager's user and secret and the queue's name from its
// settings. It logs sessions on and off, pauses and unpauses queue members and sends every session
// their QueueMemberPaused event, and rings the members that are not paused with an AgentCalled event
// for each caller's number typed on its console.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Asterisk
{
	public class StandInAsteriskServer
	{
		private static readonly Encoding encoding = new UTF8Encoding(false);

		private TcpListener listener;
		private string userName;
		private string secret;
		private string queue;

		/// <summary>
		/// The logged-on sessions, which receive the events; also the lock of the members.
		/// </summary>
		private List<TextWriter> sessions = new List<TextWriter>();

		/// <summary>
		/// The queue's members by interface: true when paused. A member joins with its first pause.
		/// </summary>
		private Dictionary<string, bool> members = new Dictionary<string, bool>(StringComparer.OrdinalIgnoreCase);

		public StandInAsteriskServer(int port, string userName, string secret, string queue)
		{
			listener = new TcpListener(IPAddress.Loopback, port);
			this.userName = userName;
			this.secret = secret;
			this.queue = queue;
		}

		public void Start()
		{
			listener.Start();
			Thread thread = new Thread(Accept);
			thread.IsBackground = true;
			thread.Start();
		}

		public void Stop()
		{
			listener.Stop();
		}

		/// <summary>
		/// Rings every member that is not paused with a call from the number.
		/// </summary>
		public void Call(string callerIdNum)
		{
			lock (sessions)
			{
				foreach (KeyValuePair<string, bool> member in members)
				{
					if (!member.Value)
					{
						SendEvent("Event: AgentCalled\r\nPrivilege: agent,all\r\nQueue: " + queue + "\r\nAgentCalled: " + member.Key +
							"\r\nAgentName: " + member.Key + "\r\nCallerIDNum: " + callerIdNum + "\r\n\r\n");
					}
				}
			}
		}

		private void Accept()
		{
			try
			{
				while (true)
				{
					TcpClient client = listener.AcceptTcpClient();
					Thread thread = new Thread(delegate() { Serve(client); });
					thread.IsBackground = true;
					thread.Start();
				}
			}
			catch (SocketException)
			{
				// The listener was stopped.
			}
			catch (ObjectDisposedException)
			{
			}
		}

		private void Serve(TcpClient client)
		{
			TextReader reader = new StreamReader(client.GetStream(), encoding);
			TextWriter writer = new StreamWriter(client.GetStream(), encoding);
			try
			{
				Write(writer, "Asterisk Call Manager/1.1\r\n");
				Dictionary<string, string> action;
				while ((action = ReadPacket(reader)) != null)
				{
					if (!Answer(writer, action))
					{
						break;
					}
				}
			}
			catch (IOException)
			{
				// The client went away.
			}
			lock (sessions)
			{
				sessions.Remove(writer);
			}
			client.Close();
		}

		/// <summary>
		/// Answers one action; false when the session ends.
		/// </summary>
		private bool Answer(TextWriter writer, Dictionary<string, string> action)
		{
			string id = Field(action, "ActionID");
			string name = (Field(action, "Action") ?? "").ToLowerInvariant();
			bool loggedOn;
			lock (sessions)
			{
				loggedOn = sessions.Contains(writer);
			}

			if (name == "login")
			{
				if ((Field(action, "Username") != userName) || (Field(action, "Secret") != secret))
				{
					Respond(writer, id, "Error", "Authentication failed");
					return false;
				}
				lock (sessions)
				{
					sessions.Add(writer);
				}
				Respond(writer, id, "Success", "Authentication accepted");
			}
			else if (name == "logoff")
			{
				Respond(writer, id, "Goodbye", "Thanks for all the fish.");
				return false;
			}
			else if (!loggedOn)
			{
				Respond(writer, id, "Error", "Permission denied");
			}
			else if (name == "queuepause")
			{
				string memberInterface = Field(action, "Interface");
				string pausedText = Field(action, "Paused");
				if ((memberInterface == null) || (pausedText == null))
				{
					Respond(writer, id, "Error", "Need 'Interface' and 'Paused' parameters.");
					return true;
				}
				bool paused = Array.IndexOf(new string[] { "yes", "true", "y", "t", "1", "on" }, pausedText.ToLowerInvariant()) >= 0;
				Respond(writer, id, "Success", paused ? "Interface paused successfully" : "Interface unpaused successfully");
				lock (sessions)
				{
					members[memberInterface] = paused;
					SendEvent("Event: QueueMemberPaused\r\nPrivilege: agent,all\r\nQueue: " + queue + "\r\nLocation: " + memberInterface +
						"\r\nMemberName: " + memberInterface + "\r\nPaused: " + (paused ? "1" : "0") + "\r\n\r\n");
				}
			}
			else
			{
				Respond(writer, id, "Error", "Invalid/unknown command");
			}
			return true;
		}

		private static void Respond(TextWriter writer, string id, string response, string message)
		{
			Write(writer, "Response: " + response + "\r\n" + (id != null ? "ActionID: " + id + "\r\n" : "") + "Message: " + message + "\r\n\r\n");
		}

		/// <summary>
		/// Sends an event to every logged-on session; called under the sessions' lock.
		/// </summary>
		private void SendEvent(string text)
		{
			foreach (TextWriter session in sessions)
			{
				try
				{
					Write(session, text);
				}
				catch (IOException)
				{
					// That session's reader ends it.
				}
			}
		}

		private static void Write(TextWriter writer, string text)
		{
			lock (writer)
			{
				writer.Write(text);
				writer.Flush();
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

		private static string Field(Dictionary<string, string> packet, string name)
		{
			string value;
			packet.TryGetValue(name, out value);
			return value;
		}

		public static void Main()
		{
			int port = Convert.ToInt32(ConfigurationManager.AppSettings["AsteriskPort"]);
			StandInAsteriskServer server = new StandInAsteriskServer(port, ConfigurationManager.AppSettings["AsteriskUserName"],
				ConfigurationManager.AppSettings["AsteriskSecret"], ConfigurationManager.AppSettings["AsteriskQueue"]);
			server.Start();
			Console.WriteLine("Asterisk stand-in: 127.0.0.1 port " + port + "; a caller's number rings the ready agents, an empty line stops it.");
			string line;
			while (!string.IsNullOrEmpty(line = Console.ReadLine()))
			{
				server.Call(line.Trim());
			}
			server.Stop();
		}
	}
}
