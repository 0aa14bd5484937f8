/*
 * Runs data commands against SQL Server for the shared DataFactory. It creates one SqlConnection
 * from the connection string on first use and then reuses it. It turns foreign-key and
 * duplicate-key errors into ReferenceViolationException and UniqueViolationException, the types
 * PersistentObject catches during Save and Delete. It also builds typed parameters from a row's
 * columns or from where-clause parameters.
 */
using System;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.SqlClient;
using MapRecord = LanmeRel.Core.Data.DaoRow;
using WhereParameter = LanmeRel.Core.Data.DbParameterInfo;
using SqlCeFactory = LanmeRel.Core.Data.SqlServerCe.SqlCeFactory;

namespace LanmeRel.Core.Data.SqlServer
{
	/// <summary>
	/// Data factory for SQL Server, used after a logon on the application server with the
	/// connection string the server returns.
	/// </summary>
	public class SqlFactory : DataFactory
	{
        // SQL Server error numbers: a foreign key broken, and a second row in a primary key or in
        // a unique index.
        private const int ReferenceViolation = 547;
        private const int PrimaryKeyViolation = 2627;
        private const int UniqueIndexViolation = 2601;

        private SqlConnection sqlConnection;

        public SqlFactory(String connectionString) : base(connectionString)
		{
		}

        protected override IDbConnection Connection
        {
            get
            {
                // Created only on the first access; every later call returns this same connection.
                if (sqlConnection == null)
                {
                    sqlConnection = new SqlConnection(ConnectionString);
                }

                return sqlConnection;
            }
        }

        protected override IDbTransaction DoBeginTransaction(IsolationLevel isolationLevel)
        {
            // ADO.NET only starts a transaction on an open connection.
            return this.Connection.BeginTransaction(isolationLevel);
        }

        protected override int DoExecuteNonQuery(IDbCommand command)
        {
            try
            {
                return command.ExecuteNonQuery();
            }
            catch (SqlException dbException)
            {
                // ThrowViolation throws only for the three known error numbers; any other error
                // reaches the bare throw, which rethrows the original SqlException.
                ThrowViolation(dbException);
                throw;
            }
        }

        protected override object DoExecuteScalar(IDbCommand command)
        {
            try
            {
                return command.ExecuteScalar();
            }
            catch (SqlException dbException)
            {
                ThrowViolation(dbException);
                throw;
            }
        }

        protected override int GetMyIdentity(IDbCommand command, MapTable table)
        {
            // SQL Server hands back the key of the new row in the same batch as the insert.
            try
            {
                this.OpenConnection();

                command.Transaction = transaction;
                // Reading SCOPE_IDENTITY in the same batch returns the key made by this insert, so
                // "INSERT ... VALUES (...)" becomes "INSERT ... VALUES (...); SELECT
                // CAST(SCOPE_IDENTITY() AS int)".
                command.CommandText = command.CommandText + "; SELECT CAST(SCOPE_IDENTITY() AS int)";

                // Going through DoExecuteScalar gives key violations on insert the same
                // translation as other commands.
                int id = Convert.ToInt32(DoExecuteScalar(command));

                command.Dispose();
                command = null;

                return id;
            }
            finally
            {
                // The connection is closed even when the insert fails, but the command is disposed
                // only on success.
                this.CloseConnection();
            }
        }

        protected override IDataReader DoExecuteReader(IDbCommand command)
        {
            return command.ExecuteReader();
        }

        protected override void FillParameters(TableColumnCollection columns, MapRecord row, ref IDbCommand command)
        {
            foreach (TableColumn column in columns)
            {
                // Only columns of the primary key column's table get parameters, so columns from
                // joined tables are left out.
                if (column.TableName == columns.GetPrimaryKeyColumn().TableName)
                {
                    // Auto-increment columns get no parameter, because the database supplies their
                    // values.
                    if (!column.IsAutoIncrement)
                    {
                        // A modified row sends only its changed fields, while any other state
                        // sends every column. For example, a modified row whose only change is
                        // Name yields just @Name.
                        if (row.State != RowState.ModifiedRow || row.GetField(column.FullName).IsModified)
                        {
                            SqlParameter p = new SqlParameter();

                            p.Direction = ParameterDirection.Input;
                            p.ParameterName = "@" + column.Name;

                            p.SqlDbType = SqlCeFactory.GetSqlDbType(column.DataType);
                            p.Value = row.GetField(column.FullName).Value;

                            command.Parameters.Add(p);
                        }
                    }
                }
            }
        }

        protected override void FillParameters(Collection<WhereParameter> parameters, ref IDbCommand command)
        {
            foreach (WhereParameter wp in parameters)
            {
                SqlParameter p = new SqlParameter();

                p.Direction = ParameterDirection.Input;
                // Where-parameter names are used as given, unlike column parameters, which get the
                // "@" prefix added.
                p.ParameterName = wp.Name;

                p.SqlDbType = SqlCeFactory.GetSqlDbType(wp.DataType);
                p.Value = wp.Value;

                command.Parameters.Add(p);
            }
        }

        private static void ThrowViolation(SqlException dbException)
        {
            if (dbException.Number == ReferenceViolation)
            {
                throw new ReferenceViolationException(dbException);
            }

            // Both duplicate-key numbers map to one exception type.
            if (dbException.Number == PrimaryKeyViolation || dbException.Number == UniqueIndexViolation)
            {
                throw new UniqueViolationException(dbException);
            }
        }
	}
}
