/*
 * Holds one record as an array of DaoField values, one per TableColumn, and tracks whether the
 * record is new, unchanged, changed or deleted. A field's Value setter raises its own IsModified
 * flag. The row's State getter turns NotModifiedRow into ModifiedRow the first time it finds such
 * a flag, and AcceptChanges clears all flags and sets NotModifiedRow again.
 */
using LanmeRel.Core.Resources;
using DaoRowState = LanmeRel.Core.Data.RowState;
using TypeCodes = LanmeRel.Core.DataType;

namespace LanmeRel.Core.Data
{
	public class DaoRow
	{
		#region Private fields

		private DaoField[] fields;
		private DaoRowState rowState;

		#endregion

		#region Internal constructor

		/// <summary>
		/// Passing true makes the row start as NotModifiedRow instead of NewRow, so it counts as an
		/// existing record.
		/// </summary>
		internal DaoRow(TableColumnCollection columns, bool setNotModifiedState) : this(columns)
		{
			if (setNotModifiedState)
			{
				rowState = DaoRowState.NotModifiedRow;
			}
		}

		#endregion

		#region Public constructors

		public DaoRow(TableColumnCollection colColumn)
		{
			// Fields keep the enumeration order of the collection, and each field keeps its column
			// for type and key checks.
			fields = new DaoField[colColumn.Count];

			int i = 0;
			foreach (TableColumn column in colColumn)
			{
				fields[i] = new DaoField(column);
				i++;
			}

			rowState = DaoRowState.NewRow;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Returns the first field whose column is marked as primary key, or null when no column
		/// is.
		/// </summary>
		public DaoField PrimaryKey
		{
			get
			{
				foreach (DaoField field in fields)
				{
					if (field.Column.IsPrimaryKey)
					{
						return field;
					}
				}

				return null;
			}
		}

		public DaoRowState State
		{
			get
			{
				// Only an unchanged row is rechecked, so NewRow and DeletedRow come back as they
				// are even when fields changed. A stored ModifiedRow stays until AcceptChanges.
				if (rowState == DaoRowState.NotModifiedRow)
				{
					foreach (DaoField field in fields)
					{
						if (field.IsModified)
						{
							rowState = DaoRowState.ModifiedRow;
							return rowState;
						}
					}
				}

				return rowState;
			}
		}

		#endregion

		#region Public methods

		/// <summary>
		/// Matches on FullName, e.g. "setting_grid.id", and returns null when no field matches.
		/// </summary>
		public DaoField GetField(string columnFullName)
		{
			foreach (DaoField field in fields)
			{
				if (field.Column.FullName == columnFullName)
				{
					return field;
				}
			}

			return null;
		}

		public DaoField GetField(string tableName, string columnName)
		{
			foreach (DaoField field in fields)
			{
				if (field.Column.TableName == tableName && field.Column.Name == columnName)
				{
					return field;
				}
			}

			return null;
		}

		#endregion

		#region Cloning

		public DaoRow Clone()
		{
			// The field array is replaced with cloned fields so the copy's values and flags change
			// apart from the original's, while both share the same TableColumn objects.
			DaoRow row = (DaoRow)MemberwiseClone();

			row.fields = new DaoField[fields.Length];

			int i = 0;
			foreach (DaoField field in fields)
			{
				row.fields[i] = field.Clone();
				i++;
			}

			return row;
		}

		#endregion

		#region Internal methods

		internal void AcceptChanges()
		{
			rowState = DaoRowState.NotModifiedRow;

			foreach (DaoField field in fields)
			{
				field.IsModified = false;
			}
		}

		internal void MarkDeleted()
		{
			rowState = DaoRowState.DeletedRow;
		}

		#endregion
	}

	public class DaoField
	{
		#region Private fields

		private TableColumn column;
		private bool isModified;
		/// <summary>
		/// Fields start as DBNull rather than null.
		/// </summary>
		private object value = System.DBNull.Value;

		#endregion

		#region Internal constructors

		internal DaoField(TableColumn column)
		{
			this.column = column;
		}

		#endregion

		#region Properties

		public object Value
		{
			get { return value; }
			set
			{
				// For string columns, null and the empty string are both stored as the empty
				// string, so turning one into the other is no change.
				if (column.DataType == TypeCodes.DataTypeString && value == null | object.Equals(value, string.Empty))
				{
					value = string.Empty;
				}

				if (!object.Equals(value, this.value))
				{
					// Among key columns only integer keys are flagged as modified. An
					// auto-increment integer key throws on a non-null new value, and keys of other
					// types take the value without raising the flag.
					if (column.IsPrimaryKey)
					{
						if (column.DataType == TypeCodes.DataTypeInteger)
						{
							if (value != null && column.IsAutoIncrement)
							{
								throw new System.Exception(CoreTexts.PrimaryKeyCannotBeChanged);
							}

							isModified = true;
						}
					}
					else
					{
						isModified = true;
					}

					this.value = value;
				}
			}
		}

		public TableColumn Column
		{
			get { return column; }
		}

		public bool IsModified
		{
			get { return isModified; }
			set { isModified = value; }
		}

		#endregion

		#region Internal methods

		/// <summary>
		/// Stores the value with none of the setter's rules: no string normalisation, no key check
		/// and no modified flag.
		/// </summary>
		internal void SetValue(object value)
		{
			this.value = value;
		}

		#endregion

		#region Cloning

		internal DaoField Clone()
		{
			return (DaoField)MemberwiseClone();
		}

		#endregion
	}
}
