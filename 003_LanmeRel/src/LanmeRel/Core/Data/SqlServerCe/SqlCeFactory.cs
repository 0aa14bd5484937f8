/*
 * SQL Server Compact implementation of DataFactory. It supplies the connection and runs commands,
 * turning two native error codes into the library's violation exceptions. It also fills command
 * parameters and maps column types to SqlDbType. GetMyIdentity runs an insert and then a second
 * query for the largest primary key. One connection object is created lazily per factory and
 * reused for the factory's lifetime.
 */
using System;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.SqlServerCe;
using MapRecord = LanmeRel.Core.Data.DaoRow;
using WhereParameter = LanmeRel.Core.Data.DbParameterInfo;
using ColumnDataType = LanmeRel.Core.DataType;

namespace LanmeRel.Core.Data.SqlServerCe
{
	public class SqlCeFactory : DataFactory
	{
        private SqlCeConnection sqlConnection;

        public SqlCeFactory(String connectionString) : base(connectionString)
		{
		}

        protected override IDbConnection Connection
        {
            get
            {
                // Created on first use and kept, so every command and transaction of this factory
                // shares one connection.
                if (sqlConnection == null)
                {
                    sqlConnection = new SqlCeConnection(ConnectionString);
                }

                return sqlConnection;
            }
        }

        protected override IDbTransaction DoBeginTransaction(IsolationLevel isolationLevel)
        {
            try
            {
                return this.Connection.BeginTransaction(isolationLevel);
            }
            catch (SqlCeException e)
            {
                throw e;
            }
        }

        protected override int DoExecuteNonQuery(IDbCommand command)
        {
            try
            {
                return command.ExecuteNonQuery();
            }
            catch (SqlCeException dbException)
            {
                // Native error 25025 becomes a ReferenceViolationException and 25016 a
                // UniqueViolationException, each built from the original exception; any other
                // SqlCeException is rethrown unchanged.
                if (dbException.NativeError == 25025)
                {
                    throw new ReferenceViolationException(dbException);
                }

                if (dbException.NativeError == 25016)
                {
                    throw new UniqueViolationException(dbException);
                }

                throw;
            }
        }

        protected override object DoExecuteScalar(IDbCommand command)
        {
            try
            {
                return command.ExecuteScalar();
            }
            catch (SqlCeException e)
            {
                // Only 25016 is translated for scalar queries.
                if (e.NativeError == 25016)
                {
                    throw new UniqueViolationException(e);
                }

                throw;
            }
        }

        protected override int GetMyIdentity(IDbCommand command, MapTable table)
        {
            // after insert the new query is necessary to get max id

            try
            {
                this.OpenConnection();

                command.Transaction = transaction;
                DoExecuteNonQuery(command);

                this.CloseConnection();

                command.Dispose();
                command = null;

                this.OpenConnection();

                command = this.Connection.CreateCommand();
                command.Transaction = transaction;

                // For table orders with key id this reads SELECT max(orders.id) FROM orders, and
                // the largest key in the table is returned as the new id.
                command.CommandText = "SELECT max(" + table.FullPrimaryKey + ") FROM " + table.Name;

                int id = Convert.ToInt32(DoExecuteScalar(command));

                command.Dispose();
                command = null;

                this.CloseConnection();
                return id;
            }

            catch
            {
                throw;
            }

            finally
            {
                // The connection is closed whether the steps succeeded or threw.
                this.CloseConnection();
            }
        }

        protected override IDataReader DoExecuteReader(IDbCommand command)
        {
            try
            {
                return command.ExecuteReader();
            }
            catch (Exception)
            {
                throw;
            }
        }

        protected override void FillParameters(TableColumnCollection columns, MapRecord row, ref IDbCommand command)
        {
            foreach (TableColumn column in columns)
            {
                // Only columns whose table name equals that of the primary key column are bound,
                // so columns from other tables are left out.
                if (column.TableName == columns.GetPrimaryKeyColumn().TableName)
                {
                    // Auto-increment columns are skipped because the database assigns their
                    // values.
                    if (!column.IsAutoIncrement)
                    {
                        // A row in any state other than modified binds every remaining column,
                        // while a modified row binds only the fields it changed; for a modified
                        // row where only name changed, this adds the single parameter @name.
                        if (row.State != RowState.ModifiedRow ||  row.GetField(column.FullName).IsModified)
                        {
                            SqlCeParameter p = new SqlCeParameter();

                            p.Direction = ParameterDirection.Input;
                            // The name is @ plus the bare column name, which the command text
                            // built for this row has to use.
                            p.ParameterName = "@" + column.Name;

                            p.SqlDbType = GetSqlDbType(column.DataType);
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
                SqlCeParameter p = new SqlCeParameter();

                p.Direction = ParameterDirection.Input;
                // The where parameter's name is used as it is, matching the name already written
                // into the condition text.
                p.ParameterName = wp.Name;

                p.SqlDbType = GetSqlDbType(wp.DataType);
                p.Value = wp.Value;

                command.Parameters.Add(p);
            }
        }

        /// <summary>
        /// Translates the library's column type for parameter binding; a type without a case below
        /// throws ArgumentException.
        /// </summary>
        internal static SqlDbType GetSqlDbType(ColumnDataType columnType)
        {
            switch (columnType)
            {
                case ColumnDataType.DataTypeBoolean:
                    return SqlDbType.Bit;

                case ColumnDataType.DataTypeByte:
                    return SqlDbType.TinyInt;

                case ColumnDataType.DataTypeDateTime:
                    return SqlDbType.DateTime;

                case ColumnDataType.DataTypeDecimal:
                    return SqlDbType.Decimal;

                case ColumnDataType.DataTypeDouble:
                    return SqlDbType.Float;

                case ColumnDataType.DataTypeSingle:
                    return SqlDbType.Real;

                case ColumnDataType.DataTypeGuid:
                    return SqlDbType.UniqueIdentifier;

                case ColumnDataType.DataTypeImage:
                    // Images are bound as variable-length binary.
                    return SqlDbType.VarBinary;

                case ColumnDataType.DataTypeInteger:
                    return SqlDbType.Int;

                case ColumnDataType.DataTypeLong:
                    return SqlDbType.BigInt;

                case ColumnDataType.DataTypeShort:
                    return SqlDbType.SmallInt;

                case ColumnDataType.DataTypeString:
                    // Strings are bound as Unicode NVarChar.
                    return SqlDbType.NVarChar;

                default:
                    throw new ArgumentException("Neznámý argument columnType");
            }
        }
	}
}
