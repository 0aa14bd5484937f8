/*
 * Base for a remotable help desk server that gives file access for the license, templates and
 * attachments, plus overridable hooks for messages, logon, mail, projects and call records. The
 * key file sits beside the entry assembly, while Templates and Attachments sit under that folder's
 * parent. Every template and attachment name passes through CombineWithin, which resolves it and
 * rejects results that fall outside the base folder. Most other members default to doing nothing,
 * returning null or returning an empty collection; subclasses must supply Name, both logons, the
 * list-based SendMail and Test.
 */
using System;
using System.Net.Mail;
using LanmeRel.Core.Data;
using LanmeRel.Core.Data.Remoting;
using LanmeRel.HelpDesk.Business;
using System.Reflection;
using System.IO;
using System.Collections.Specialized;
using System.Collections.ObjectModel;

namespace LanmeRel.HelpDesk.Business
{
	public abstract class HelpDeskApplicationServerBase : MarshalByRefObject, IHelpDeskApplicationServer, Core.Data.Remoting.T111
	{
		#region Properties

		public byte[] License
		{
			get
			{
				// Reads HelpDesk.key from the entry assembly's folder on every access; a missing
				// file makes File.ReadAllBytes throw.
				return File.ReadAllBytes(
					Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location), "HelpDesk.key")
					);
			}
		}

		public abstract string Name { get; }

		#endregion

		#region Methods

		#region Private Methods

		/// <summary>
		/// Returns the parent of the entry assembly's folder, for example an executable in
		/// C:\App\bin gives C:\App.
		/// </summary>
		protected string GetRoot()
		{
			string directory = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
			DirectoryInfo directoryInfo = Directory.GetParent(directory);
			return directoryInfo.FullName;
		}

		protected string GetTemplatesDirectory()
		{
			return Path.Combine(GetRoot(), "Templates");
		}

		protected string GetAttachmentsDirectory()
		{
			return Path.Combine(GetRoot(), "Attachments");
		}

		/// <summary>
		/// Resolves relativePath against the base and accepts only the base itself or a path below
		/// it, compared case-insensitively. The separator appended before StartsWith keeps a
		/// sibling such as Attachments2 from passing as inside Attachments. For example, "..\x"
		/// from Attachments resolves next to it and throws. An absolute relativePath replaces the
		/// base in Path.Combine and is rejected unless it lies inside the base.
		/// </summary>
		protected static string CombineWithin(string baseDirectory, string relativePath)
		{
			// Trailing separators are trimmed so the equality and prefix checks behave the same
			// whether or not the base ends with one.
			string basePath = Path.GetFullPath(baseDirectory).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
			string fullPath = Path.GetFullPath(Path.Combine(basePath, relativePath));

			if (!string.Equals(fullPath, basePath, StringComparison.OrdinalIgnoreCase) &&
				!fullPath.StartsWith(basePath + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase))
			{
				throw new ArgumentException("Path is outside of the base directory.", "relativePath");
			}

			return fullPath;
		}

		#endregion

		public byte[] GetTemplate(string templateName)
		{
			string filePath = CombineWithin(GetTemplatesDirectory(), templateName);
			return File.ReadAllBytes(filePath);
		}

		public bool ExistsTemplate(string templateName)
		{
			string path = CombineWithin(GetTemplatesDirectory(), templateName);
			return File.Exists(path);
		}

		public byte[] GetAttachment(string fileName)
		{
			string filePath = CombineWithin(GetAttachmentsDirectory(), fileName);

			// A missing attachment gives null rather than an exception.
			if (File.Exists(filePath))
			{
				return File.ReadAllBytes(filePath);
			}

			return null;
		}

		public void SaveAttachment(byte[] content, string fileName)
		{
			string filePath = CombineWithin(GetAttachmentsDirectory(), fileName);
			DirectoryInfo directoryInfo = Directory.GetParent(filePath);

			// Missing folders on the way to the file are created, so names with subfolders work;
			// File.WriteAllBytes then overwrites any existing file.
			if (!Directory.Exists(directoryInfo.FullName))
			{
				Directory.CreateDirectory(directoryInfo.FullName);
			}

			File.WriteAllBytes(filePath, content);
		}

		public void DeleteAttachment(string fileName)
		{
			string filePath = CombineWithin(GetAttachmentsDirectory(), fileName);
			DirectoryInfo directoryInfo = Directory.GetParent(filePath);

			// A missing file is ignored. When the file lay directly in Attachments and was its
			// last entry, the Attachments folder itself is removed; SaveAttachment recreates
			// folders as needed.
			if (File.Exists(filePath))
			{
				File.Delete(filePath);

				// Removes the folder once nothing is left in it, neither files nor subfolders.
				if (Directory.GetFileSystemEntries(directoryInfo.FullName).Length == 0)
				{
					Directory.Delete(directoryInfo.FullName);
				}
			}
		}

		/// <summary>
		/// Lists only files directly in the folder, not subfolders. Returns null, not an empty
		/// array, when the folder does not exist.
		/// </summary>
		public AttachmentFileInfo[] GetAttachmentsFileInfo(string directory)
		{
			string fullDirectory = CombineWithin(GetAttachmentsDirectory(), directory);
			AttachmentFileInfo[] fileInfo = null;

			if (Directory.Exists(fullDirectory))
			{
				string[] files = Directory.GetFiles(fullDirectory);
				fileInfo = new AttachmentFileInfo[files.Length];
				int i = 0;

				foreach (string file in files)
				{
					FileInfo fi = new FileInfo(file);
					fileInfo[i] = new AttachmentFileInfo(fi.Name, fi.Length, fi.LastWriteTime);
					i++;
				}
			}

			return fileInfo;
		}

		/// <summary>
		/// Refresh hooks default to no-ops; subclasses override the ones they support.
		/// </summary>
		public virtual void RefreshMessages()
		{
		}

		public virtual void RefreshEmployees()
		{
		}

		public virtual void RefreshCustomers()
		{
		}

		public abstract AuthenticationResult LogonEmployee(string loginName, string password);

		public abstract AuthenticationResult LogonCustomer(string loginName, string password);

		public virtual void SaveProject(int idProjectGroup, int idProjectManager, int idCustomer, int projectNumber,
			string projectName, DateTime created)
		{
		}

		public virtual void Logout()
		{
		}

		/// <summary>
		/// This overload defaults to doing nothing, while the list-based overload below must be
		/// implemented.
		/// </summary>
		public virtual void SendMail(string to, string subject, string body, MailPriority priority, string textAttachment)
		{
		}

		public abstract SendMailResult SendMail(StringCollection to, StringCollection cc, StringCollection bcc, string subject,
			string body, MailPriority priority, string directory);

		/// <summary>
		/// Call-record members default to empty results: an empty collection, a null item or file,
		/// and no-op update and delete.
		/// </summary>
		public virtual Collection<CallDetailItem> GetCallDetailItems(CallFilter filter)
		{
			return new Collection<CallDetailItem>();
		}

		public virtual CallDetailItem GetCallDetailItem(string uniqueId)
		{
			return null;
		}

		public virtual void UpdateNote(string note, string uniqueId)
		{
		}

		public virtual byte[] GetCallFile(string uniqueId)
		{
			return null;
		}

		public virtual void DeleteCall(int id)
		{
		}

		public abstract bool Test();

		public virtual AsteriskServer GetAsteriskServer()
		{
			return null;
		}

		#endregion
	}
}
