/*
 * Maps one database table. It holds the table's column list plus group-by, order-by and join
 * settings, and it moves data between DaoRow objects and the database through a DataFactory. The
 * factory builds each command from this table's columns and an optional filter and runs it.
 * Reading methods wrap the reader in a factory transaction that is committed on success and rolled
 * back and rethrown on any exception. The writing methods shown here call AcceptChanges on the row
 * only after the command succeeds, so a failed write leaves the row's change state as it was.
 */
using System;
using System.Reflection;
using System.Collections.ObjectModel;
using System.Data;
using LanmeRel.Core.Resources;
using MapRecord = LanmeRel.Core.Data.DaoRow;
using Condition = LanmeRel.Core.Data.IDataFilter;
using ValueCondition = LanmeRel.Core.Data.RelationalCondition;
using NullCondition = LanmeRel.Core.Data.NullValueCondition;
using OrderByColumnCollection = LanmeRel.Core.Data.TableOrderByColumnCollection;

namespace LanmeRel.Core.Data
{
	public class MapTable
	{
        private TableColumnCollection columns;
        private TableColumnCollection groupByColumns;
        private OrderByColumnCollection orderByColumns;
        private RelationCollection innerJoins;
        private string tableName;
        
        public MapTable(string tableName)
		{
            this.tableName = tableName;
			// Both column collections receive the table name; order-by columns and relations start
			// empty.
			columns = new TableColumnCollection(tableName);
            groupByColumns = new TableColumnCollection(tableName);
			orderByColumns = new OrderByColumnCollection();
			innerJoins = new RelationCollection();
		}
        
        public TableColumnCollection Columns
        {
            get
            {
                return columns;
            }
        }
        
        public TableColumnCollection GroupByColumns
        {
            get
            {
                return groupByColumns;
            }
        }

        public OrderByColumnCollection OrderByColumns
        {
            get
            {
                return orderByColumns;
            }
        }

        public RelationCollection Relations
        {
            get
            {
                return innerJoins;
            }
        }
        
        public string Name
        {
            get
            {
                return tableName;
            }
        }

        public string FullPrimaryKey
        {
            get
            {
                // Gives the key qualified by the table name, for example orders.id for table
                // orders with key column id; Relation joins compare against this form.
                return tableName + "." + this.columns.GetPrimaryKeyColumn().Name;
            }
        }

        public MapRecord CreateRow()
        {
            return new MapRecord(Columns);
        }


        public int GetRowCount(DataFactory factory, Condition filter)
        {
            MapTable t =new MapTable(this.Name);

            // A throwaway table with the same name but a single column, a Count aggregate over the
            // primary key named count, so the factory's select yields one number rather than full
            // rows, and the real table's columns stay untouched.
            t.columns.Add(new TableColumn(this.Columns.GetPrimaryKeyColumn().Name, this.Name, AggregateFunction.Count, "count"));

            System.Data.IDbCommand command = factory.CreateSelectCommand(t, filter);

            //vraci pocet radku
            return Convert.ToInt32(factory.ExecuteScalar(command));
        }

        /// <summary>
        /// Selects rows matching the filter.
        /// </summary>
        /// <param name="factory">Factory according to database.</param>
        /// <returns>Collection of rows.</returns>
        public virtual Collection<MapRecord> GetRows(DataFactory factory, Condition filter)
        {
            System.Data.IDbCommand command = factory.CreateSelectCommand(this, filter);

            Collection<MapRecord> rows = null;

            factory.BeginTransaction();

            try
            {
                System.Data.IDataReader reader = factory.ExecuteReader(command);

                rows = new Collection<MapRecord>();

                // Each row is copied column by column: the reader is indexed by the bare column
                // name, while the field is looked up by its table-qualified full name. A query
                // with no rows yields an empty collection, not null.
                while (reader.Read())
                {
                    MapRecord row = new MapRecord(Columns, true);

                    foreach (TableColumn column in Columns)
                    {
                        row.GetField(column.FullName).SetValue(reader[column.Name]);
                    }

                    rows.Add(row);
                }

                reader.Close();
                reader.Dispose();
                reader = null;

                command = null;

                factory.CommitTransaction();
            }

            catch
            {
                factory.RollbackTransaction();
                // The exception is rethrown unchanged after the rollback, so the caller sees the
                // original error and gets no rows.
                throw;
            }

            return rows;
        }

        public virtual void InsertDemo(DataFactory factory, MapRecord row)
        {
            this.Insert(factory, row);
        }

        public virtual void Insert(DataFactory factory, MapRecord row)
        {
            System.Data.IDbCommand command = factory.CreateInsertCommand(this, row);

            // An auto-increment key has no value until the database assigns one, so
            // ExecuteIdentity runs the insert and returns the new key, which is written back into
            // the row before AcceptChanges.
            if (row.PrimaryKey.Column.IsAutoIncrement)
            {
                row.PrimaryKey.SetValue(factory.ExecuteIdentity(command, this));
            }
            else
            {
                factory.ExecuteNonQuery(command);
            }

            row.AcceptChanges();
        }

        public virtual void Update(DataFactory factory, MapRecord row)
        {
            System.Data.IDbCommand command = factory.CreateUpdateCommand(this, row);

            int count = factory.ExecuteNonQuery(command);

            // Zero affected rows means no stored row has this key, for example because it was
            // deleted in the meantime; the throw skips AcceptChanges, so the row keeps its pending
            // changes.
            if (count == 0)
            {
                throw new RowNotFoundException(CoreTexts.RowNotFoundFormat(Name, row.PrimaryKey.Column.Name), null);
            }

            row.AcceptChanges();
        }

        /// <summary>
        /// Writes the row's changed fields into the rows the filter picks, for a table whose key is
        /// no integer id.
        /// </summary>
        public void Update(DataFactory factory, MapRecord row, Condition filter)
        {
            // Unlike the key-based Update, the affected count is not checked, so a filter that
            // matches nothing still ends with AcceptChanges.
            factory.ExecuteNonQuery(factory.CreateUpdateCommand(this, row, filter));
            row.AcceptChanges();
        }

        public virtual bool Delete(DataFactory factory, MapRecord row)
        {
            System.Data.IDbCommand command = factory.CreateDeleteCommand(this, row);

            int count = factory.ExecuteNonQuery(command);

            if (count == 0)
            {
                // Nothing was deleted, so the row is left unmarked; only a real delete marks it.
                return false;
            }

            row.MarkDeleted();
            return true;
        }

        public virtual void Restore (DataFactory factory, MapRecord row)
        {
            //unique object
            Condition parameter = CreateRowCondition(row);
            // Reloads the stored version by primary key and overwrites every field, which discards
            // unsaved edits. If the row is no longer stored, stored is null and the loop throws a
            // NullReferenceException.
            MapRecord stored = this.GetRowByUniqueKey(factory, parameter);

            foreach (TableColumn column in Columns)
            {
                row.GetField(column.FullName).SetValue(stored.GetField(column.FullName).Value);
            }

            row.AcceptChanges();
        }

        public virtual MapRecord GetRowByUniqueKey(DataFactory factory, Condition filter)
        {
            System.Data.IDbCommand command = factory.CreateSelectCommand(this, filter);

            System.Data.IDataReader reader = null;

            MapRecord row = null;

            try
            {
                factory.BeginTransaction();

                reader = factory.ExecuteReader(command);

                int count = 0;
                while (reader.Read())
                {
                    // count becomes 1 after the first row, so reading a second row throws, for
                    // example when two rows share a login name; with no rows at all the method
                    // returns null.
                    if (count == 1)
                    {
                        throw new Exception(CoreTexts.MoreUniqueRowsExceptionFormat(Name));
                    }

                    row = new MapRecord(Columns, true);

                    foreach (TableColumn column in Columns)
                    {
                        row.GetField(column.FullName).SetValue(reader[column.Name]);
                    }

                    count++;
                }

                reader.Close();

                factory.CommitTransaction();
            }

            catch
            {
                // The reader may still be open when Read or the field copy fails, so it is closed
                // before the rollback.
                if (reader != null)
                {
                    reader.Close();
                }

                factory.RollbackTransaction();
                throw;
            }

            return row;
        }


        public  MapRecord GetRowByPrimaryKey(DataFactory factory, object primaryKey)
        {
            return GetRowByUniqueKey(factory, CreatePrimaryKeyCondition(primaryKey));
        }

        public ValueCondition CreateRowCondition (MapRecord row)
        {
            // Builds an equality condition on the primary key column, using the row's current key
            // value.
            return new ValueCondition(row.PrimaryKey.Value, this.Columns[columns.GetPrimaryKeyColumn().Name]);
        }

        public NullCondition CreateNullCondition (string columnName, OperatorForNullValue operatorForNullValue)
        {
            return new NullCondition(this.Columns[columnName], operatorForNullValue);
        }

        public ValueCondition CreatePrimaryKeyCondition (object primaryKey)
        {
            return new ValueCondition(primaryKey, this.Columns[columns.GetPrimaryKeyColumn().Name]);
        }
	}
}
