/*
 * Defines typed grid columns that each know how to compare two cell values for sorting (DoCompare)
 * and, for most, how to turn a value into display text (GetStringValue). The short and long
 * columns format through a NumberFormat that is passed in and handed to the formatted base. The
 * decimal and double columns fix an N2, right-aligned cell style, the time span column compares
 * TimeSpan values, and the check box column shows localized yes/no text. Each class offers a chain
 * of constructors in which the fuller overloads delegate to simpler ones and then set width and
 * sort settings.
 */
using System;
using System.Windows.Forms;
using LanmeRel.Core.Resources;
using DataGridViewColumnBase = LanmeRel.Core.UI.GridColumn;
using DataGridViewColumnFormatted = LanmeRel.Core.UI.FormattedColumn;
using NumberFormat = LanmeRel.Core.NumberStringFormat;
using Globals = LanmeRel.Core.CoreConstants;

namespace LanmeRel.Core.UI {
    // FORMATED
    public class DataGridViewColumnShort : DataGridViewColumnFormatted
    {
        public DataGridViewColumnShort(string headerText, NumberFormat format) : base(headerText, format) {}
        public DataGridViewColumnShort(string headerText, NumberFormat format, bool visible) : base(headerText, format, visible) {}
        public DataGridViewColumnShort(string headerText, float width, NumberFormat format) : base(headerText, width, format) {}
        public DataGridViewColumnShort(string headerText, float width, SortOrder sortType, int sortIndex, NumberFormat format) 
            : base(headerText, width,   sortType,  sortIndex, format) {}

        protected override int DoCompare(Object item1, Object item2)
        {
            // Subtracting two shorts yields an int, so the difference cannot overflow and its sign
            // gives the order: for example, 3 - 10 = -7 means item1 sorts first. Both items must
            // be boxed shorts, because a null or any other type fails the cast.
            return (short)item1 - (short)item2;
        }
        protected internal override string GetStringValue(object value) {
            if (value == null) return "";
            // Null renders as empty text; otherwise the column's format is turned into a .NET
            // format string by the constants helper.
            return ((short)value).ToString(Globals.NumberToString(format));
        }
    }

    
    // FORMATED
    public class DataGridViewColumnLong : DataGridViewColumnFormatted
    {
        public DataGridViewColumnLong(string headerText, NumberFormat format) : base(headerText, format) {}
        public DataGridViewColumnLong(string headerText, NumberFormat format, bool visible) : base(headerText, format, visible) {}
        public DataGridViewColumnLong(string headerText, float width, NumberFormat format) : base(headerText, width, format) {}
        public DataGridViewColumnLong(string headerText, float width, SortOrder sortType, int sortIndex, NumberFormat format) 
            : base(headerText, width,   sortType,  sortIndex, format) {}

        protected override int DoCompare(Object item1, Object item2)
        {
            // CompareTo is used instead of subtraction because the difference of two longs could
            // overflow and flip the sign.
            Int64 value1 = (long)item1;
            Int64 value2 = (long)item2;
            return value1.CompareTo(value2);
        }
        protected internal override string GetStringValue(object value) {
            if (value == null) return "";
            return ((Int64)value).ToString(Globals.NumberToString(format));
        }
    }

    

    
    public class DataGridViewColumnDecimal : DataGridViewColumnBase
    {
        public DataGridViewColumnDecimal(string headerText)
            : this(headerText, true)
        {
        }
        public DataGridViewColumnDecimal(string headerText, bool visible)
            : base(new DataGridViewTextBoxColumn(), headerText, visible)
        {
            // A new style replaces the column's default, right-aligning values and showing them
            // with two decimals and group separators, so 1234.5 appears as 1,234.50 under an en-US
            // culture.
            DataGridViewCellStyle style = new DataGridViewCellStyle();
            // Change the style of the cells in the column. 
            style.Alignment = DataGridViewContentAlignment.MiddleRight;
            style.Format = "N2";
            this.DataGridViewColumn.DefaultCellStyle = style;
        }

        public DataGridViewColumnDecimal(string headerText, float width)
            : this(headerText)
        {
            this.Width = width;
        }
        /// <summary>
        /// This fullest overload chains through the width overload and then records how, and with
        /// what priority, this column sorts.
        /// </summary>
        public DataGridViewColumnDecimal(string headerText, float width, SortOrder sortType, int sortIndex)
            : this(headerText, width)
        {
            this.Width = width;
            this.SortType = sortType;
            this.SortIndex = sortIndex;
        }

        protected override int DoCompare(Object item1, Object item2)
        {

            // Convert.ToDecimal accepts any convertible boxed number and turns null into 0, so
            // null cells sort as zero.
            decimal x = Convert.ToDecimal(item1);
            decimal y = Convert.ToDecimal(item2);
            return x.CompareTo(y);
        }
    }
    public class DataGridViewColumnDouble : DataGridViewColumnBase {
        public DataGridViewColumnDouble(string headerText)
            : this(headerText, true) {
        }
        public DataGridViewColumnDouble(string headerText, bool visible)
            : base(new DataGridViewTextBoxColumn(), headerText, visible) {
            DataGridViewCellStyle style = new DataGridViewCellStyle();
            // Change the style of the cells in the column. 
            style.Alignment = DataGridViewContentAlignment.MiddleRight;
            style.Format = "N2";
            this.DataGridViewColumn.DefaultCellStyle = style;
        }

        public DataGridViewColumnDouble(string headerText, float width)
            : this(headerText) {
            this.Width = width;
        }
        public DataGridViewColumnDouble(string headerText, float width, SortOrder sortType, int sortIndex)
            : this(headerText, width) {
            this.Width = width;
            this.SortType = sortType;
            this.SortIndex = sortIndex;
        }

        protected override int DoCompare(Object item1, Object item2) {

            double x = Convert.ToDouble(item1);
            double y = Convert.ToDouble(item2);
            return x.CompareTo(y);
        }

        protected internal override string GetStringValue(object value) {
            if (value == null) return "";
            // Reuses the N2 format from the default cell style, so 2.5 becomes "2.50" and matches
            // the grid's display. The value must be a boxed double, since unboxing any other
            // numeric type here throws.
            return ((double) value).ToString(DataGridViewColumn.DefaultCellStyle.Format);
        }

    }



    public class DataGridViewColumnTimeSpan : DataGridViewColumnBase {
        public DataGridViewColumnTimeSpan(string headerText)
            : this(headerText, true) {
        }
        /// <summary>
        /// No cell style is set here, so time spans display with the grid's default formatting.
        /// </summary>
        public DataGridViewColumnTimeSpan(string headerText, bool visible)
            : base(new DataGridViewTextBoxColumn(), headerText, visible) {
        
        }

        public DataGridViewColumnTimeSpan(string headerText, float width)
            : this(headerText) {
            this.Width = width;
        }
        public DataGridViewColumnTimeSpan(string headerText, float width, SortOrder sortType, int sortIndex)
            : this(headerText, width) {
            this.Width = width;
            this.SortType = sortType;
            this.SortIndex = sortIndex;
        }

        protected override int DoCompare(Object item1, Object item2) {

            // Both cells must hold TimeSpan values; a null or any other type fails the unbox.
            TimeSpan x = (TimeSpan)item1;
            TimeSpan  y = (TimeSpan) item2;
            return TimeSpan.Compare(x, y);
        }
    }

    public class GridCheckBoxColumn : DataGridViewColumnBase
    {
        public GridCheckBoxColumn(string headerText)
            : this(headerText, true)
        {
        }

        /// <summary>
        /// Backed by a check box column rather than the text box column the other classes use.
        /// </summary>
        public GridCheckBoxColumn(string headerText, bool visible)
            : base(new DataGridViewCheckBoxColumn(), headerText, visible)
        {
        }

        public GridCheckBoxColumn(string headerText, float width)
            : this(headerText)
        {
            this.Width = width;
        }
        public GridCheckBoxColumn(string headerText, float width, SortOrder sortType, int sortIndex)
            : this(headerText, width)
        {
            this.Width = width;
            this.SortType = sortType;
            this.SortIndex = sortIndex;
        }

        protected override int DoCompare(Object item1, Object item2)
        {

            // Compares the text forms of the values, so with booleans False sorts before True; a
            // null cell throws on ToString.
            string x = item1.ToString();
            string y = item2.ToString();
            return string.Compare(x, y);
        }

        protected internal override string GetStringValue(object value) {
            if (value == null) return "";
            // Null gives empty text; otherwise the value must be a boxed bool and maps to the
            // localized Yes or No resource string.
            if ((bool)value == true) return CoreTexts.Yes;
             return CoreTexts.No;
        }
    }
}
