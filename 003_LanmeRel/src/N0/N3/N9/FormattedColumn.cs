namespace N0.N3.N9
{
    using System.Windows.Forms;
    using T10 = LanmeRel.Core.NumberStringFormat;
    using T11 = LanmeRel.Core.CoreConstants;

    /// <summary>
    /// Right-aligned numeric column whose display format comes from the given T10 value.
    /// </summary>
    public abstract class FormattedColumn : GridColumn
    {
        protected T10 format;
        protected FormattedColumn(string headerText, T10 format) : this(headerText, format, true)
        {

        }

        protected FormattedColumn(string headerText, T10 format, bool visible) : base(new DataGridViewTextBoxColumn(), headerText, visible)
        {
            DataGridViewCellStyle cellstyle = new DataGridViewCellStyle();
            cellstyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.format= format;
            // The format sets only how cells are shown; sorting is left to the subclass's
            // DoCompare.
            cellstyle.Format = T11.NumberToString(format);
            base.DataGridViewColumn.DefaultCellStyle = cellstyle;
        }

        protected FormattedColumn(string headerText, float width, T10 format) : this(headerText, format)
        {
            this.Width = width;
        }

        protected FormattedColumn(string headerText, float width, SortOrder sortType, int sortIndex, T10 format) : this(headerText, width, format)
        {
            this.Width = width;
            this.SortType = sortType;
            this.SortIndex = sortIndex;
        }
    }
}
