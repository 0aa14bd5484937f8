using System;
using LanmeRel.Core.Data;
using LanmeRel.Core.Application;
using LanmeRel.Core.Data.Table;
using LanmeRel.Core.Data.Dictionary;
using LanmeRel.HelpDesk.Data;

namespace LanmeRel.HelpDesk.AClasses
{
    /// <summary>
    /// Bank holidays from the Holidays table, loaded as a plain list rather than a dictionary.
    /// </summary>
    [Metadata("BankHolidays", "141e5990-2bd8-40a5-84b0-9c2a792eec21")]
    public class T254 : DictionaryLocal<T253>
    {
        public T254(Application application)
            : base(application)
        {
            IsDictionary = false;
        }

        protected override T253 GetNewPersistentObject(Row row)
        {
            return new T253(Application, row);
        }

        protected override Table GetTable()
        {
            return Holidays.Instance;
        }

        /// <summary>
        /// Compares only year, month and day, so the time of day on either value is ignored; scans
        /// every holiday on each call.
        /// </summary>
        public bool ThisDateIsHoliday(DateTime date)
        {
            foreach (T253 h in this)
            {
                if (h.Date.Year == date.Year && h.Date.Month == date.Month && h.Date.Day == date.Day)
                    return true;
            }
            return false;
        }

    }
}
