// A plain stand-in for the remote application server (another program): it hosts the project's own
// server base HelpDeskApplicationServerBase over .NET Remoting on 127.0.0.1, with the protocol and port from its settings, for
// as long as its process runs. It reads and notes the calls of its demo database's cdr table, serves
// their recordings from its recordings folder, and delivers sent e-mail as .eml files into its pickup
// folder (no SMTP server). It holds no licence: the licence is read beside its executable like the
// real server's.
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Configuration;
using System.IO;
using System.Net.Mail;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Runtime.Remoting.Channels.Tcp;
using LanmeRel.HelpDesk.Business;
using LanmeRel.HelpDesk.Data;
using LanmeRel.Core.Data;
using LanmeRel.Core.Data.Remoting;
using LanmeRel.Core.Data.SqlServerCe;

namespace ApplicationServer
{
	public class StandInApplicationServer : HelpDeskApplicationServerBase
	{
		private DataFactory dataFactory;

		public StandInApplicationServer()
		{
			dataFactory = new SqlCeFactory("Data Source=" + Path.Combine(GetRoot(), @"Data\HelpDesk.sdf") + "; Password=");
		}

		public override string Name
		{
			get { return "Stand-in"; }
		}

		public override AuthenticationResult LogonEmployee(string loginName, string password)
		{
			return CoreSecurity.M161(dataFactory, loginName, password, this.License);
		}

		public override AuthenticationResult LogonCustomer(string loginName, string password)
		{
			throw new NotSupportedException("The stand-in server logs on employees only.");
		}

		public override bool Test()
		{
			return true;
		}

		/// <summary>
		/// Composes the message as the program hands it, with the files of its attachments folder, and
		/// delivers it as an .eml file into the pickup folder; a failure is the result's error.
		/// </summary>
		public override SendMailResult SendMail(StringCollection to, StringCollection cc, StringCollection bcc, string subject, string body, MailPriority priority, string directory)
		{
			SendMailResult result = new SendMailResult();
			try
			{
				using (MailMessage message = new MailMessage())
				{
					message.From = new MailAddress(ConfigurationManager.AppSettings["MailFrom"]);
					foreach (string address in to)
						message.To.Add(address);
					foreach (string address in cc)
						message.CC.Add(address);
					foreach (string address in bcc)
						message.Bcc.Add(address);
					message.Subject = subject;
					message.Body = body;
					message.Priority = priority;
					string attachments = CombineWithin(GetAttachmentsDirectory(), directory);
					if (Directory.Exists(attachments))
					{
						foreach (string file in Directory.GetFiles(attachments))
							message.Attachments.Add(new System.Net.Mail.Attachment(file));
					}
					Deliver(message);
				}
				result.SentTime = DateTime.Now;
			}
			catch (Exception e)
			{
				result.Error = e.Message;
			}
			return result;
		}

		/// <summary>
		/// Delivers a notification the program composed (a request's or task's) the same way, with its
		/// text attachment, if any, as a text file.
		/// </summary>
		public override void SendMail(string to, string subject, string body, MailPriority priority, string textAttachment)
		{
			using (MailMessage message = new MailMessage(ConfigurationManager.AppSettings["MailFrom"], to, subject, body))
			{
				message.Priority = priority;
				if (textAttachment != null)
					message.Attachments.Add(System.Net.Mail.Attachment.CreateAttachmentFromString(textAttachment, "Request.txt"));
				Deliver(message);
			}
		}

		/// <summary>
		/// Writes the message as an .eml file into the pickup folder; no SMTP server is contacted.
		/// </summary>
		private void Deliver(MailMessage message)
		{
			using (SmtpClient client = new SmtpClient())
			{
				client.DeliveryMethod = SmtpDeliveryMethod.SpecifiedPickupDirectory;
				client.PickupDirectoryLocation = Directory.CreateDirectory(Folder("MailPickupDirectory")).FullName;
				client.Send(message);
			}
		}

		/// <summary>
		/// The cdr rows of the filter's call type, within its call dates, whose caller, called number,
		/// unique id and note hold what the filter's fields hold (an empty field leaves its column free).
		/// </summary>
		public override Collection<CallDetailItem> GetCallDetailItems(CallFilter filter)
		{
			CallDetailRecordTable cdr = CallDetailRecordTable.Instance;
			DataFilterGroup condition = new DataFilterGroup(LogicalOperator.OperatorAND);
			condition.Add(new RelationalCondition(((int)filter.CallType).ToString(), cdr.Columns[CallDetailRecordTable.ColumnCallType]));
			condition.Add(cdr.WithCalldateBetween(filter.CallDateFrom, filter.CallDateTo));
			if (!string.IsNullOrEmpty(filter.Src))
				condition.Add(cdr.WithSrc(filter.Src));
			if (!string.IsNullOrEmpty(filter.Dst))
				condition.Add(cdr.WithDst(filter.Dst));
			if (!string.IsNullOrEmpty(filter.UniqueId))
				condition.Add(cdr.WithUniqueId(filter.UniqueId));
			if (!string.IsNullOrEmpty(filter.Note))
				condition.Add(cdr.WithUserfield(filter.Note));

			Collection<CallDetailItem> items = new Collection<CallDetailItem>();
			foreach (DaoRow row in cdr.GetRows(dataFactory, condition))
			{
				CallDetailItem item = new CallDetailItem();
				item.UniqueId = (string)Value(row, CallDetailRecordTable.ColumnUniqueId);
				item.CallDate = Convert.ToDateTime(Value(row, CallDetailRecordTable.ColumnCalldate));
				item.Billsec = Convert.ToInt32(Value(row, CallDetailRecordTable.ColumnBillsec));
				item.Src = (string)Value(row, CallDetailRecordTable.ColumnSrc);
				item.Dst = (string)Value(row, CallDetailRecordTable.ColumnDst);
				item.Note = (string)Value(row, CallDetailRecordTable.ColumnUserfield) ?? "";
				items.Add(item);
			}
			return items;
		}

		/// <summary>
		/// Writes the note into the userfield of the call with this unique id.
		/// </summary>
		public override void UpdateNote(string note, string uniqueId)
		{
			IDataFilter call = new RelationalCondition(uniqueId, CallDetailRecordTable.Instance.Columns[CallDetailRecordTable.ColumnUniqueId]);
			DaoRow row = CallDetailRecordTable.Instance.GetRowByUniqueKey(dataFactory, call);
			if (row == null)
			{
				throw new RowNotFoundException(LanmeRel.Core.Resources.CoreTexts.RowNotFoundFormat(CallDetailRecordTable.ColumnUniqueId, uniqueId), null);
			}
			row.GetField(CallDetailRecordTable.Table, CallDetailRecordTable.ColumnUserfield).Value = note;
			CallDetailRecordTable.Instance.Update(dataFactory, row, call);
		}

		/// <summary>
		/// The recording of the call, "unique id.wav" in the recordings folder; null when there is none.
		/// </summary>
		public override byte[] GetCallFile(string uniqueId)
		{
			string file = CombineWithin(Folder("RecordingsDirectory"), uniqueId + ".wav");
			return File.Exists(file) ? File.ReadAllBytes(file) : null;
		}

		/// <summary>
		/// The published object has no lease, so it answers for as long as the process runs.
		/// </summary>
		public override object InitializeLifetimeService()
		{
			return null;
		}

		private static object Value(DaoRow row, string column)
		{
			object value = row.GetField(CallDetailRecordTable.Table, column).Value;
			return value == DBNull.Value ? null : value;
		}

		/// <summary>
		/// The folder a setting names, relative to the server's root (the parent of its folder).
		/// </summary>
		private string Folder(string setting)
		{
			return Path.Combine(GetRoot(), ConfigurationManager.AppSettings[setting]);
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
