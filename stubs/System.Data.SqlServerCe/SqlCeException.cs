// A stand-in for SQL Server Compact (System.Data.SqlServerCe) that hands the work to SQLite
// through Mono.Data.Sqlite. This file: the exception, with SQLite errors mapped to the native
// error numbers of SQL Server Compact that callers test.
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
	public class SqlCeException : DbException
	{
		private const int ForeignKeyViolation = 25025;
		private const int UniqueViolation = 25016;

		private readonly int nativeError;

		internal SqlCeException(SqliteException e) : this(e.Message, e)
		{
		}

		internal SqlCeException(string message, SqliteException e) : base(message, e)
		{
			nativeError = GetNativeError(e);
		}

		public int NativeError
		{
			get { return nativeError; }
		}

		private static int GetNativeError(SqliteException e)
		{
			int code = (int)e.ErrorCode;

			// Mono's provider gives only the base code 19 for every constraint, so the kind of
			// constraint is read from SQLite's message ("FOREIGN KEY constraint failed",
			// "UNIQUE constraint failed: t.c").
			if (e.ErrorCode == SQLiteErrorCode.Constraint)
			{
				string message = e.Message.ToUpperInvariant();

				if (message.Contains("FOREIGN KEY"))
				{
					return ForeignKeyViolation;
				}

				if (message.Contains("UNIQUE") || message.Contains("PRIMARY KEY"))
				{
					return UniqueViolation;
				}
			}

			return code;
		}
	}
}
