// A stand-in for SQL Server Compact (System.Data.SqlServerCe) that hands the work to SQLite
// through Mono.Data.Sqlite. This file: the command, which turns SQLite errors into SqlCeException.
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
	public sealed class SqlCeCommand : IDbCommand
	{
		private readonly SqlCeConnection connection;
		private readonly SqliteCommand command;
		private readonly SqlCeParameterCollection parameters = new SqlCeParameterCollection();
		private SqlCeTransaction transaction;

		internal SqlCeCommand(SqlCeConnection connection)
		{
			this.connection = connection;
			command = connection.Inner.CreateCommand();
		}

		public IDbConnection Connection
		{
			get { return connection; }
			set { throw new NotSupportedException(); }
		}

		public IDbTransaction Transaction
		{
			get { return transaction; }
			set { transaction = (SqlCeTransaction)value; }
		}

		public string CommandText
		{
			get { return command.CommandText; }
			set { command.CommandText = value; }
		}

		public CommandType CommandType
		{
			get { return command.CommandType; }
			set { command.CommandType = value; }
		}

		public int CommandTimeout
		{
			get { return command.CommandTimeout; }
			set { command.CommandTimeout = value; }
		}

		public UpdateRowSource UpdatedRowSource
		{
			get { return UpdateRowSource.None; }
			set { throw new NotSupportedException(); }
		}

		public IDataParameterCollection Parameters
		{
			get { return parameters; }
		}

		public int ExecuteNonQuery()
		{
			try
			{
				return Bind().ExecuteNonQuery();
			}
			catch (SqliteException e)
			{
				throw new SqlCeException(e);
			}
		}

		/// <summary>
		/// The first column of the first row, typed as the reader types it; DBNull for NULL, null
		/// when there is no row.
		/// </summary>
		public object ExecuteScalar()
		{
			using (IDataReader reader = ExecuteReader())
			{
				return reader.Read() ? reader.GetValue(0) : null;
			}
		}

		public IDataReader ExecuteReader()
		{
			try
			{
				return new SqlCeDataReader(Bind().ExecuteReader());
			}
			catch (SqliteException e)
			{
				throw new SqlCeException(e);
			}
		}

		public IDataReader ExecuteReader(CommandBehavior behavior)
		{
			throw new NotSupportedException();
		}

		public IDbDataParameter CreateParameter()
		{
			throw new NotSupportedException();
		}

		public void Prepare()
		{
			throw new NotSupportedException();
		}

		public void Cancel()
		{
			throw new NotSupportedException();
		}

		public void Dispose()
		{
			// A reader still open keeps the SQLite command until it is closed.
			command.Dispose();
		}

		/// <summary>
		/// Hands the transaction and the parameters (a null value as DBNull) to the SQLite command.
		/// </summary>
		private SqliteCommand Bind()
		{
			command.Transaction = transaction == null ? null : transaction.Inner;
			command.Parameters.Clear();

			foreach (SqlCeParameter p in parameters)
			{
				SqliteParameter sqliteParameter = new SqliteParameter(p.ParameterName, p.DbType);
				sqliteParameter.Direction = p.Direction;
				sqliteParameter.Value = p.Value ?? DBNull.Value;
				command.Parameters.Add(sqliteParameter);
			}

			return command;
		}
	}
}
