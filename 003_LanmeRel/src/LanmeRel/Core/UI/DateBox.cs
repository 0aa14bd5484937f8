using System;
using System.Linq;
using System.Windows.Forms;
using LanmeRel.HelpDesk.Business;
using LanmeRel.Core.Resources;
using LanmeRel.HelpDesk.Resources;
using System.ComponentModel;
namespace LanmeRel.Core.UI
{
	public class DateBox : DateTimeTextBoxBase
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private IContainer components = null;
		
		#region Constructor

		public DateBox()
		{
			InitializeComponent();
		}

		#endregion

		#region Component Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}

		#endregion

		#region Override Setting

		public override string Text
		{
			get
			{
				return base.Text;
			}
			set
			{
				base.Text = value;
				// Every assignment to Text is normalised at once, so reading Text back may return
				// a different string or an empty one.
				SetTextAndValue();
			}
		}

		[DefaultValue(10)]
		public new int MaxLength
		{
			get
			{	
				return base.MaxLength;
			}
			set
			{
				// MaxLength is pinned to 10, the length of dd.MM.yyyy; any other value is ignored.
				if (value != 10)
					base.MaxLength = 10;
			}
		}

		#endregion

		#region Overriden Help

		protected override void SetTextAndValue()
		{
			fValue = null;

			// Digit-only input is expanded by length, e.g. "5" becomes "5.3" in March, "0503"
			// becomes "05.03", and "05032024" becomes "05.03.2024".
			switch (base.Text.All(char.IsDigit) ? base.Text.Length : 0)
			{
				case 1:
					// Only day and month are given here, so the year comes from TryParse's
					// default.
					base.Text +=  "." + DateTime.Today.Month ;
					break;
				case 2:
					base.Text +=  "." + DateTime.Today.Month;
					break;
				case 4:
					base.Text = base.Text.Substring(0, 2) + "." + base.Text.Substring(2, 2);
					break;
				case 6:
					base.Text = base.Text.Substring(0, 2) + "." + base.Text.Substring(2, 2) + "." + base.Text.Substring(4, 2);
					break;
				case 8:
					base.Text = base.Text.Substring(0, 2) + "." + base.Text.Substring(2, 2) + "." + base.Text.Substring(4, 4);
					break;
			}

			DateTime date;

			// Unparsable or out-of-range text is cleared and the value stays null. The box reads back
			// the text it wrote in its own format, or day first, whatever the culture.
			if (!DateTime.TryParseExact(base.Text, new string[] { CoreConstants.DateTimeToString(DateTimeFormat.DayMonthYearFormat), "d.M", "d.M.yy", "d.M.yyyy" }, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out date) && !DateTime.TryParse(base.Text, out date))
			{
				base.Text = "";
				return;
			}

			if (date < CoreConstants.MinDateTime || date > CoreConstants.MaxDateTime)
			{
				base.Text = "";
				return;
			}

			fValue = date;
			base.Text = fValue.Value.ToString(CoreConstants.DateTimeToString(DateTimeFormat.DayMonthYearFormat));

		}

		#endregion
	}
}
