/*
 * Pairs a column with a sort direction and collects such pairs in order to render the ORDER BY
 * list of a select.
 */
using SortDirection = LanmeRel.Core.Data.SortOrder;

namespace LanmeRel.Core.Data
{
	public class TableOrderByColumn
	{
		private TableColumn column;
		private SortDirection type;

		public TableOrderByColumn(TableColumn column, SortDirection type)
		{
			this.column = column;
			this.type = type;
		}

		public TableColumn Column
		{
			get { return column; }
		}

		public SortDirection Type
		{
			get { return type; }
		}
	}

	public class TableOrderByColumnCollection : System.Collections.IEnumerable, System.Collections.Generic.IEnumerable<TableOrderByColumn>
	{
		/// <summary>
		/// Keeps entries in the order they were added, which is the order of the rendered list.
		/// </summary>
		private System.Collections.ObjectModel.Collection<TableOrderByColumn> innerCollection = new System.Collections.ObjectModel.Collection<TableOrderByColumn>();

		public TableOrderByColumnCollection()
		{
		}

		#region Public properties

		public int Count
		{
			get { return innerCollection.Count; }
		}
		#endregion

		#region Public methods

		public void Add(TableOrderByColumn column)
		{
			innerCollection.Add(column);
		}

		public void Remove(TableOrderByColumn column)
		{
			innerCollection.Remove(column);
		}

		public void Clear()
		{
			innerCollection.Clear();
		}
		#endregion

		#region IEnumerable Members

		public System.Collections.Generic.IEnumerator<TableOrderByColumn> GetEnumerator()
		{
			return innerCollection.GetEnumerator();
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return innerCollection.GetEnumerator();
		}

		#endregion

		public string GetOrderByList()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			bool firstOccurrence = true;

			// Entries are joined in insertion order, so a name column ascending then id descending
			// gives "t.name ASC, t.id DESC". An empty collection gives an empty string, and
			// CreateSelectCommand then leaves out ORDER BY.
			foreach (TableOrderByColumn sortCol in this)
			{
				if (!firstOccurrence)
				{
					sb.Append(", ");
				}
				sb.Append(sortCol.Column.FullName);
				// A direction other than Asc or Desc adds no keyword after the column.
				switch (sortCol.Type)
				{
					case SortDirection.Asc:
						sb.Append(" ASC");
						break;
					case SortDirection.Desc:
						sb.Append(" DESC");
						break;
				}
				firstOccurrence = false;
			}

			return sb.ToString();
		}
	}
}
