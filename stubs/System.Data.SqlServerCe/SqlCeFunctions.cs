// A stand-in for SQL Server Compact (System.Data.SqlServerCe) that hands the work to SQLite
// through Mono.Data.Sqlite. This file: the SQL Server functions GETDATE(), YEAR(), MONTH() and
// DAY(), which SQLite lacks, registered as SQLite functions.
using System.Globalization;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
	internal static class SqlCeFunctions
	{
		/// <summary>
		/// Registers the functions for every connection opened afterwards.
		/// </summary>
		internal static void Register()
		{
			SqliteFunction.RegisterFunction(typeof(GetDateFunction));
			SqliteFunction.RegisterFunction(typeof(YearFunction));
			SqliteFunction.RegisterFunction(typeof(MonthFunction));
			SqliteFunction.RegisterFunction(typeof(DayFunction));
		}
	}

	[SqliteFunction(Name = "GETDATE", Arguments = 0, FuncType = FunctionType.Scalar)]
	internal class GetDateFunction : SqliteFunction
	{
		public override object Invoke(object[] args)
		{
			return DateTime.Now;
		}
	}

	/// <summary>
	/// One part of a date that the provider stored (as text); NULL gives NULL.
	/// </summary>
	internal abstract class DatePartFunction : SqliteFunction
	{
		protected abstract int GetPart(DateTime date);

		public override object Invoke(object[] args)
		{
			object value = args[0];

			if (value == null || value is DBNull)
			{
				return DBNull.Value;
			}

			string text = value as string;
			DateTime date = text != null ? SqliteConvert.ToDateTime(text) : Convert.ToDateTime(value, CultureInfo.InvariantCulture);

			return GetPart(date);
		}
	}

	[SqliteFunction(Name = "YEAR", Arguments = 1, FuncType = FunctionType.Scalar)]
	internal class YearFunction : DatePartFunction
	{
		protected override int GetPart(DateTime date)
		{
			return date.Year;
		}
	}

	[SqliteFunction(Name = "MONTH", Arguments = 1, FuncType = FunctionType.Scalar)]
	internal class MonthFunction : DatePartFunction
	{
		protected override int GetPart(DateTime date)
		{
			return date.Month;
		}
	}

	[SqliteFunction(Name = "DAY", Arguments = 1, FuncType = FunctionType.Scalar)]
	internal class DayFunction : DatePartFunction
	{
		protected override int GetPart(DateTime date)
		{
			return date.Day;
		}
	}
}
