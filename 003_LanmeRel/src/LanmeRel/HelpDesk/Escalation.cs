/*
 * Records technician assignments on a help desk request: handling, work, arrival and departure
 * times, plus text notes. Each Escalation is a row of the request escalation table tied to its
 * Request. Saving copies the request id into the row and, for a newly added row, notifies the
 * technician through the application. Escalations loads the rows for one request by its id.
 */
using Table = LanmeRel.Core.Business.BusinessType;
using DbPersistent = LanmeRel.Core.Business.PersistentObject;
using IPersistentObjectOwner = LanmeRel.Core.Business.BusinessApplication;
using DbPersistentRow = LanmeRel.Core.Data.DaoRow;
using TableBase = LanmeRel.Core.Data.MapTable;
using DataFilter = LanmeRel.Core.Data.IDataFilter;
using PersistentState = LanmeRel.Core.Data.RowState;
using EscalationTable = LanmeRel.HelpDesk.Data.THdRequestEscalation;
using ValidationStatus = LanmeRel.Core.Business.IValidation;
using ValidationStatusCollection = LanmeRel.Core.Business.ValidationCollection;
using NullDateTimeValidationStatus = LanmeRel.Core.Business.DateRequiredValidation;
using EmptyPersistentObjectValidationStatus = LanmeRel.Core.Business.RequiredValidation;
using DateTimeRangeValidationStatus = LanmeRel.Framework.Business.DateRangeValidation;
using System;
using System.Data.Common;
using LanmeRel.Core.Data.SqlServer;
using LanmeRel.Core.Resources;
using LanmeRel.Core.Data;
using LanmeRel.HelpDesk.Resources;

namespace LanmeRel.HelpDesk.Business
{
  [Table("Escalation", "739255e8-022c-4ab4-996b-11e7fb834f37")]
  public class Escalation : DbPersistent
  {
    public const int MaxLengthInfo = 10000;
    public const int MaxLengthInternalInfo = 512;

    Request request;

    /// <summary>
    /// Creates a new escalation for a request, with HandleTime defaulting to the current local
    /// time.
    /// </summary>
    public Escalation(Request request)
      : base(request.Application)
    {
      this.request = request;
      HandleTime = DateTime.Now;
    }

    /// <summary>
    /// Loads the escalation by id, then finds its request through a new Requests collection, using
    /// the id_request column of the loaded row.
    /// </summary>
    public Escalation(IPersistentObjectOwner application, int id)
      : base(application, id)
    {
      Requests hdr = new Requests(application);

      request = hdr.GetById(IdRequest);
    }

    internal Escalation(DbPersistentRow row, Request request)
      : base(request.Application, row)
    {
      this.request = request;
    }

    public override string UniqueText
    {
      get
      {
        return "";
      }
    }

    public int IdRequest
    {
      get { return GetInt("id_request"); }
    }

    public Request Request
    {
      get { return request; }
    }

    public Employee Technician
    {
      get { return GetReference("id_technician", ((HelpDeskApplication)Application).Employees); }
      set { SetReference("id_technician", value); }
    }

    public string Info
    {
      get { return GetString("info"); }
      set { SetValue("info", value); }
    }

    /// <summary>
    /// HTML-encodes the text and converts CRLF line breaks.
    /// </summary>
    public string InfoHtml
    {
      get { return System.Net.WebUtility.HtmlEncode(Info).Replace("\r\n", "<br/>"); }
    }

    public string InternalInfo
    {
      get { return GetString("internal_info"); }
      set { SetValue("internal_info", value); }
    }

    /// <summary>
    /// Encoding runs before the replace, so the inserted &lt;br/&gt; tags are not escaped; for
    /// example, "a&lt;b\r\nc" becomes "a&amp;lt;b&lt;br/&gt;c". A lone \n is not converted.
    /// </summary>
    public string InternalInfoHtml
    {
      get { return System.Net.WebUtility.HtmlEncode(InternalInfo).Replace("\r\n", "<br/>"); }
    }

    public DateTime HandleTime
    {
      get { return GetDateTime("handle_time"); }
      set { SetValue("handle_time", value); }
    }

    public DateTime? WorkStartTime
    {
      get { return GetNullableDateTime("work_start_time"); }
      set { SetValue("work_start_time", value); }
    }

    public DateTime? WorkEndTime
    {
      get { return GetNullableDateTime("work_end_time"); }
      set { SetValue("work_end_time", value); }
    }

    public DateTime? ArriveTime
    {
      get { return GetNullableDateTime("arrive_time"); }
      set { SetValue("arrive_time", value); }
    }

    public DateTime? DepartureTime
    {
      get { return GetNullableDateTime("departure_time"); }
      set { SetValue("departure_time", value); }
    }

    /// <summary>
    /// The state is read before base.Save so that the check reflects whether this save inserted the
    /// row. Saving an existing row sends no notification here.
    /// </summary>
    public override void Save()
    {
      SetValue("id_request", request.Id);

      PersistentState state = this.State;

      base.Save();

      if (state == PersistentState.AddedRow)
        ((HelpDeskApplication)Application).NotifyTechnicianNewTask(this);
    }

    protected override TableBase GetTable()
    {
      return EscalationTable.Instance;
    }

    /// <summary>
    /// Combines four checks: handle time against work start, work start against work end, arrival
    /// against departure, and that a technician is set.
    /// </summary>
    public override ValidationStatus Validate()
    {
      ValidationStatusCollection vsc = new ValidationStatusCollection();

      vsc.Add(GetHandleTimeStatus(new DateTime?(HandleTime), WorkStartTime));
      vsc.Add(GetWorkTimeStatus(WorkStartTime, WorkEndTime));
      vsc.Add(GetArriveTimeStatus(ArriveTime, DepartureTime));

      vsc.Add(GetTechnicianStatus(Technician));

      return vsc;
    }

    /// <summary>
    /// A null handle time gives a required-value status; otherwise the handle time is range-checked
    /// against the work start. Validate always passes a value, so only direct callers reach the
    /// null branch.
    /// </summary>
    public ValidationStatus GetHandleTimeStatus(DateTime? handleTime, DateTime? workStartTime)
    {
      if (handleTime == null)
        return new NullDateTimeValidationStatus(handleTime, Texts.HandleTime);
      return new DateTimeRangeValidationStatus(handleTime, Texts.HandleTime, workStartTime, Texts.WorkStartTime);
    }

    public ValidationStatus GetWorkTimeStatus(DateTime? workStartTime, DateTime? workEndTime)
    {
      return new DateTimeRangeValidationStatus(workStartTime, Texts.WorkStartTime, workEndTime, Texts.WorkEndTime);
    }

    public ValidationStatus GetArriveTimeStatus(DateTime? arriveTime, DateTime? departureTime)
    {
      return new DateTimeRangeValidationStatus(arriveTime, Texts.LocalityArriveTime, departureTime, Texts.LocalityDepartureTime);
    }

    /// <summary>
    /// Reports a missing technician as a required-value failure.
    /// </summary>
    public ValidationStatus GetTechnicianStatus(Employee technician)
    {
      return new EmptyPersistentObjectValidationStatus(technician, Texts.Technician);
    }
  }

  [Table("Escalations", "c520a27b-ce66-43f2-94c4-418dca17d14f")]
  public class Escalations : LanmeRel.Core.Business.PersistentObjects<Escalation>
  {
    Request request;

    public Escalations(Request request)
      : base(request.Application)
    {
      if (request == null)
        throw new ArgumentNullException("request");

      this.request = request;
      this.IsDictionary = false;
    }

    public Request Request
    {
      get { return request; }
    }

    /// <summary>
    /// Each loaded row shares this collection's request.
    /// </summary>
    protected override Escalation GetNewPersistentObject(DbPersistentRow row)
    {
      Escalation result = new Escalation(row, request);

      return result;
    }

    protected override TableBase GetTable()
    {
      return EscalationTable.Instance;
    }

    /// <summary>
    /// An unsaved request has no id and so no stored escalations, and nothing is loaded. Otherwise
    /// the rows are filtered by the request id.
    /// </summary>
    public void Fill()
    {
      if (!request.Id.HasValue)
        return;
      DataFilter filter = EscalationTable.Instance.CreateByIdRequest(request.Id.Value);
      Fill(filter);
    }
  }
}
