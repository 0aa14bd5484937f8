/*
 * Manages files attached to customers, employees, requests, agreements, messages, sent messages
 * and installations, stored by the help desk application server in one folder per owner.
 * Attachments.Fill lists the owner's folder and wraps each file in an Attachment that holds only
 * metadata, so bytes are fetched when Content is read. New or changed bytes stay in memory until
 * Save uploads them. Delete removes the server file at once and flags the object, and
 * Attachments.Save then drops the flagged entries. AttachmentFileInfo carries a file's metadata
 * without its bytes.
 */
using Table = LanmeRel.Core.Business.BusinessType;
using BusinessObject = LanmeRel.Core.Business.BusinessObject;
using DbPersistent = LanmeRel.Core.Business.PersistentObject;
using HelpDeskMessage = LanmeRel.HelpDesk.Business.DeliveredMessage;
using SentHelpDeskMessage = LanmeRel.HelpDesk.Business.SentMessage;
using HelpDeskApplicationFile = LanmeRel.HelpDesk.Business.AttachmentFileInfo;
using System;
using System.IO;
using LanmeRel.Core;
using LanmeRel.Core.Data;
using LanmeRel.Core.Data.SqlServer;
using System.Text;

namespace LanmeRel.HelpDesk.Business
{
  [Table("Attachment", "5eb38da6-e987-4555-aa93-14233829e25b")]
  public class Attachment : BusinessObject
  {
    private long size;
    private DateTime creationTime;

    /// <summary>
    /// The change flags are read by Content, Save, Delete and the owning collection. isNew marks
    /// bytes created in memory, isModified is set by SetContent, and isDeleted is set once the
    /// server file is removed.
    /// </summary>
    private bool isNew = false;
    private bool isModified = false;
    private bool isDeleted = false;

    private Attachments parent;

    private byte[] content = null;

    private string name = "";

    /// <summary>
    /// Used for files already on the server. No bytes are held and isNew stays false, so the first
    /// Content read downloads them.
    /// </summary>
    internal Attachment(string fileName, long size, DateTime creationTime, Attachments parent)
      : base(parent.Application)
    {
      this.name = fileName;
      this.size = size;
      this.creationTime = creationTime;
      this.parent = parent;
      this.isNew = false;
    }

    /// <summary>
    /// Creates an attachment that is not yet on the server. Its bytes stay in memory, and Size
    /// comes from their length until Save uploads them.
    /// </summary>
    public Attachment(string fileName, DateTime creationTime, byte[] content, Attachments parent)
      : base(parent.Application)
    {
      this.name = fileName;
      this.size = content.Length;
      this.creationTime = creationTime;
      this.isNew = true;
      this.content = content;
      this.parent = parent;
    }

    public override string UniqueText
    {
      get { return Name; }
    }

    internal bool IsDeleted
    {
      get { return isDeleted; }
    }

    internal bool IsNew
    {
      get { return isNew; }
    }

    internal bool IsModified
    {
      get { return isModified; }
    }

    public byte[] Content
    {
      get
      {
        // An unchanged attachment is treated as server-backed, so every read fetches the file
        // again and overwrites the field. New or modified attachments return their in-memory
        // bytes.
        if (!isNew && !isModified)
        {
          content = ((HelpDeskApplication)Application).HelpDeskApplicationServer.GetAttachment(Path.Combine(parent.GetDir(), name));
        }
        return content;
      }
    }

    public string Name
    {
      get { return name; }
    }

    public long Size
    {
      get { return size; }
    }

    public DateTime CreationTime
    {
      get { return creationTime; }
    }

    public string GetString()
    {
      return Encoding.Default.GetString(Content);
    }

    /// <summary>
    /// Replaces the bytes and marks the attachment modified. Content then stops fetching from the
    /// server, and the next Save uploads the new bytes; isNew is left as it was.
    /// </summary>
    public void SetContent(byte[] content, DateTime creationTime)
    {
      this.content = content;
      this.creationTime = creationTime;
      this.size = content.Length;

      isModified = true;
    }

    /// <summary>
    /// The flags are cleared only after the server call, so if the save throws the attachment still
    /// counts as changed and the next save writes it.
    /// </summary>
    public override void Save()
    {
      if (isNew || isModified)
      {
        ((HelpDeskApplication)Application).HelpDeskApplicationServer.SaveAttachment(content, Path.Combine(parent.GetDir(), name));
        isNew = false;
        isModified = false;
      }
    }

    /// <summary>
    /// A new attachment has no server file yet, so it returns without setting IsDeleted. Otherwise
    /// the file is removed immediately, and the flag lets Attachments.Save drop the object.
    /// </summary>
    public override void Delete()
    {
      if (isNew)
        return;

      ((HelpDeskApplication)Application).HelpDeskApplicationServer.DeleteAttachment(Path.Combine(parent.GetDir(), name));
      isDeleted = true;
    }
  }

  [Table("Attachments", "2f1afe02-a64f-422f-87fb-85d64c7563be")]
  public class Attachments : LanmeRel.Core.Business.BusinessObjects<Attachment>
  {

    private DbPersistent owner;

    public Attachments(DbPersistent owner)
      : base(owner.Application)
    {
      this.owner = owner;
    }

    /// <summary>
    /// Builds the relative folder from the owner's type and Id; for example, a Request with Id 42
    /// gives Requests\42. The tests run in order, so a later match wins, and an owner of none of
    /// these types gets just \42.
    /// </summary>
    internal string GetDir()
    {
      string dir = "";
      if (owner is Customer)
        dir = "Customers";
      if (owner is Employee)
        dir = "Employees";
      if (owner is Request)
        dir = "Requests";
      if (owner is Agreement)
        dir = "Agreements";
      if (owner is HelpDeskMessage)
        dir = "Messages";
      if (owner is SentHelpDeskMessage)
        dir = "SentMessages";
      if (owner is Installation)
        dir = "Installations";

      dir += "\\" + owner.Id.ToString();

      return dir;
    }

    /// <summary>
    /// An unsaved owner (null Id) has no folder, so nothing happens. Otherwise each listed file
    /// becomes a metadata-only Attachment, added after whatever the collection already holds.
    /// </summary>
    public void Fill()
    {
      if (owner.Id == null)
        return;

      HelpDeskApplicationFile[] files = ((HelpDeskApplication)Application).HelpDeskApplicationServer.GetAttachmentsFileInfo(GetDir());

      if (files != null)
      {
        foreach (HelpDeskApplicationFile file in files)
        {
          Attachment att = new Attachment(file.FileName, file.Size, file.CreationTime, this);
          Add(att);
        }
      }
    }

    public override void Save()
    {
      base.Save();

      // Walks backwards so that RemoveAt does not shift items still to be visited. With items 0
      // and 2 of 3 deleted, index 2 is removed, 1 stays, then 0 is removed.
      for (int i = Count - 1; i >= 0; i--)
      {
        if (this[i].IsDeleted)
          RemoveAt(i);
      }
    }

    /// <summary>
    /// Uses an exact, case-sensitive name match and ignores attachments flagged IsForDelete.
    /// </summary>
    public bool Contains(string name)
    {
      foreach (Attachment att in this)
      {
        if (att.Name == name && !att.IsForDelete)
          return true;
      }
      return false;
    }

    /// <summary>
    /// Applies the same match as Contains and returns the first hit, or null.
    /// </summary>
    public Attachment GetByName(string name)
    {
      foreach (Attachment att in this)
      {
        if (att.Name == name && !att.IsForDelete)
          return att;
      }
      return null;
    }

    /// <summary>
    /// True if any attachment is new, modified or flagged IsForDelete; false for an empty
    /// collection.
    /// </summary>
    public bool ContainsChanges()
    {
      foreach (Attachment att in this)
      {
        if (att.IsForDelete || att.IsModified || att.IsNew)
          return true;
      }
      return false;
    }
  }

  /// <summary>
  /// Returned by GetAttachmentsFileInfo; Attachments.Fill turns each entry into an Attachment.
  /// </summary>
  [Serializable]
  public class AttachmentFileInfo
  {
    string fileName;
    long size;
    DateTime creationTime;

    public AttachmentFileInfo(string fileName, long size, DateTime creationTime)
    {
      this.fileName = fileName;
      this.size = size;
      this.creationTime = creationTime;
    }

    public string FileName
    {
      get { return fileName; }
    }

    public long Size
    {
      get { return size; }
    }

    public DateTime CreationTime
    {
      get { return creationTime; }
    }
  }

  [Serializable]
  public class HelpDeskApplicationFileContent
  {
    string fileName;
    byte[] content;

    public HelpDeskApplicationFileContent(string fileName, byte[] content)
    {
      this.fileName = fileName;
      this.content = content;
    }

    public string FileName
    {
      get { return fileName; }
    }

    public byte[] Content
    {
      get { return content; }
    }
  }
}
