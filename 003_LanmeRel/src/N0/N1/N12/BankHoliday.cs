using THdBankHoliday = LanmeRel.HelpDesk.Data.THdBankHoliday;
namespace N0 { namespace N1 { namespace N12 {

#region using

using System;

#endregion

#region CLASS BankHoliday
[N0.N3.N5.BusinessType("BankHoliday", "2c0f0df4-61fa-45ac-89e3-1d8a833714c7")]
	public class BankHoliday : N0.N3.N5.PersistentObject
	{
		#region Constructors
		
		public BankHoliday(N0.N3.N5.BusinessApplication application)
			: base(application)
		{
			// A new holiday defaults to the current local date and time, time of day included.
			Date = System.DateTime.Now;
		}

		
		
		internal BankHoliday(N0.N3.N5.BusinessApplication application, N0.N3.N6.DaoRow row)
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
		protected override N0.N3.N6.MapTable GetTable()
		{
			return THdBankHoliday.Instance;
		}


		public override N0.N3.N5.IValidation Validate()
		{
			return new N0.N3.N5.ValidationMessage("");
		}

		
		public N0.N3.N5.IValidation CreateRuleDate(System.Nullable<System.DateTime> date)
		{
			return new N0.N3.N5.DateRequiredValidation(date, LanmeRel.Core.Resources.CoreTexts.Date);
		}
		#endregion
	}
#endregion
}
}
}
