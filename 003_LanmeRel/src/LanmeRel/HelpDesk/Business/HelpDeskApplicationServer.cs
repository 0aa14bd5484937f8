/*
 * Client-side wrapper around the inherited fApplicationServer field. Each public method casts that
 * field to IHelpDeskApplicationServer and passes its arguments and result through unchanged.
 * CreateApplicationServer builds an instance from appSettings, and LogonCustomer adds local setup
 * after the remote call. The other methods add no logic of their own, so errors from the cast or
 * the remote call reach the caller as they are.
 */
using System;
using System.Net.Mail;
using System.Configuration;
using LanmeRel.Core.Data;
using LanmeRel.Core.Data.Remoting;
using LanmeRel.HelpDesk.Business;
using System.Collections.ObjectModel;
using System.Collections.Specialized;

namespace LanmeRel.HelpDesk.Business
{
	/// <summary>
	/// Client-side proxy that forwards each call to the remote server object through the IHelpDeskApplicationServer
	/// interface. Logon also initializes the returned security manager locally.
	/// </summary>
	public class HelpDeskApplicationServer : Core.Data.Remoting.T112, IHelpDeskApplicationServer, Core.Data.Remoting.T111
	{
		#region Constructors

		/// <summary>
		/// The name, port and protocol go to the base constructor unchanged and are not checked
		/// here.
		/// </summary>
		public HelpDeskApplicationServer(string applicationServerName, int port, string protocol)
			: base(applicationServerName, port, protocol)
		{
		}

		#endregion

		#region Public Methods

		public AuthenticationResult LogonCustomer(string loginName, string password)
		{
			// The cast through object is needed because the field's static type does not implement
			// IHelpDeskApplicationServer; it throws if the remote object does not.
			AuthenticationResult securityManager = ((IHelpDeskApplicationServer)(object)fApplicationServer).LogonCustomer(loginName, password);
			// Must run before the manager is returned, otherwise callers get a manager without
			// local setup.
			LogonEmployee(securityManager);
			return securityManager;
		}

		/// <summary>
		/// Reads name, protocol and port from appSettings. A missing port key converts to 0, and a
		/// non-numeric one throws FormatException.
		/// </summary>
		public static HelpDeskApplicationServer CreateApplicationServer()
		{
			// A missing name or protocol key gives null, which is passed on to the constructor
			// without a check.
			string ApplicationServerName = ConfigurationManager.AppSettings["ApplicationServerName"];
			string ApplicationServerProtocol = ConfigurationManager.AppSettings["ApplicationServerProtocol"];
			int ApplicationServerPort = System.Convert.ToInt32(ConfigurationManager.AppSettings["ApplicationServerPort"]);
			return new HelpDeskApplicationServer(ApplicationServerName, ApplicationServerPort, ApplicationServerProtocol);
		}

		/// <summary>
		/// DeliveredMessages.Fill calls this before it loads its rows.
		/// </summary>
		public void RefreshMessages()
		{
			((IHelpDeskApplicationServer)(object)fApplicationServer).RefreshMessages();
		}

		public void RefreshEmployees()
		{
			((IHelpDeskApplicationServer)(object)fApplicationServer).RefreshEmployees();
		}

		public void RefreshCustomers()
		{
			((IHelpDeskApplicationServer)(object)fApplicationServer).RefreshCustomers();
		}

		/// <summary>
		/// This overload returns nothing. The overload that takes StringCollection recipients
		/// returns a SendMailResult from the server.
		/// </summary>
		public void SendMail(string to, string subject, string body, MailPriority priority, string textAttachment)
		{
			((IHelpDeskApplicationServer)(object)fApplicationServer).SendMail(to, subject, body, priority, textAttachment);
		}

		public void SaveProject(int idProjectGroup, int idProjectManager, int idCustomer, int projectNumber,
			string projectName, DateTime created)
		{
			((IHelpDeskApplicationServer)(object)fApplicationServer).SaveProject(idProjectGroup, idProjectManager, idCustomer,
				projectNumber, projectName, created);
		}

		/// <summary>
		/// When the remote object derives from HelpDeskApplicationServerBase, the name is resolved
		/// inside its Templates folder, and a missing file throws instead of returning null.
		/// </summary>
		public byte[] GetTemplate(string templateName)
		{
			return ((IHelpDeskApplicationServer)(object)fApplicationServer).GetTemplate(templateName);
		}

		public bool ExistsTemplate(string templateName)
		{
			return ((IHelpDeskApplicationServer)(object)fApplicationServer).ExistsTemplate(templateName);
		}

		/// <summary>
		/// When the remote object derives from HelpDeskApplicationServerBase, a missing attachment
		/// returns null, so callers must check the result.
		/// </summary>
		public byte[] GetAttachment(string fileName)
		{
			return ((IHelpDeskApplicationServer)(object)fApplicationServer).GetAttachment(fileName);
		}

		public void SaveAttachment(byte[] content, string fileName)
		{
			((IHelpDeskApplicationServer)(object)fApplicationServer).SaveAttachment(content, fileName);
		}

		public void DeleteAttachment(string fileName)
		{
			((IHelpDeskApplicationServer)(object)fApplicationServer).DeleteAttachment(fileName);
		}

		/// <summary>
		/// The base server implementation returns null, not an empty array, for a folder that does
		/// not exist.
		/// </summary>
		public AttachmentFileInfo[] GetAttachmentsFileInfo(string directory)
		{
			return ((IHelpDeskApplicationServer)(object)fApplicationServer).GetAttachmentsFileInfo(directory);
		}

		public SendMailResult SendMail(StringCollection to, StringCollection cc, StringCollection bcc, string subject,
			string body, MailPriority priority, string directory)
		{
			return ((IHelpDeskApplicationServer)(object)fApplicationServer).SendMail(to, cc, bcc, subject, body, priority, directory);
		}

		public Collection<CallDetailItem> GetCallDetailItems(CallFilter filter)
		{
			return ((IHelpDeskApplicationServer)(object)fApplicationServer).GetCallDetailItems(filter);
		}

		public void UpdateNote(string note, string uniqueId)
		{
			((IHelpDeskApplicationServer)(object)fApplicationServer).UpdateNote(note, uniqueId);
		}

		public byte[] GetCallFile(string uniqueId)
		{
			return ((IHelpDeskApplicationServer)(object)fApplicationServer).GetCallFile(uniqueId);
		}

		/// <summary>
		/// Here a call is identified by an int id, while UpdateNote and GetCallFile identify it by
		/// a uniqueId string.
		/// </summary>
		public void DeleteCall(int id)
		{
			((IHelpDeskApplicationServer)(object)fApplicationServer).DeleteCall(id);
		}

		/// <summary>
		/// The base server implementation returns null unless a derived server overrides this
		/// method.
		/// </summary>
		public AsteriskServer GetAsteriskServer()
		{
			return ((IHelpDeskApplicationServer)(object)fApplicationServer).GetAsteriskServer();
		}

		#endregion
	}
}
