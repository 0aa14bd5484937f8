/*
 * Wraps a DataGridViewColumn whose rows are sorted only from code. GridColumnsCollection sets
 * Parent and calls ToggleSortOrder, SortGrid or ClearSorting. SortGrid passes the
 * GridColumnComparer built from this column to DataGridView.Sort, and that comparer calls
 * CompareRows back for each pair of rows. CompareRows handles nulls and direction and leaves the
 * comparison of real values to the subclass's DoCompare. Width, HeaderText, Visible and ReadOnly
 * read and write the wrapped column directly, while SortType and SortIndex live only in fields
 * here.
 */
namespace LanmeRel.Core.UI
{
    using System;
    using System.Windows.Forms;
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// Wraps a grid column that is sorted in code: header clicks do nothing by themselves, and the
    /// rows are ordered by the comparer built from this column.
    /// </summary>
    public abstract class GridColumn
    {
        // Fields
        private DataGridViewColumn dataGridViewColumn;
        /// <summary>
        /// Set by GridColumnsCollection.Add and reset to null by ClearColumns.
        /// </summary>
        private GridColumnsCollection parent;
        /// <summary>
        /// Built once in the constructor around this column, so every sort reads cells through this
        /// column's CompareRows and current SortType.
        /// </summary>
        private GridColumnComparer columnComparer;
        private SortOrder sortType;
        /// <summary>
        /// The value -1 marks a column that takes no part in sorting. ClearSorting restores it,
        /// SetSorting raises it to 0, and AutoSizeColumns skips negative values.
        /// </summary>
        [SuppressMessage(@"Microsoft.Naming", @"CA1720:IdentifiersShouldNotContainTypeNames", MessageId = @"int")]
        private int sortIndex=-1;

        // Constructors
        protected GridColumn(DataGridViewColumn dataGridViewColumn, string headerText) : this(dataGridViewColumn, headerText, true)
        {
        }

        protected GridColumn(DataGridViewColumn dataGridViewColumn, string headerText, bool visible)
        {
            this.dataGridViewColumn = dataGridViewColumn;
            this.dataGridViewColumn.HeaderText = headerText;
            // Programmatic mode keeps the grid from sorting by itself, so only SortGrid reorders rows.
            this.dataGridViewColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
            // Every wrapped column starts read-only; the ReadOnly property can change that
            // afterwards.
            this.dataGridViewColumn.ReadOnly = true;
            this.Visible = visible;
            this.columnComparer = new GridColumnComparer(this);
        }

        protected GridColumn(DataGridViewColumn dataGridViewColumn, string headerText, float width) : this(dataGridViewColumn, headerText)
        {
            this.dataGridViewColumn.FillWeight = width;
        }

        // Properties
        internal GridColumnsCollection Parent
        {
            get
            {
                return this.parent;
            }
            set
            {
                this.parent = value;
            }
        }

        /// <summary>
        /// The setter only swaps the field. A column already added to a grid by
        /// GridColumnsCollection.Add stays in that grid.
        /// </summary>
        protected internal DataGridViewColumn DataGridViewColumn
        {
            get
            {
                return this.dataGridViewColumn;
            }
            set
            {
                this.dataGridViewColumn = value;
            }
        }

        /// <summary>
        /// FillWeight is a relative weight used when columns fill the grid, not a pixel width. In
        /// that mode, weights 1 and 3 split the width a quarter to three quarters.
        /// </summary>
        public float Width
        {
            get
            {
                return this.dataGridViewColumn.FillWeight;
            }
            set
            {
                this.dataGridViewColumn.FillWeight = value;
            }
        }

        public string HeaderText
        {
            get
            {
                return this.dataGridViewColumn.HeaderText;
            }
            set
            {
                this.dataGridViewColumn.HeaderText = value;
            }
        }

        public SortOrder SortType
        {
            get
            {
                return this.sortType;
            }
            set
            {
                // Only stores the value. The header glyph and the row order change when SortGrid
                // or ToggleSortOrder runs.
                this.sortType = value;
            }
        }

        /// <summary>
        /// When several columns are sorted, AutoSizeColumns re-sorts by the one with the lowest
        /// non-negative index.
        /// </summary>
        public int SortIndex
        {
            get
            {
                return this.sortIndex;
            }
            set
            {
                this.sortIndex = value;
            }
        }

        public bool Visible
        {
            get
            {
                return this.dataGridViewColumn.Visible;
            }
            set
            {
                this.dataGridViewColumn.Visible = value;
            }
        }

        public bool ReadOnly
        {
            get
            {
                return this.dataGridViewColumn.ReadOnly;
            }
            set
            {
                this.dataGridViewColumn.ReadOnly = value;
            }
        }

        // Methods
        internal void ClearSorting()
        {
            this.sortType = SortOrder.None;
            // Clears the arrow in the header too, so a column reset by SetSorting no longer shows
            // a sort direction.
            this.dataGridViewColumn.HeaderCell.SortGlyphDirection = SortOrder.None;
            this.sortIndex = -1;
        }

        internal void SortGrid()
        {
            this.dataGridViewColumn.HeaderCell.SortGlyphDirection = this.sortType;
            // Orders the whole grid by this single column; other columns' sort settings play no
            // part.
            this.dataGridViewColumn.DataGridView.Sort(this.columnComparer);
        }

        /// <summary>
        /// A header click cycles None or Descending to Ascending, and Ascending to Descending, then
        /// sorts at once.
        /// </summary>
        internal void ToggleSortOrder()
        {
            switch (this.SortType)
            {
                case SortOrder.None:
                case SortOrder.Descending:
                    this.dataGridViewColumn.HeaderCell.SortGlyphDirection = SortOrder.Ascending;
                    this.sortType = SortOrder.Ascending;
                    break;

                case SortOrder.Ascending:
                    this.dataGridViewColumn.HeaderCell.SortGlyphDirection = SortOrder.Descending;
                    this.sortType = SortOrder.Descending;
                    break;
            }
            this.SortGrid();
        }

        /// <summary>
        /// Nulls sort before any value; reference-equal values compare as 0 without calling
        /// DoCompare.
        /// </summary>
        internal int CompareRows(DataGridViewRow item1, DataGridViewRow item2)
        {
            // Reads both cells at the wrapped column's Index, so the column must already belong to
            // the grid being sorted.
            object x = item1.Cells[this.DataGridViewColumn.Index].Value;
            object y = item2.Cells[this.DataGridViewColumn.Index].Value;
            int num;
            // == on object compares references. Two boxed equal numbers therefore still go to
            // DoCompare, while two nulls give 0.
            if (x == y)
            {
                num = 0;
            }
            else if (x == null)
            {
                // Example: null against 5 gives -1, so nulls come first when ascending and, after
                // negation, last when descending.
                num = -1;
            }
            else if (y == null)
            {
                num = 1;
            }
            else
            {
                num = this.DoCompare(x, y);
            }
            if (this.SortType == SortOrder.Ascending)
            {
                return num;
            }
            // Negating reverses the order; any other sort type treats all rows as equal.
            if (this.SortType == SortOrder.Descending)
            {
                return -num;
            }
            return 0;
        }

        /// <summary>
        /// Null becomes empty text rather than "null".
        /// </summary>
        protected internal virtual string GetStringValue(object value)
        {
            if (value == null)
            {
                return "";
            }
            return value.ToString();
        }

        /// <summary>
        /// Called only with two non-null values that are not reference-equal.
        /// </summary>
        protected abstract int DoCompare(object item1, object item2);
    }
}
