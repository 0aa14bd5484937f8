/*
 * Stores one service-level definition and turns its per-weekday settings into the time allowed for
 * handling a request. Each weekday has three hour limits and two time-of-day texts, each in its
 * own column, and the Get/Set pairs pick the column by DayOfWeek. CalculateDueDate checks the
 * application's bank holidays, asks CalculateDueDateForDay for the request's day, and when that
 * result runs past midnight or is missing it scans up to six following days. The result is an
 * offset from the request moment, not a calendar date, and null means no limit was found.
 */
namespace LanmeRel
{ 
namespace HelpDesk
{ 
namespace Business
{ 

#region using

using System;

#endregion

#region CLASS ServiceLevel
/// <summary>
/// Persistent entity read from and written to database columns by name through the base class's
/// GetString, GetShort, GetNullableShort and SetValue.
/// </summary>
[LanmeRel.Core.Business.BusinessType("ServiceLevel", "e81a72dc-9187-4125-bf2e-214878ab2ed5")]
    public class ServiceLevel : LanmeRel.Core.Business.PersistentObject
    {

    #region public Fields
        /// <summary>
        /// Upper length of Name that CreateRuleName enforces.
        /// </summary>
        public const int MaxLengthName = 32;
        public const int MaxLengthTime = 5;
    #endregion

    #region Constructors
    /// <summary>
    /// Creates an unsaved service level; the row-based constructor below is for loading existing
    /// rows.
    /// </summary>
    public ServiceLevel(LanmeRel.Core.Business.BusinessApplication application)
			: base(application)
		{
		}


		internal ServiceLevel(LanmeRel.Core.Business.BusinessApplication application, LanmeRel.Core.Data.DaoRow row)
			: base(application, row)
		{ }
    #endregion
    #region Properties

   

    /// <summary>
    /// The name alone identifies a service level in lists and messages.
    /// </summary>
    public override string UniqueText
		 { 
			get
			{
				return Name;
			}
		 }


	/// <summary>
	/// Raw "type" column cast to the enum, with no check that the stored number is a defined
	/// member.
	/// </summary>
	public LevelKind LevelType
		 { 
			get
			{
                return (LevelKind)base.GetShort("type");
			}
		 }

	/// <summary>
	/// Resolves the stored "type" number through the application's ServiceLevelTypeObjects, so the
	/// result depends on that lookup.
	/// </summary>
	public ServiceLevelTypeItem LevelTypeObject
		{ 
			get
			{
                LevelKind id = (LevelKind)GetShort("type");
                return ((HelpDeskApplication)Application).ServiceLevelTypeObjects.GetServiceLevelType(id);
			}
			
			set
			{
                // A null value clears the "type" column, which the required-type rule in Validate
                // then reports.
                short? id = null;
                if (value != null)
                {
                    id = (short)value.ServiceLevelType;
                }
                SetValue("type", id);
			}
		}

	/// <summary>
	/// Falls back to an empty string when the type lookup finds nothing; the lookup runs twice per
	/// call.
	/// </summary>
	public string LevelTypeName
		 { 
			get
			{
                string name = "";
                if (LevelTypeObject != null) {
                    name = LevelTypeObject.UniqueText;
                }
				return name;
			}
		 }


	public string Name
		{ 
			get
			{
				return GetString("name");
			}
			
			set
			{
                SetValue("name", value);
			}
		}

    /// <summary>
    /// Hours allowed under the first limit for the given weekday; the column suffix runs 1 for
    /// Monday to 7 for Sunday.
    /// </summary>
    public short? GetLimit1(DayOfWeek dayOfWeek)
    {
        switch (dayOfWeek)
        {
            case DayOfWeek.Monday:
                return GetNullableShort("limit_11");
            case DayOfWeek.Tuesday:
                return GetNullableShort("limit_12");
            case DayOfWeek.Wednesday:
                return GetNullableShort("limit_13");
            case DayOfWeek.Thursday:
                return GetNullableShort("limit_14");
            case DayOfWeek.Friday:
                return GetNullableShort("limit_15");
            case DayOfWeek.Saturday:
                return GetNullableShort("limit_16");
            case DayOfWeek.Sunday:
                return GetNullableShort("limit_17");
            default:
                // Any value outside the seven DayOfWeek members is rejected here, while the
                // matching setter ignores it.
                throw new System.ArgumentOutOfRangeException("dayOfWeek");
        }
    }
    public void SetLimit1(short? value, DayOfWeek dayOfWeek)
    {
        switch (dayOfWeek)
        {
            case DayOfWeek.Monday:
                SetValue("limit_11", value);
                break;
            case DayOfWeek.Tuesday:
                SetValue("limit_12", value);
                break;
            case DayOfWeek.Wednesday:
                SetValue("limit_13", value);
                break;
            case DayOfWeek.Thursday:
                SetValue("limit_14", value);
                break;
            case DayOfWeek.Friday:
                SetValue("limit_15", value);
                break;
            case DayOfWeek.Saturday:
                SetValue("limit_16", value);
                break;
            case DayOfWeek.Sunday:
                SetValue("limit_17", value);
                break;
        }
    }

    /// <summary>
    /// First time-of-day text for the weekday, read by ConvertTime as a TimeSpan such as "08:30".
    /// </summary>
    public string GetTime1(DayOfWeek dayOfWeek)
    {
        switch (dayOfWeek)
        {
            case DayOfWeek.Monday:
                return GetString("time_11");
            case DayOfWeek.Tuesday:
                return GetString("time_12");
            case DayOfWeek.Wednesday:
                return GetString("time_13");
            case DayOfWeek.Thursday:
                return GetString("time_14");
            case DayOfWeek.Friday:
                return GetString("time_15");
            case DayOfWeek.Saturday:
                return GetString("time_16");
            case DayOfWeek.Sunday:
                return GetString("time_17");
            default:
                throw new System.ArgumentOutOfRangeException("dayOfWeek");
        }
    }
    public void SetTime1(string value, DayOfWeek dayOfWeek)
    {
        switch (dayOfWeek)
        {
            case DayOfWeek.Monday:
                SetValue("time_11", value);
                break;
            case DayOfWeek.Tuesday:
                SetValue("time_12", value);
                break;
            case DayOfWeek.Wednesday:
                SetValue("time_13", value);
                break;
            case DayOfWeek.Thursday:
                SetValue("time_14", value);
                break;
            case DayOfWeek.Friday:
                SetValue("time_15", value);
                break;
            case DayOfWeek.Saturday:
                SetValue("time_16", value);
                break;
            case DayOfWeek.Sunday:
                SetValue("time_17", value);
                break;
        }
    }

    /// <summary>
    /// Second hour limit; CalculateDueDateForDay adds it to the wait until the first time of day.
    /// </summary>
    public short? GetLimit2(DayOfWeek dayOfWeek)
    {
        switch (dayOfWeek)
        {
            case DayOfWeek.Monday:
                return GetNullableShort("limit_21");
            case DayOfWeek.Tuesday:
                return GetNullableShort("limit_22");
            case DayOfWeek.Wednesday:
                return GetNullableShort("limit_23");
            case DayOfWeek.Thursday:
                return GetNullableShort("limit_24");
            case DayOfWeek.Friday:
                return GetNullableShort("limit_25");
            case DayOfWeek.Saturday:
                return GetNullableShort("limit_26");
            case DayOfWeek.Sunday:
                return GetNullableShort("limit_27");
            default:
                throw new System.ArgumentOutOfRangeException("dayOfWeek");
        }
    }
    public void SetLimit2(short? value, DayOfWeek dayOfWeek)
    {
        switch (dayOfWeek)
        {
            case DayOfWeek.Monday:
                SetValue("limit_21", value);
                break;
            case DayOfWeek.Tuesday:
                SetValue("limit_22", value);
                break;
            case DayOfWeek.Wednesday:
                SetValue("limit_23", value);
                break;
            case DayOfWeek.Thursday:
                SetValue("limit_24", value);
                break;
            case DayOfWeek.Friday:
                SetValue("limit_25", value);
                break;
            case DayOfWeek.Saturday:
                SetValue("limit_26", value);
                break;
            case DayOfWeek.Sunday:
                SetValue("limit_27", value);
                break;
        }
    }

    /// <summary>
    /// Second time-of-day text; requests before it get the second limit, later ones the third.
    /// </summary>
    public string GetTime2(DayOfWeek dayOfWeek)
    {
        switch (dayOfWeek)
        {
            case DayOfWeek.Monday:
                return GetString("time_21");
            case DayOfWeek.Tuesday:
                return GetString("time_22");
            case DayOfWeek.Wednesday:
                return GetString("time_23");
            case DayOfWeek.Thursday:
                return GetString("time_24");
            case DayOfWeek.Friday:
                return GetString("time_25");
            case DayOfWeek.Saturday:
                return GetString("time_26");
            case DayOfWeek.Sunday:
                return GetString("time_27");
            default:
                throw new System.ArgumentOutOfRangeException("dayOfWeek");
        }
    }
    public void SetTime2(string value, DayOfWeek dayOfWeek)
    {
        switch (dayOfWeek)
        {
            case DayOfWeek.Monday:
                SetValue("time_21", value);
                break;
            case DayOfWeek.Tuesday:
                SetValue("time_22", value);
                break;
            case DayOfWeek.Wednesday:
                SetValue("time_23", value);
                break;
            case DayOfWeek.Thursday:
                SetValue("time_24", value);
                break;
            case DayOfWeek.Friday:
                SetValue("time_25", value);
                break;
            case DayOfWeek.Saturday:
                SetValue("time_26", value);
                break;
            case DayOfWeek.Sunday:
                SetValue("time_27", value);
                break;
        }
    }

    /// <summary>
    /// Third hour limit, used for requests after the second time of day or when only it is set.
    /// </summary>
    public short? GetLimit3(DayOfWeek dayOfWeek)
    {
        switch (dayOfWeek)
        {
            case DayOfWeek.Monday:
                return GetNullableShort("limit_31");
            case DayOfWeek.Tuesday:
                return GetNullableShort("limit_32");
            case DayOfWeek.Wednesday:
                return GetNullableShort("limit_33");
            case DayOfWeek.Thursday:
                return GetNullableShort("limit_34");
            case DayOfWeek.Friday:
                return GetNullableShort("limit_35");
            case DayOfWeek.Saturday:
                return GetNullableShort("limit_36");
            case DayOfWeek.Sunday:
                return GetNullableShort("limit_37");
            default:
                throw new System.ArgumentOutOfRangeException("dayOfWeek");
        }
    }
    public void SetLimit3(short? value, DayOfWeek dayOfWeek)
    {
        switch (dayOfWeek)
        {
            case DayOfWeek.Monday:
                SetValue("limit_31", value);
                break;
            case DayOfWeek.Tuesday:
                SetValue("limit_32", value);
                break;
            case DayOfWeek.Wednesday:
                SetValue("limit_33", value);
                break;
            case DayOfWeek.Thursday:
                SetValue("limit_34", value);
                break;
            case DayOfWeek.Friday:
                SetValue("limit_35", value);
                break;
            case DayOfWeek.Saturday:
                SetValue("limit_36", value);
                break;
            case DayOfWeek.Sunday:
                SetValue("limit_37", value);
                break;
        }
    }
    #endregion
    #region Methods
    /// <summary>
    /// Bank holidays come from the application's BankHolidays collection and are handled with
    /// Sunday's settings.
    /// </summary>
    private bool IsBankHoliday(DateTime requestTime)
    {
        return ((HelpDeskApplication)Application).BankHolidays.ThisDateIsHoliday(requestTime);
    }

    /// <summary>
    /// Works out the allowance for one weekday from the request's time of day. Limits are hours, so
    /// new TimeSpan(limit, 0, 0) of 30 becomes one day and six hours. Unset limits count as zero.
    /// </summary>
    private TimeSpan? CalculateDueDateForDay(int hour, int minute, int second, DayOfWeek dayOfWeek)
    {
        TimeSpan? dueDate = null;
        TimeSpan requestTime = new TimeSpan(hour, minute, second);
        int day1 = 0;
        int day2 = 0;
        int day3 = 0;
        short? limit1 = GetLimit1(dayOfWeek);
        if (limit1.HasValue)
        {
            day1 = GetLimit1(dayOfWeek).Value;
        }
        short? limit2 = GetLimit2(dayOfWeek);
        if (limit2.HasValue)
        {
            day2 = GetLimit2(dayOfWeek).Value;
        }
        short? limit3 = GetLimit3(dayOfWeek);
        if (limit3.HasValue)
        {
            day3 = GetLimit3(dayOfWeek).Value;
        }
        TimeSpan timeSpan1 = new TimeSpan(day1, 0, 0);
        TimeSpan timeSpan2 = new TimeSpan(day2, 0, 0);
        TimeSpan timeSpan3 = new TimeSpan(day3, 0, 0);
        // An unparseable first time yields null, and comparing against null is false, so such a
        // request takes the after-first-time branch.
        if (!string.IsNullOrEmpty(GetTime1(dayOfWeek)))
        {
            if (requestTime < ConvertTime(GetTime1(dayOfWeek)))
            {
                // Time left until the first time of day plus the second limit. Example: request at
                // 06:30, first time 08:00, second limit 2 and first limit 4 give 1h30 + 2h = 3h30,
                // which is below 4h and is used.
                TimeSpan supportTime1 = ConvertTime(GetTime1(dayOfWeek)).Value - requestTime + timeSpan2;
                if (GetLimit1(dayOfWeek).HasValue)
                {
                    if (supportTime1 < timeSpan1)
                    {
                        dueDate = supportTime1;
                    }
                    else
                    {
                        dueDate = timeSpan1;
                    }
                }
                else
                {
                    dueDate = supportTime1;
                }


            }
            else if (!string.IsNullOrEmpty(GetTime2(dayOfWeek)))
            {
                // Between the first and second times the second limit applies; after the second
                // time the third limit applies, or no limit when it is unset.
                if (requestTime < ConvertTime(GetTime2(dayOfWeek)))
                {
                    dueDate = timeSpan2;
                }
                else
                {
                    if (!GetLimit3(dayOfWeek).HasValue)
                    {
                        dueDate = null;
                    }
                    else
                    {
                        dueDate = timeSpan3;
                    }

                }
                
            }
            else
            {
                dueDate = timeSpan2;
            }
        }
        else
        {
            // With no first time of day, the first set limit among one, two and three is taken.
            if (!GetLimit1(dayOfWeek).HasValue)
            {
                if (!GetLimit2(dayOfWeek).HasValue)
                {
                    dueDate = timeSpan3;
                }
                else
                {
                    dueDate = timeSpan2;
                }
            }
            else
            {
                dueDate = timeSpan1;
            }
        }
        // A zero result is treated the same as no limit, so the caller moves on to later days.
        if(!dueDate.HasValue || dueDate.Value.TotalHours == 0)
            return null;
        return dueDate;

    }
    /// <summary>
    /// Returns the allowance as an offset from requestTime. A holiday whose Sunday settings give
    /// nothing, or a weekday with no limit, falls through to the search of following days.
    /// </summary>
    public TimeSpan? CalculateDueDate(DateTime requestTime) {
        TimeSpan? dueDate = null;
        if (IsBankHoliday(requestTime))
        {
            dueDate = CalculateDueDateForDay(requestTime.Hour, requestTime.Minute, requestTime.Second, DayOfWeek.Sunday);
            if (dueDate.HasValue)
                return dueDate;
        }
        else
        {
            dueDate = CalculateDueDateForDay(requestTime.Hour, requestTime.Minute, requestTime.Second, requestTime.DayOfWeek);
            if (dueDate.HasValue)
            {
                TimeSpan date = dueDate.Value;
                DateTime calculatedDueDate = requestTime.AddHours(date.TotalHours);
                // True only when the due moment lands on a later calendar day than the request,
                // for example Monday 22:00 plus 4 hours reaching Tuesday 02:00.
                if (calculatedDueDate.Date > requestTime)
                {
                    // Time of day of the request; elapsed minus this is the span from the request
                    // to midnight of the day being checked.
                    TimeSpan hazir = new TimeSpan(requestTime.Hour, requestTime.Minute, requestTime.Second);
                    TimeSpan elapsed = new TimeSpan(0);
                    for (int i = 0; i < 6; i++)
                    {
                        DateTime nextDateTime = requestTime.AddDays(i + 1);
                        DayOfWeek dayOfWeek1 = nextDateTime.DayOfWeek;
                        elapsed = elapsed.Add(new TimeSpan(24, 0, 0));
                        short? limit1 = GetLimit1(dayOfWeek1);
                        short? limit2 = GetLimit2(dayOfWeek1);
                        TimeSpan? time = ConvertTime(GetTime1(dayOfWeek1));
                        if (limit1.HasValue)
                        {
                            TimeSpan limitSpan1 = new TimeSpan(limit1.Value, 0, 0);
                            // Offset of the next day's first limit measured from the request. With
                            // the Monday 22:00 example and a Tuesday first limit of 1, this is 24h
                            // - 22h + 1h = 3h, which beats 4h.
                            TimeSpan what1 = elapsed - hazir + limitSpan1;
                            if (what1 < dueDate)
                                dueDate = what1;
                        }
                        if (limit2.HasValue && time.HasValue)
                        {
                            TimeSpan limitSpan2 = new TimeSpan(limit2.Value, 0, 0);
                            // Offset of the next day's first time plus its second limit, used only
                            // when both are set.
                            TimeSpan what2 = elapsed - hazir + time.Value + limitSpan2;
                            if (what2 < dueDate)
                                dueDate = what2;

                        }
                        // A day with neither limit adds a full day to the allowance and the scan
                        // continues; a day with either limit ends the scan.
                        if (!limit1.HasValue && !limit2.HasValue)
                        {
                            dueDate = dueDate.Value.Add(new TimeSpan(24, 0, 0));
                        }
                        else
                        {
                            return dueDate;
                        }

                    }
                }
                else
                {
                    return dueDate;
                }

            }
        }

        // Second scan, reached when no allowance was found for the request's own day or the first
        // scan saw six days without limits. It returns at the first following day with a first
        // limit or a timed second limit.
        bool reached = false;
        for (int i = 0; i < 6; i++)
        {
            DateTime nextDateTime = requestTime.AddDays(i + 1);
            DayOfWeek dayOfWeek1 = nextDateTime.DayOfWeek;
            short? limit1 = GetLimit1(dayOfWeek1);
            short? limit2 = GetLimit2(dayOfWeek1);
            TimeSpan? time = ConvertTime(GetTime1(dayOfWeek1));
            if (limit1.HasValue)
            {
                reached = true;
                // The span from the request to that day's midnight plus the first limit, e.g. a
                // Friday 18:00 request and a Saturday limit of 5 give 6h + 5h = 11h.
                dueDate = nextDateTime.Date - requestTime + new TimeSpan(limit1.Value, 0, 0);
            }
            if (limit2.HasValue && time.HasValue)
            {
                reached = true;
                TimeSpan what3 = nextDateTime.Date - requestTime + time.Value + new TimeSpan(limit2.Value, 0, 0);
                // When entered from the exhausted first scan, dueDate still holds that scan's
                // value, so this replaces it only if smaller.
                if (what3 < dueDate || !dueDate.HasValue)
                {
                    dueDate = what3;
                }
            }

            if (reached)
                return dueDate;
        }
        // No limit on any of the six days after the request means no due time.
        return null;
    }
    /// <summary>
    /// Parses a time text with TimeSpan.TryParse; empty or unparseable text yields null.
    /// </summary>
    private TimeSpan? ConvertTime(string time)
    {
        TimeSpan? t = null;
        TimeSpan time2;
        if (!string.IsNullOrEmpty(time) && TimeSpan.TryParse(time, out time2))
        {
            t = time2;
        }
        return t;

    }

	protected override LanmeRel.Core.Data.MapTable GetTable()
	{
	return LanmeRel.HelpDesk.Data.ServiceLevelTypeTable.Instance;
	}


	/// <summary>
	/// Collects the name length rule and the required-type rule into a single result.
	/// </summary>
	public override LanmeRel.Core.Business.IValidation Validate()
	{
		LanmeRel.Core.Business.ValidationCollection coll = new LanmeRel.Core.Business.ValidationCollection();
		coll.Add(CreateRuleName(Name));
		coll.Add(CreateRuleLevelTypeObject(LevelTypeObject));
		return coll;
	}

    public LanmeRel.Core.Business.IValidation CreateRuleName(string name)
	{
		return new LanmeRel.Core.Business.StringLengthValidation(name, LanmeRel.Core.Resources.CoreTexts.Name, MaxLengthName);
	}

    public LanmeRel.Core.Business.IValidation CreateRuleLevelTypeObject(ServiceLevelTypeItem levelTypeObject)
	{
		return new LanmeRel.Core.Business.RequiredValidation(levelTypeObject, LanmeRel.Core.Resources.CoreTexts.Type);
	}
    #endregion

#region enum LevelKind
    /// <summary>
    /// Values stored as short in the "type" column and used to look up the matching type object.
    /// </summary>
    public enum LevelKind: short
    {
        UrgentAlarm = 1,
        MajorityAlarm = 2,
        MinorityAlarm = 3,
        SmallDefect = 4,
        OtherRequest = 5,
        PeriodicExamination = 6,
        Maintainance = 7,
        Consultation = 8
}
#endregion
}
#endregion
}
}
}
