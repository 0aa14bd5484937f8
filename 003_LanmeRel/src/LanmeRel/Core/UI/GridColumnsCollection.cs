namespace LanmeRel.Core.UI
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Windows.Forms;

    /// <summary>
    /// The columns of a grid: adding a column adds its DataGridViewColumn to the grid, and the
    /// sorting of the rows is kept here.
    /// </summary>
    public class GridColumnsCollection : IEnumerable, IEnumerable<GridColumn>
    {
        // Fields
        private DataGridView dataGridView;
        private Collection<GridColumn> innerCollection = new Collection<GridColumn>();

        // Constructors
        internal GridColumnsCollection(DataGridView dataGridView)
        {
            this.dataGridView = dataGridView;
        }

        // Properties
        public int Count
        {
            get
            {
                return this.innerCollection.Count;
            }
        }

        public GridColumn this[int index]
        {
            get
            {
                return this.innerCollection[index];
            }
        }

        // Methods
        public void Add(GridColumn column)
        {
            column.Parent = this;
            this.innerCollection.Add(column);
            this.dataGridView.Columns.Add(column.DataGridViewColumn);
        }

        public void ClearColumns()
        {
            foreach (GridColumn column in this.innerCollection)
            {
                column.Parent = null;
            }
            this.innerCollection.Clear();
            this.dataGridView.Columns.Clear();
        }

        /// <summary>
        /// The column whose DataGridViewColumn has the given index in the grid.
        /// </summary>
        public GridColumn GetColumn(int index)
        {
            foreach (GridColumn column in this.innerCollection)
            {
                if (column.DataGridViewColumn.Index == index)
                {
                    return column;
                }
            }
            throw new ArgumentOutOfRangeException("index");
        }

        /// <summary>
        /// A header click sorts by that column; without Shift or Ctrl every other column loses
        /// its sorting first.
        /// </summary>
        public void SetSorting(int index, bool shift, bool ctrl)
        {
            GridColumn sortedColumn = this.GetColumn(index);
            if (!shift && !ctrl)
            {
                foreach (GridColumn column in this.innerCollection)
                {
                    if (column != sortedColumn)
                    {
                        column.ClearSorting();
                    }
                }
            }
            if (sortedColumn.SortIndex < 0)
            {
                sortedColumn.SortIndex = 0;
            }
            sortedColumn.ToggleSortOrder();
        }

        /// <summary>
        /// Called after the rows are created: the columns fill the grid width by their weights,
        /// and the rows are ordered again by the sorted column with the lowest sort index.
        /// </summary>
        public void AutoSizeColumns()
        {
            GridColumn sortedColumn = null;
            foreach (GridColumn column in this.innerCollection)
            {
                if (column.SortType != SortOrder.None && column.SortIndex >= 0)
                {
                    if (sortedColumn == null || column.SortIndex < sortedColumn.SortIndex)
                    {
                        sortedColumn = column;
                    }
                }
            }
            if (sortedColumn != null && this.dataGridView.Rows.Count > 0)
            {
                sortedColumn.SortGrid();
            }
        }

        public IEnumerator<GridColumn> GetEnumerator()
        {
            return this.innerCollection.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
    }
}
