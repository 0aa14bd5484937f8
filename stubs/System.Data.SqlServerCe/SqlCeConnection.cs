// A stand-in for SQL Server Compact (System.Data.SqlServerCe) that hands the work to SQLite
// through Mono.Data.Sqlite. This file: the connection.
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
	public sealed class SqlCeConnection : IDbConnection
	{
		private readonly string connectionString;
		private readonly string path;
		private readonly SqliteConnection connection;

		static SqlCeConnection()
		{
			SqlCeFunctions.Register();
		}

		/// <summary>
		/// Takes "Data Source=&lt;path&gt;; Password=&lt;password&gt;". The password is ignored, and a
		/// backslash in the path becomes a slash. A missing file is not created.
		/// </summary>
		public SqlCeConnection(string connectionString)
		{
			DbConnectionStringBuilder given = new DbConnectionStringBuilder();
			given.ConnectionString = connectionString;

			object dataSource;
			if (!given.TryGetValue("Data Source", out dataSource))
			{
				throw new ArgumentException("The connection string has no Data Source.", "connectionString");
			}

			this.connectionString = connectionString;
			path = Convert.ToString(dataSource).Replace('\\', '/');

			SqliteConnectionStringBuilder sqlite = new SqliteConnectionStringBuilder();
			sqlite.DataSource = path;
			sqlite.FailIfMissing = true;
			// Guids are stored as text, the form a seed script writes.
			sqlite.BinaryGUID = false;

			connection = new SqliteConnection(sqlite.ConnectionString);
		}

		internal SqliteConnection Inner
		{
			get { return connection; }
		}

		public string ConnectionString
		{
			get { return connectionString; }
			set { throw new NotSupportedException(); }
		}

		public int ConnectionTimeout
		{
			get { return 0; }
		}

		public string Database
		{
			get { return path; }
		}

		public ConnectionState State
		{
			get { return connection.State; }
		}

		public void Open()
		{
			try
			{
				connection.Open();

				using (SqliteCommand command = connection.CreateCommand())
				{
					command.CommandText = "PRAGMA foreign_keys=ON";
					command.ExecuteNonQuery();
				}
			}
			catch (SqliteException e)
			{
				connection.Close();
				throw new SqlCeException("Cannot open the database " + path + ": " + e.Message, e);
			}
		}

		public void Close()
		{
			connection.Close();
		}

		public IDbTransaction BeginTransaction()
		{
			return BeginTransaction(IsolationLevel.ReadCommitted);
		}

		public IDbTransaction BeginTransaction(IsolationLevel isolationLevel)
		{
			try
			{
				try
				{
					return new SqlCeTransaction(this, connection.BeginTransaction(isolationLevel));
				}
				catch (ArgumentException)
				{
					// SQLite has one isolation level; a level the provider refuses is ignored.
					return new SqlCeTransaction(this, connection.BeginTransaction());
				}
			}
			catch (SqliteException e)
			{
				throw new SqlCeException(e);
			}
		}

		public IDbCommand CreateCommand()
		{
			return new SqlCeCommand(this);
		}

		public void ChangeDatabase(string databaseName)
		{
			throw new NotSupportedException();
		}

		public void Dispose()
		{
			connection.Dispose();
		}
	}
}
