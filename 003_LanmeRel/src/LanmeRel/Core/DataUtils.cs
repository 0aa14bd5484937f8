using System;

namespace LanmeRel.Core
{
    /// <summary>
    /// Helpers for values read from data rows.
    /// </summary>
    public static class DataUtils
    {
        /// <summary>
        /// The day part of a date; DateTime.MinValue, which a row getter returns for an empty column,
        /// becomes null.
        /// </summary>
        public static DateTime? CleanDate(DateTime date)
        {
            if (date == DateTime.MinValue)
            {
                return null;
            }
            return date.Date;
        }
    }
}
