using System;
using System.Data.SqlClient;
using System.Windows.Forms;

using LanmeRel.Core.Resources;

namespace LanmeRel.Windows.HelpDesk
{
	/// <summary>
	/// Summary description for BankHolidays.
	/// </summary>
	public class BankHolidays : LanmeRel.XXXCore.XXXWindows.GridList<BusinessObjects.BankHolidays, BusinessObjects.BankHoliday>
	{
        // Required designer variable.
        private System.ComponentModel.IContainer components;

        #region Windows Form Designer generated code
		public BankHolidays(bool displayOnly, BusinessObjects.BankHolidays bankHolidays, Guid uid) : base(uid, displayOnly, bankHolidays)
		{
            components = new System.ComponentModel.Container();
		}
		#endregion

		// Clean up any resources being used.
		protected override void Dispose( bool disposing )
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
        
        protected override void DoCreateColumns()
		{
            // The date column uses the shared DayMonthYearFormat setting, so changing that setting
            // changes how every holiday date appears here.
            this.Columns.Add(new LanmeRel.XXXCore.XXXWindows.GridListDateColumnStyle(CoreTexts.Date, 350, LanmeRel.XXXCore.Settings.DayMonthYearFormat));
        }
        
        protected override object[] GetValues(BusinessObjects.BankHoliday persistentObject)
		{
            // Returns the Date value itself rather than a string, so the date column applies the
            // formatting.
            return new object[] {persistentObject.Date};
		}
        
        protected override LanmeRel.XXXCore.XXXWindows.Form GetNewForm(BusinessObjects.BankHoliday persistentObject, bool displayOnly)
		{
            return new LanmeRel.XXXCore.XXXWindows.Form(new LanmeRel.Windows.HelpDesk.BankHoliday(persistentObject, displayOnly));
        }

        /// <summary>
        /// New bank holidays are created tied to BusinessObjects.Application.
        /// </summary>
        protected override BusinessObjects.BankHoliday GetNewBusinessObject()
		{
            return new BusinessObjects.BankHoliday(BusinessObjects.Application);
        }	
	}
}
