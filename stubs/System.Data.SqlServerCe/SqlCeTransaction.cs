// A stand-in for SQL Server Compact (System.Data.SqlServerCe) that hands the work to SQLite
// through Mono.Data.Sqlite. This file: the transaction.
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
	/// <summary>
	/// Implements only IDbTransaction, unlike SQL Server Compact's class, which derives from
	/// DbTransaction.
	/// </summary>
	public sealed class SqlCeTransaction : IDbTransaction
	{
		private readonly SqlCeConnection connection;
		private readonly SqliteTransaction transaction;

		internal SqlCeTransaction(SqlCeConnection connection, SqliteTransaction transaction)
		{
			this.connection = connection;
			this.transaction = transaction;
		}

		internal SqliteTransaction Inner
		{
			get { return transaction; }
		}

		public IDbConnection Connection
		{
			get { return connection; }
		}

		public IsolationLevel IsolationLevel
		{
			get { return transaction.IsolationLevel; }
		}

		public void Commit()
		{
			try
			{
				transaction.Commit();
			}
			catch (SqliteException e)
			{
				throw new SqlCeException(e);
			}
		}

		public void Rollback()
		{
			try
			{
				transaction.Rollback();
			}
			catch (SqliteException e)
			{
				throw new SqlCeException(e);
			}
		}

		public void Dispose()
		{
			transaction.Dispose();
		}
	}
}
