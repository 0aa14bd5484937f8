// A plain stand-in for the remote application server (another program): it hosts the project's own
// server base T185 over .NET Remoting on 127.0.0.1, with the protocol and port from its settings. It
// holds no licence: the licence is read beside its executable like the real server's.
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Configuration;
using System.IO;
using System.Net.Mail;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Runtime.Remoting.Channels.Tcp;
using N0.N1.N12;
using N0.N3.N6;
using N0.N3.N6.N7;
using N0.N3.N6.N8;

namespace ApplicationServer
{
	public class StandInApplicationServer : T185
	{
		private T75 dataFactory;

		public StandInApplicationServer()
		{
			dataFactory = new T116("Data Source=" + Path.Combine(GetRoot(), @"Data\HelpDesk.sdf") + "; Password=");
		}

		public override string Name
		{
			get { return "Stand-in"; }
		}

		public override T114 LogonEmployee(string loginName, string password)
		{
			return T115.M161(dataFactory, loginName, password, this.License);
		}

		public override T114 LogonCustomer(string loginName, string password)
		{
			throw new NotSupportedException("The stand-in server logs on employees only.");
		}

		public override bool Test()
		{
			return true;
		}

		public override T187 SendMail(StringCollection to, StringCollection cc, StringCollection bcc, string subject, string body, MailPriority priority, string directory)
		{
			T187 result = new T187();
			result.Error = "The stand-in server sends no mail.";
			return result;
		}

		/// <summary>
		/// Names the Asterisk stand-in (stubs/Asterisk) by the host, port, manager user and secret in
		/// this server's settings.
		/// </summary>
		public override AsteriskServer GetAsteriskServer()
		{
			return new AsteriskServer(ConfigurationManager.AppSettings["AsteriskHostName"], Convert.ToInt32(ConfigurationManager.AppSettings["AsteriskPort"]),
				ConfigurationManager.AppSettings["AsteriskUserName"], ConfigurationManager.AppSettings["AsteriskSecret"]);
		}

		/// <summary>
		/// Registers the server channel on 127.0.0.1 (tcp) or the port's name (ipc) and publishes a
		/// server object as "ApplicationServer", the address the program's client asks for.
		/// </summary>
		public static void Publish(string protocol, int port)
		{
			IChannel channel;
			if (protocol == "ipc")
			{
				channel = new IpcServerChannel("ApplicationServer", port.ToString());
			}
			else
			{
				Hashtable properties = new Hashtable();
				properties["name"] = "ApplicationServer";
				properties["port"] = port;
				properties["bindTo"] = "127.0.0.1";
				channel = new TcpServerChannel(properties, null);
			}
			ChannelServices.RegisterChannel(channel, false);
			RemotingServices.Marshal(new StandInApplicationServer(), "ApplicationServer");
		}

		public static void Main()
		{
			string protocol = ConfigurationManager.AppSettings["ApplicationServerProtocol"];
			int port = Convert.ToInt32(ConfigurationManager.AppSettings["ApplicationServerPort"]);
			Publish(protocol, port);
			Console.WriteLine("Application server stand-in: " + protocol + " port " + port + "; Enter stops it.");
			Console.ReadLine();
		}
	}
}
