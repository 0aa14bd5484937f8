using THdBankHoliday = LanmeRel.HelpDesk.Data.THdBankHoliday;
namespace N0 { namespace N1 { namespace N12 {

#region using

using System;

#endregion

#region CLASS T253
[N0.N3.N5.T15("BankHoliday", "2c0f0df4-61fa-45ac-89e3-1d8a833714c7")]
	public class T253 : N0.N3.N5.T19
	{
		#region Constructors
		
		public T253(N0.N3.N5.T32 application)
			: base(application)
		{
			// A new holiday defaults to the current local date and time, time of day included.
			Date = System.DateTime.Now;
		}

		
		
		internal T253(N0.N3.N5.T32 application, N0.N3.N6.T66 row)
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
				return M50("date");
			}
			
			set
			{
				M56("date", value);
			}
		}
		#endregion
		#region Methods
		protected override N0.N3.N6.T62 GetTable()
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
