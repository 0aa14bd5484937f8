/*
 * Models phone call records. Calls.Fill asks the application server for call detail items matching
 * a CallFilter and turns each into a Call, using the call direction to decide which number belongs
 * to the agent. A Call exposes its recording as a local file, downloaded once into the product's
 * temporary folder, and saves only its note text back. CallTypeObjects holds one display object
 * per direction, and Call.CallTypeObject looks it up.
 */
using Table = LanmeRel.Core.Business.BusinessType;
using BusinessObject = LanmeRel.Core.Business.BusinessObject;
using IPersistentObjectOwner = LanmeRel.Core.Business.BusinessApplication;
using Settings = LanmeRel.Core.CoreConstants;
using System;
using LanmeRel.Core.Data.SqlServer;
using System.Collections.ObjectModel;
using LanmeRel.Core.Data;
using System.IO;
using LanmeRel.Core.Resources;
using LanmeRel.HelpDesk.Resources;

namespace LanmeRel.HelpDesk.Business
{
  [Table("Call", "a324357f-46b7-4876-b122-e01c251147c1")]
  public class Call : BusinessObject
  {
    Agent agent;
    Customer customer;
    string uniqueId;
    DateTime callTime;
    int billsec;
    string phone;
    CallDirection callType;
    string description;
    string contact = "";
    string fullFileName = "";

    /// <summary>
    /// The contact name is looked up from the customer by phone only when a customer is given;
    /// otherwise it stays empty.
    /// </summary>
    public Call(
      IPersistentObjectOwner application,
      Agent agent,
      Customer customer,
      string uniqueId,
      DateTime callTime,
      int billsec,
      string phone,
      string description,
      CallDirection callType
      )
      : base(application)
    {
      this.agent = agent;
      this.customer = customer;
      if (this.customer != null)
        contact = customer.GetContactNameForPhone(phone);
      this.uniqueId = uniqueId;
      this.callTime = callTime;
      this.billsec = billsec;
      this.phone = phone;
      this.description = description;
      this.callType = callType;
    }

    public override string UniqueText
    {
      get
      {
        return UniqueId;
      }
    }

    public Customer Customer
    {
      get { return customer; }
    }

    public string ContactName
    {
      get { return contact; }
    }

    public Agent Agent
    {
      get { return agent; }
    }

    public string AgentName
    {
      get
      {
        if (agent == null)
          return "";
        return agent.UserName;
      }
    }

    public string UniqueId
    {
      get { return uniqueId; }
    }

    /// <summary>
    /// The recording name is derived from the unique id; for example, "abc" gives "abc.wav".
    /// </summary>
    public string FileName
    {
      get { return uniqueId + ".wav"; }
    }

    /// <summary>
    /// Resolves the recording once and caches the path. An existing temporary file is reused;
    /// otherwise the bytes from GetCallFile are written there. If the server returns null, the
    /// field stays empty, this read returns an empty string, and the next read tries again.
    /// </summary>
    public string FullFileName
    {
      get
      {
        if (fullFileName == "")
        {
          string tempFullFileName = Path.Combine(Settings.CreateTemporaryFileDirectory(Application.ProductName), FileName);

          if (Settings.ExistsTemporaryFile(FileName, Application.ProductName))
            fullFileName = tempFullFileName;
          else
          {
            byte[] buf = ((HelpDeskApplication)Application).HelpDeskApplicationServer.GetCallFile(uniqueId);
            if (buf != null)
            {
              File.WriteAllBytes(tempFullFileName, buf);
              fullFileName = tempFullFileName;
            }
          }
        }
        return fullFileName;
      }
    }

    public DateTime CallTime
    {
      get { return callTime; }
    }

    public int Billsec
    {
      get { return billsec; }
    }

    public string Phone
    {
      get { return phone; }
    }

    public string Description
    {
      get { return description; }
      set { description = value; }
    }

    public CallDirection CallType
    {
      get { return callType; }
    }

    /// <summary>
    /// Looks up the display object for this call's direction in the application's shared list.
    /// </summary>
    public CallTypeObject CallTypeObject
    {
      get { return ((HelpDeskApplication)Application).CallingTypeObjects.GetCallType(CallType); }
    }

    /// <summary>
    /// Only the note persists: the description is sent with the unique id, and no other field is
    /// written.
    /// </summary>
    public override void Save()
    {
      ((HelpDeskApplication)Application).HelpDeskApplicationServer.UpdateNote(description, uniqueId);
    }

    public enum CallDirection
    {
      Inbound = 1,
      Outbound = 2
    }
  }

  [Table("Calls", "5498ebc1-8300-48eb-bb65-f31c76ad4001")]
  public class Calls : LanmeRel.Core.Business.BusinessObjects<Call>
  {
    public Calls(IPersistentObjectOwner application)
      : base(application)
    { }

    /// <summary>
    /// Appends one Call per server item, passing a null customer so that ContactName stays empty.
    /// For Inbound, the agent is found by Dst and the phone is Src; for example, Src 555 and Dst
    /// 201 give the agent for 201 and phone 555. Outbound swaps the two, and any other CallType
    /// leaves the agent null and the phone empty.
    /// </summary>
    public void Fill(CallFilter filter)
    {
      Collection<CallDetailItem> items = ((HelpDeskApplication)Application).HelpDeskApplicationServer.GetCallDetailItems(filter);
      foreach (CallDetailItem item in items)
      {
        string phone = "";
        Agent agent = null;
        if (filter.CallType == Call.CallDirection.Inbound)
        {
          agent = ((HelpDeskApplication)Application).Agents.GetAgentByPhone(item.Dst);
          phone = item.Src;
        }
        if (filter.CallType == Call.CallDirection.Outbound)
        {
          agent = ((HelpDeskApplication)Application).Agents.GetAgentByPhone(item.Src);
          phone = item.Dst;
        }
        Call call = new Call(base.Application, agent, null, item.UniqueId, item.CallDate,
          item.Billsec, phone,
          item.Note,
          filter.CallType);

        Add(call);
      }
    }
  }

  public class CallTypeObject : BusinessObject
  {
    Call.CallDirection callingType;
    string text;

    internal CallTypeObject(IPersistentObjectOwner application, Call.CallDirection callingType, string text)
      : base(application)
    {
      this.callingType = callingType;
      this.text = text;
    }

    public override string UniqueText
    {
      get { return text; }
    }

    public string Name
    {
      get { return text; }
    }

    public Call.CallDirection CallingType
    {
      get { return callingType; }
    }
  }

  public class CallTypeObjects : LanmeRel.Core.Business.BusinessObjects<CallTypeObject>
  {
    /// <summary>
    /// Holds exactly the two directions from construction on, each with its localized text.
    /// </summary>
    internal CallTypeObjects(IPersistentObjectOwner application)
      : base(application)
    {
      Add(new CallTypeObject(Application, Call.CallDirection.Inbound, Texts.Inbound));
      Add(new CallTypeObject(Application, Call.CallDirection.Outbound, Texts.Outbound));
    }

    /// <summary>
    /// Uses a linear search and returns null for a direction not in the list.
    /// </summary>
    public CallTypeObject GetCallType(Call.CallDirection callingType)
    {
      foreach (CallTypeObject call in this)
      {
        if (call.CallingType == callingType)
          return call;
      }
      return null;
    }
  }

  [System.Serializable]
  public class CallDetailItem
  {
    public int Id;
    public DateTime CallDate;
    public string Src;
    public string Dst;
    public int Billsec;
    public string UniqueId;
    public int Duration;
    public string Note = "";
  }

  /// <summary>
  /// Passed whole to GetCallDetailItems. CallType also decides, in Calls.Fill, which end of each
  /// call is the agent.
  /// </summary>
  [System.Serializable]
  public class CallFilter : LanmeRel.Core.Business.CustomFilterBase<Call>
  {
    public int Id;
    public int Billsec;
    public Call.CallDirection CallType;
    public DateTime? CallDateFrom = null;
    public DateTime? CallDateTo = null;
    public string Src = "";
    public string Dst = "";
    public string UniqueId = "";
    public string Note = "";
  }
}
