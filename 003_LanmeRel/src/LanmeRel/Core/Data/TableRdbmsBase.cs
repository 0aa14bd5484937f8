/*
 * Abstract base that turns table descriptions, rows and filters into SQL text commands and runs
 * them on a connection that a derived class supplies along with the parameter filling and
 * execution. Selects are built from the table's columns, joins, filter, grouping and ordering,
 * inserts and updates from the row's fields, and deletes by integer key. Transactions nest by
 * counting: only the outermost BeginTransaction opens the connection and starts one, and the
 * matching last CommitTransaction commits it. While a transaction exists the open and close
 * helpers leave the connection alone, so every execution in between shares it.
 */
using System.Text;
using System.Collections.ObjectModel;
using System.Data;
using TableInfoBase = LanmeRel.Core.Data.MapTable;
using RdbmsFilter = LanmeRel.Core.Data.IDataFilter;

namespace LanmeRel.Core.Data
{
	public abstract class DataFactory
	{
		#region Private fields

		private string connectionString;
		/// <summary>
		/// Set only between the outermost begin and the final commit or a rollback; the open and
		/// close helpers check it.
		/// </summary>
		protected IDbTransaction transaction;

		/// <summary>
		/// Nesting counters for begins and commits seen so far.
		/// </summary>
		private int transCountStart;
		private int transCountEnd;

		#endregion

		#region Protected properties

		protected abstract IDbConnection Connection { get; }

		#endregion

		#region Protected methods

		protected abstract IDbTransaction DoBeginTransaction(IsolationLevel isolationLevel);

		protected abstract void FillParameters(TableColumnCollection columns, DaoRow row, ref IDbCommand command);

		protected abstract void FillParameters(Collection<DbParameterInfo> parameters, ref IDbCommand command);

		protected abstract int DoExecuteNonQuery(IDbCommand command);

		protected abstract int GetMyIdentity(IDbCommand command, TableInfoBase table);

		protected abstract object DoExecuteScalar(IDbCommand command);

		protected abstract IDataReader DoExecuteReader(IDbCommand command);

		#endregion

		#region Public constructors

		public DataFactory(string connectionString)
		{
			this.connectionString = connectionString;
		}

		#endregion

		#region Public properties

		public string ConnectionString
		{
			get { return connectionString; }
		}

		#endregion

		#region Public methods

		public void BeginTransaction()
		{
			BeginTransaction(IsolationLevel.ReadCommitted);
		}

		public void BeginTransaction(IsolationLevel isolationLevel)
		{
			// Only the first begin opens the connection and starts a real transaction, and later
			// ones just raise the count. Begin, begin, commit, commit commits once, at the second
			// commit.
			if (transCountStart == 0)
			{
				try
				{
					OpenConnection();
					transaction = DoBeginTransaction(isolationLevel);
				}
				catch
				{
					throw;
				}
			}
			transCountStart++;
		}

		public void CommitTransaction()
		{
			transCountEnd++;

			// Commits wait until the commit count equals the begin count. The transaction is then
			// cleared before CloseConnection, since that helper will not close while one is set.
			if (transCountStart == transCountEnd)
			{
				transCountStart = 0;
				transCountEnd = 0;
				transaction.Commit();
				transaction = null;
				CloseConnection();
			}
		}

		public void RollbackTransaction()
		{
			// Ends the whole nesting at once, whatever its depth, and also runs when no
			// transaction was started.
			transCountStart = 0;
			transCountEnd = 0;

			if (transaction != null)
			{
				transaction.Rollback();
			}
			transaction = null;
			CloseConnection();
		}

		#endregion

		#region Internal methods

		internal IDbCommand CreateSelectCommand(TableInfoBase table, RdbmsFilter filter)
		{
			IDbCommand command = Connection.CreateCommand();
			command.CommandType = CommandType.Text;

			string strWhere = string.Empty;
			if (filter != null)
			{
				strWhere = filter.GetCondition();
			}

			// Grouping and ordering lists come from the table, and an empty list leaves its clause
			// out.
			string strGroupBy = table.GroupByColumns.GetColumnList();
			string strOrderBy = table.OrderByColumns.GetOrderByList();

			StringBuilder sb = new StringBuilder();

			sb.Append("SELECT ");
			sb.Append(table.Columns.GetColumnList());
			sb.Append(" FROM ");
			sb.Append(table.Name);

			// Výpis joinů
			sb.Append(table.Relations.GetJoinClause());

			// Filter parameters are added only when the filter produced text, so an empty group
			// adds neither WHERE nor parameters.
			if (!string.IsNullOrEmpty(strWhere))
			{
				sb.Append(" WHERE ");
				sb.Append(strWhere);
				this.FillParameters(filter.GetParameters(), ref command);
			}

			if (!string.IsNullOrEmpty(strGroupBy))
			{
				sb.Append(" GROUP BY ");
				sb.Append(strGroupBy);
			}

			if (!string.IsNullOrEmpty(strOrderBy))
			{
				sb.Append(" ORDER BY ");
				sb.Append(strOrderBy);
			}

			command.CommandText = sb.ToString();

			return command;
		}

		#region Write data

		internal IDbCommand CreateInsertCommand(TableInfoBase table, DaoRow row)
		{
			IDbCommand command = Connection.CreateCommand();
			command.CommandType = CommandType.Text;

			StringBuilder sbCommandText = new StringBuilder();
			sbCommandText.Append("INSERT INTO ");
			sbCommandText.Append(table.Name);
			sbCommandText.Append(" ");

			StringBuilder sbCols = new StringBuilder();
			StringBuilder sbParms = new StringBuilder();
			bool firstCol = true;

			foreach (TableColumn colInfo in table.Columns)
			{
				// Skips columns of joined tables and auto-increment columns, whose values the
				// database fills in.
				if (colInfo.TableName != table.Name || colInfo.IsAutoIncrement)
				{
					continue;
				}

				if (firstCol)
				{
					firstCol = false;
				}
				else
				{
					sbCols.Append(", ");
					sbParms.Append(", ");
				}

				sbCols.Append(colInfo.Name);
				// Placeholders are "@" plus the column name, e.g. @login_name, and FillParameters
				// then gets all the table's columns and the row to supply their values.
				string parmName = "@" + colInfo.Name;
				sbParms.Append(parmName);
			}

			sbCommandText.Append("(");
			sbCommandText.Append(sbCols.ToString());
			sbCommandText.Append(") VALUES (");
			sbCommandText.Append(sbParms.ToString());
			sbCommandText.Append(")");
			command.CommandText = sbCommandText.ToString();

			this.FillParameters(table.Columns, row, ref command);

			return command;
		}

		internal IDbCommand CreateUpdateCommand(TableInfoBase table, DaoRow row, RdbmsFilter filter = null)
		{
			IDbCommand command = Connection.CreateCommand();
			command.CommandType = CommandType.Text;

			StringBuilder sbCommandText = new StringBuilder();
			sbCommandText.Append("UPDATE ");
			sbCommandText.Append(table.Name);
			sbCommandText.Append(" SET ");

			bool firstCol = true;
			TableColumnCollection updatedColumns = new TableColumnCollection(table.Name);

			foreach (TableColumn colInfo in table.Columns)
			{
				// Only changed columns of the table itself are written. GetField finds each one by
				// FullName, so the row must have been built from the same columns.
				if (colInfo.TableName != table.Name || colInfo.IsAutoIncrement || row.GetField(colInfo.FullName).IsModified == false)
				{
					continue;
				}

				if (firstCol)
				{
					firstCol = false;
				}
				else
				{
					sbCommandText.Append(", ");
				}

				updatedColumns.Add(colInfo);

				string parmName = "@" + colInfo.Name;
				sbCommandText.Append(colInfo.Name + " = " + parmName);
			}

			sbCommandText.Append(" WHERE ");

			if (filter != null)
			{
				// A filter picks the rows of a table whose key is no integer id (the call records).
				command.CommandText = sbCommandText.ToString() + filter.GetCondition();
				this.FillParameters(filter.GetParameters(), ref command);
				this.FillParameters(table.Columns, row, ref command);
				return command;
			}

			// Without a filter, the row is found by its primary key written as an integer literal,
			// e.g. "UPDATE setting_grid SET width = @width WHERE id = 5". A key value that is not
			// a boxed int fails the cast.
			DaoField pkInfo = row.PrimaryKey;
			sbCommandText.Append(pkInfo.Column.Name);
			sbCommandText.Append(" = "); sbCommandText.Append((int)pkInfo.Value);
			command.CommandText = sbCommandText.ToString();

			this.FillParameters(table.Columns, row, ref command);

			return command;
		}

		internal IDbCommand CreateDeleteCommand(TableInfoBase table, DaoRow row)
		{
			IDbCommand command = Connection.CreateCommand();
			command.CommandType = CommandType.Text;

			StringBuilder sbCommandText = new StringBuilder();
			// The key value is cast to int and written into the text, so a delete fills no
			// parameters.
			DaoField pkInfo = row.PrimaryKey;

			sbCommandText.Append("DELETE FROM ");
			sbCommandText.Append(table.Name);

			sbCommandText.Append(" WHERE ");
			sbCommandText.Append(pkInfo.Column.Name);
			sbCommandText.Append(" = ");
			sbCommandText.Append((int)pkInfo.Value);
			command.CommandText = sbCommandText.ToString();

			return command;
		}

		#endregion

		internal int ExecuteNonQuery(IDbCommand command)
		{
			int result = 0;

			try
			{
				// Opens the connection unless a transaction holds it and enlists the command in
				// the current transaction, which is null outside one. The finally block closes
				// again unless a transaction is running.
				OpenConnection();

				command.Transaction = this.transaction;
				result = this.DoExecuteNonQuery(command);

				command.Dispose();
				command = null;
			}
			catch
			{
				throw;
			}
			finally
			{
				CloseConnection();
			}

			return result;
		}

		internal object ExecuteScalar(IDbCommand command)
		{
			try
			{
				OpenConnection();

				command.Transaction = this.transaction;
				// The scalar is converted to Int32, so callers receive a boxed int, and a null
				// result gives 0.
				object returnValue = System.Convert.ToInt32(DoExecuteScalar(command));

				command.Dispose();
				command = null;

				return returnValue;
			}
			catch
			{
				throw;
			}
			finally
			{
				CloseConnection();
			}
		}

		/// <summary>
		/// Runs the derived class's identity lookup directly, with no connection or transaction
		/// handling here.
		/// </summary>
		internal int ExecuteIdentity(IDbCommand command, TableInfoBase table)
		{
			return GetMyIdentity(command, table);
		}

		internal IDataReader ExecuteReader(IDbCommand command)
		{
			IDataReader rdr;
			// There is no finally here, so the connection stays open for the returned reader to
			// read from.
			try
			{
				OpenConnection();

				command.Transaction = this.transaction;
				rdr = DoExecuteReader(command);

				command.Dispose();
				command = null;
			}
			catch
			{
				throw;
			}

			return rdr;
		}

		internal System.DateTime GetServerDate()
		{
			try
			{
				OpenConnection();

				IDbCommand command = this.Connection.CreateCommand();
				// Reads the clock of the database server, not the local machine, through SQL
				// Server's GETDATE(), and casts the result to DateTime.
				command.CommandText = "SELECT GETDATE()";
				command.Transaction = this.transaction;
				System.DateTime retVal = (System.DateTime)command.ExecuteScalar();

				command.Dispose();
				command = null;

				return retVal;
			}
			catch
			{
				throw;
			}
			finally
			{
				CloseConnection();
			}
		}

		#endregion

		#region Public checkers

		public void CheckConnection()
		{
			// An unreachable server surfaces here as the exception thrown by Open.
			OpenConnection();
			CloseConnection();
		}

		#endregion

		#region Helpper methods

		protected internal void OpenConnection()
		{
			// Open is tested as a flag, and nothing happens while a transaction exists, because
			// the transaction already owns the open connection.
			if (transaction == null && (this.Connection.State & ConnectionState.Open) != ConnectionState.Open)
			{
				this.Connection.Open();
			}
		}

		protected internal void CloseConnection()
		{
			// Closes a broken or open connection, but only when no transaction is running.
			if (transaction == null && (this.Connection.State & ConnectionState.Broken) == ConnectionState.Broken | (this.Connection.State & ConnectionState.Open) == ConnectionState.Open)
			{
				this.Connection.Close();
			}
		}

		#endregion
	}
}
