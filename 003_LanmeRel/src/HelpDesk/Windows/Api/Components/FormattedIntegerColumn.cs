/*
 * Shows integer cell values in a grid column, sorting them by numeric difference and turning them
 * into text with a format string derived from the column's number format.
 */
using System.Windows.Forms;
using ColumnFormat = LanmeRel.Core.NumberStringFormat;
using ColumnFormatHelper = LanmeRel.Core.CoreConstants;

namespace LanmeRel.Core.UI
{
	/// <summary>
	/// A column used to present integer values, additional to IntegerColumn there are strict rules for presentation format
	/// </summary>
	public class FormattedIntegerColumn : FormattedColumn
	{
		#region Constructors

		public FormattedIntegerColumn(string headerText, ColumnFormat format) : base(headerText, format){}
		public FormattedIntegerColumn(string headerText, ColumnFormat format, bool visible) : base(headerText, format, visible){}
		public FormattedIntegerColumn(string headerText, float width, ColumnFormat format) : base(headerText, width, format){} 
		public FormattedIntegerColumn(string headerText, float width, SortOrder sortType, int sortIndex, ColumnFormat format) : base(headerText, width, sortType, sortIndex, format){} 

		#endregion

		#region Overriden Methods
		/// <summary>
		/// Unboxes both items as int and subtracts them, so 3 against 7 gives -4 and item1 sorts
		/// first.
		/// </summary>
		protected override int DoCompare(object item1, object item2)
		{
			return (int)item1 - (int)item2;
		}

		protected internal override string GetStringValue(object value)
		{
			// A null cell shows as empty text instead of failing the unboxing cast below.
			if (value == null)
			{
				return "";
			}

			// NumberToString maps the column's format to the .NET numeric format string used here.
			return ((int)value).ToString(ColumnFormatHelper.NumberToString(format));
		}
		#endregion Overriden Methods
	}
}
