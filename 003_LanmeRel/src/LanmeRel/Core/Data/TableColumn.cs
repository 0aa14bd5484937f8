/*
 * Describes a column for the SQL builders: its name, owning table, data type, key flags and how it
 * appears in a select list. That form is table.name, DISTINCT table.name, or an aggregate with an
 * alias. TableColumnCollection holds the columns of one table, fills in a missing table name on
 * Add, finds columns by name and renders the comma-separated select list.
 */
using System.Text;
using TypeCodes = LanmeRel.Core.DataType;

namespace LanmeRel.Core.Data
{
	public class TableColumn
	{
		#region Private fields

		private string name;
		private string tableName;
		private TypeCodes columnType;
		private AggregateFunction aggregateFunction;
		private bool isPrimaryKey;
		private bool isAutoIncrement;
		private string fullName;
		private bool useDistinct;

		#endregion

		#region Public constructors

		/// <summary>
		/// The alias becomes Name and the type is fixed to integer. The text is built once: COUNT
		/// over table t, name id and alias cnt gives "COUNT(t.id) AS cnt". AggregateFunction.None
		/// or any other value throws ArgumentException.
		/// </summary>
		public TableColumn(string name, string tableName, AggregateFunction aggregateFunction, string alias)
		{
			this.name = alias;
			this.tableName = tableName;
			this.columnType = TypeCodes.DataTypeInteger;
			this.aggregateFunction = aggregateFunction;

			switch (aggregateFunction)
			{
				case AggregateFunction.Avg:
					fullName = "AVG(" + tableName + "." + name + ") AS " + alias;
					break;
				case AggregateFunction.Count:
					fullName = "COUNT(" + tableName + "." + name + ") AS " + alias;
					break;
				case AggregateFunction.Max:
					fullName = "MAX(" + tableName + "." + name + ") AS " + alias;
					break;
				case AggregateFunction.Min:
					fullName = "MIN(" + tableName + "." + name + ") AS " + alias;
					break;
				case AggregateFunction.Sum:
					fullName = "SUM(" + tableName + "." + name + ") AS " + alias;
					break;
				default:
					throw new System.ArgumentException("Neočekávaný argument aggregateFunction");
			}
		}

		/// <summary>
		/// Table name stays empty here until TableColumnCollection.Add fills it.
		/// </summary>
		public TableColumn(string name, TypeCodes columnType)
		{
			this.name = name;
			this.columnType = columnType;
		}

		public TableColumn(string name, string tableName, TypeCodes columnType, bool useDistinct)
		{
			this.name = name;
			this.tableName = tableName;
			this.columnType = columnType;
			this.useDistinct = useDistinct;
		}

		public TableColumn(string name, TypeCodes columnType, bool isPrimaryKey, bool isAutoIncrement) : this(name, columnType)
		{
			this.isPrimaryKey = isPrimaryKey;
			this.isAutoIncrement = isAutoIncrement;
		}

		#endregion

		#region Properties

		public string Name
		{
			get { return name; }
		}

		public string TableName
		{
			get { return tableName; }
			internal set { tableName = value; }
		}

		public string FullName
		{
			// Plain columns rebuild the text on every read, because TableName can be set after
			// construction by TableColumnCollection.Add; aggregate columns keep the text from
			// their constructor.
			get
			{
				if (aggregateFunction == AggregateFunction.None)
				{
					if (useDistinct)
					{
						fullName = "DISTINCT " + tableName + "." + name;
					}
					else
					{
						fullName = tableName + "." + name;
					}
				}

				return fullName;
			}
		}

		public TypeCodes DataType
		{
			get { return columnType; }
		}

		public bool IsPrimaryKey
		{
			get { return isPrimaryKey; }
			set { isPrimaryKey = value; }
		}

		public bool IsAutoIncrement
		{
			get { return isAutoIncrement; }
			set { isAutoIncrement = value; }
		}

		#endregion
	}

	public class TableColumnCollection : System.Collections.IEnumerable, System.Collections.Generic.IEnumerable<TableColumn>
	{
		#region Private fields

		private string tableName;
		private System.Collections.ObjectModel.Collection<TableColumn> innerCollection = new System.Collections.ObjectModel.Collection<TableColumn>();

		#endregion

		#region Internal constructors

		internal TableColumnCollection(string tableName)
		{
			this.tableName = tableName;
		}

		#endregion

		#region Public properties

		public int Count
		{
			get { return innerCollection.Count; }
		}

		/// <summary>
		/// Pole sloupců, index je název sloupce
		/// </summary>
		public TableColumn this[string columnName]
		{
			get
			{
				// Linear search on Name, not FullName, in which the first match wins. An unknown
				// name throws ArgumentException rather than returning null.
				foreach (TableColumn col in innerCollection)
				{
					if (columnName == col.Name)
					{
						return col;
					}
				}
				throw new System.ArgumentException("columnName");
			}
		}

		#endregion

		#region Public methods

		public void Add(TableColumn column)
		{
			innerCollection.Add(column);
			// Only a missing table name is filled in, so a column of another table keeps its own,
			// and the insert and update builders skip it for that reason.
			if (string.IsNullOrEmpty(column.TableName))
			{
				column.TableName = tableName;
			}
		}

		public void Remove(TableColumn column)
		{
			innerCollection.Remove(column);
		}

		public void Clear()
		{
			innerCollection.Clear();
		}

		#endregion

		#region IEnumerable Members

		public System.Collections.Generic.IEnumerator<TableColumn> GetEnumerator()
		{
			return innerCollection.GetEnumerator();
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return innerCollection.GetEnumerator();
		}

		#endregion

		public string GetColumnList()
		{
			StringBuilder sb = new StringBuilder();
			bool firstOccurrence = true;

			// Joins FullName values in insertion order with ", ", e.g. "administration_role.id,
			// administration_role.name"; an empty collection gives an empty string.
			foreach (TableColumn col in this)
			{
				if (!firstOccurrence)
				{
					sb.Append(", ");
				}
				sb.Append(col.FullName);
				firstOccurrence = false;
			}

			return sb.ToString();
		}

		/// <summary>
		/// Returns the first primary-key column, or null when none is marked.
		/// </summary>
		public TableColumn GetPrimaryKeyColumn()
		{
			foreach (TableColumn column in this)
			{
				if (column.IsPrimaryKey)
				{
					return column;
				}
			}

			return null;
		}
	}
}
