namespace LanmeRel.Core.UI
{
    using System.Collections;
    using System.Windows.Forms;

    /// <summary>
    /// Orders grid rows by one column; the column itself compares the cell values.
    /// </summary>
    public class GridColumnComparer : IComparer
    {
        // Fields
        private GridColumn column;

        // Constructors
        public GridColumnComparer(GridColumn column)
        {
            this.column = column;
        }

        // Methods
        public int Compare(object x, object y)
        {
            return this.column.CompareRows((DataGridViewRow) x, (DataGridViewRow) y);
        }
    }
}
