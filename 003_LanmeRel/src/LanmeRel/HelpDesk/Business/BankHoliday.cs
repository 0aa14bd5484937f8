/*
 * Persistent record of one bank holiday: a single date column read and written through the base
 * class's value store, with no validation rules of its own applied on save.
 */
using THdBankHoliday = LanmeRel.HelpDesk.Data.THdBankHoliday;
namespace LanmeRel { namespace HelpDesk { namespace Business {

#region using

using System;

#endregion

#region CLASS BankHoliday
[LanmeRel.Core.Business.BusinessType("BankHoliday", "2c0f0df4-61fa-45ac-89e3-1d8a833714c7")]
	public class BankHoliday : LanmeRel.Core.Business.PersistentObject
	{
		#region Constructors
		
		public BankHoliday(LanmeRel.Core.Business.BusinessApplication application)
			: base(application)
		{
			// A new holiday defaults to the current local date and time, time of day included.
			Date = System.DateTime.Now;
		}

		
		
		/// <summary>
		/// Used when loading from the database; the date comes from the row, not from the clock.
		/// </summary>
		internal BankHoliday(LanmeRel.Core.Business.BusinessApplication application, LanmeRel.Core.Data.DaoRow row)
			: base(application, row)
		{ }
		#endregion

		#region Properties
		
		
		public override string UniqueText
		{	 
			get
			{
				// The text follows the current culture's date format, so it can differ between
				// machines.
				return Date.ToString();
			}
		}
		
		
		public System.DateTime Date
		{  
			get
			{
				return GetDateTime("date");
			}
			
			set
			{
				SetValue("date", value);
			}
		}
		#endregion
		#region Methods
		protected override LanmeRel.Core.Data.MapTable GetTable()
		{
			return THdBankHoliday.Instance;
		}


		/// <summary>
		/// Always passes with an empty message; the date rule is offered separately through
		/// CreateRuleDate and is not called here.
		/// </summary>
		public override LanmeRel.Core.Business.IValidation Validate()
		{
			return new LanmeRel.Core.Business.ValidationMessage("");
		}

		
		/// <summary>
		/// Takes a nullable date so an absent value can be checked, which the non-nullable Date
		/// property cannot express.
		/// </summary>
		public LanmeRel.Core.Business.IValidation CreateRuleDate(System.Nullable<System.DateTime> date)
		{
			return new LanmeRel.Core.Business.DateRequiredValidation(date, LanmeRel.Core.Resources.CoreTexts.Date);
		}
		#endregion
	}
#endregion
}
}
}
