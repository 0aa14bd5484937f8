/*
 * Gives numeric grid columns their shared setup. Every constructor ends up in the one taking
 * visibility, which wraps a new text-box column, right-aligns its cells and sets their format
 * string from CoreConstants.NumberToString. The width and sorting overloads then set their own
 * properties on the finished column.
 */
namespace LanmeRel.Core.UI
{
    using System.Windows.Forms;

    /// <summary>
    /// Right-aligned numeric column whose display format comes from the given NumberStringFormat value.
    /// </summary>
    public abstract class FormattedColumn : GridColumn
    {
        /// <summary>
        /// Kept for subclasses; the cell style holds only the format string made from it.
        /// </summary>
        protected NumberStringFormat format;
        protected FormattedColumn(string headerText, NumberStringFormat format) : this(headerText, format, true)
        {

        }

        protected FormattedColumn(string headerText, NumberStringFormat format, bool visible) : base(new DataGridViewTextBoxColumn(), headerText, visible)
        {
            DataGridViewCellStyle cellstyle = new DataGridViewCellStyle();
            cellstyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.format= format;
            cellstyle.Format = CoreConstants.NumberToString(format);
            base.DataGridViewColumn.DefaultCellStyle = cellstyle;
        }

        protected FormattedColumn(string headerText, float width, NumberStringFormat format) : this(headerText, format)
        {
            this.Width = width;
        }

        /// <summary>
        /// Chains through the width constructor, so the column is visible; sort order and sort
        /// index are set after the format and width.
        /// </summary>
        protected FormattedColumn(string headerText, float width, SortOrder sortType, int sortIndex, NumberStringFormat format) : this(headerText, width, format)
        {
            this.Width = width;
            this.SortType = sortType;
            this.SortIndex = sortIndex;
        }
    }
}
