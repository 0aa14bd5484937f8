/*
 * Holds the bank holidays loaded from the THdBankHoliday table, making one BankHoliday from each
 * row, and answers whether a given date is one of them.
 */
using Metadata = LanmeRel.Core.Business.BusinessType;
using Row = LanmeRel.Core.Data.DaoRow;
using Table = LanmeRel.Core.Data.MapTable;
using Holidays = LanmeRel.HelpDesk.Data.THdBankHoliday;
using System;
using LanmeRel.Core.Data;
using LanmeRel.HelpDesk.Data;

namespace LanmeRel.HelpDesk.Business
{
    using Application = LanmeRel.Core.Business.BusinessApplication;
    [Metadata("BankHolidays", "141e5990-2bd8-40a5-84b0-9c2a792eec21")]
    public class BankHolidays : LanmeRel.Core.Business.PersistentObjects<BankHoliday>
    {
        public BankHolidays(Application application)
            : base(application)
        {
            IsDictionary = false;
        }

        protected override BankHoliday GetNewPersistentObject(Row row)
        {
            return new BankHoliday(Application, row);
        }

        protected override Table GetTable()
        {
            return Holidays.Instance;
        }

        public bool ThisDateIsHoliday(DateTime date)
        {
            // Checks the holidays one by one; an empty collection gives false.
            foreach (BankHoliday h in this)
            {
                // Only year, month and day are compared, so the time of day on either side is
                // ignored: a holiday stored at midnight matches the same day at 15:30.
                if (h.Date.Year == date.Year && h.Date.Month == date.Month && h.Date.Day == date.Day)
                    return true;
            }
            return false;
        }

    }
}
