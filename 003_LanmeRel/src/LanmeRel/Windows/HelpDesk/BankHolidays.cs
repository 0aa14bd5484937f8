/*
 * Shows bank holidays as a one-column grid of dates, built on GridBase with the holiday collection
 * as its data source. The overrides supply the column, the value for each row, the edit window
 * that wraps BankHolidayControl, and the blank BankHoliday used for new entries, built with
 * BusinessObjects.Application.
 */
using System;
using LanmeRel.HelpDesk.Business;
using LanmeRel.Core.UI;
using RenreZa.Controls;
using System.Data.SqlClient;
using System.Windows.Forms;

using LanmeRel.Core.Resources;

namespace LanmeRel.HelpDesk.Forms.CodeLists
{
	/// <summary>
	/// Summary description for BankHolidays.
	/// </summary>
	public class BankHolidayGrid : GridBase<BankHolidays, BankHoliday>
	{
        // Required designer variable.
        private System.ComponentModel.IContainer components;

        #region Windows Form Designer generated code
		public BankHolidayGrid(bool displayOnly, BankHolidays bankHolidays, Guid uid) : base(uid, displayOnly, bankHolidays)
		{
            components = new System.ComponentModel.Container();
		}
		#endregion

		// Clean up any resources being used.
		protected override void Dispose( bool disposing )
		{
			// The container is released only on an explicit dispose, when disposing is true;
			// base.Dispose runs in every case.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
        
        protected override void DoCreateColumns()
		{
            // The single date column is 350 wide and uses the day-month-year format.
            this.Columns.Add(new DateTimeColumn(CoreTexts.Date, 350, LanmeRel.Core.DateTimeFormat.DayMonthYearFormat));
        }
        
        protected override object[] GetValues(BankHoliday persistentObject)
		{
            // One value, matching the one column added in DoCreateColumns.
            return new object[] {persistentObject.Date};
		}
        
        protected override FormWindow GetNewForm(BankHoliday persistentObject, bool displayOnly)
		{
            return new FormWindow(new BankHolidayControl(persistentObject, displayOnly));
        }

        protected override BankHoliday GetNewBusinessObject()
		{
            return new BankHoliday(BusinessObjects.Application);
        }	
	}
}
