/*
 * Format selectors that CoreConstants turns into format strings, plus ReturnArgument, a plain
 * struct that carries one bool and one string together.
 */
namespace LanmeRel.Core
{
    public enum DateTimeFormat
    {
        DayMonthYearFormat,
        DayMonthYearHourMinuteFormat,
        DayMonthYearHourMinuteSecondFormat
    }

    public enum TimeSpanFormat
    {
        HourMinuteFormat,
        HourMinuteSecondFormat
    }

    public enum NumberStringFormat
    {
        NoFormat,

        NumericFormat
    }
    
    public struct ReturnArgument
    {
        public bool BoolValue;

        public string StringValue;
    }
}
