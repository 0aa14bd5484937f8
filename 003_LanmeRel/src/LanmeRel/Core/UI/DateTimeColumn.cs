namespace LanmeRel.Core.UI
{
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// Date and time column shown in the given DateTimeFormat format and ordered by the dates themselves.
    /// </summary>
    public class DateTimeColumn : GridColumn
    {
        // Fields
        private DateTimeFormat format;

        // Constructors
        public DateTimeColumn(string headerText, DateTimeFormat format) : this(headerText, format, true)
        {
        }

        public DateTimeColumn(string headerText, DateTimeFormat format, bool visible) : base(new DataGridViewTextBoxColumn(), headerText, visible)
        {
            DataGridViewCellStyle cellstyle = new DataGridViewCellStyle();
            this.format = format;
            cellstyle.Format = CoreConstants.DateTimeToString(format);
            base.DataGridViewColumn.DefaultCellStyle = cellstyle;
        }

        public DateTimeColumn(string headerText, float width, DateTimeFormat format) : this(headerText, format)
        {
            this.Width = width;
        }

        // Methods
        /// <summary>
        /// Both items must be boxed DateTime values.
        /// </summary>
        protected override int DoCompare(object item1, object item2)
        {
            return DateTime.Compare((DateTime) item1, (DateTime) item2);
        }

        /// <summary>
        /// The exported text has the same format as the cell.
        /// </summary>
        protected internal override string GetStringValue(object value)
        {
            if (value == null)
            {
                return "";
            }
            return ((DateTime) value).ToString(CoreConstants.DateTimeToString(this.format));
        }
    }
}
