/*
 * Turns typed digit shorthands or other date text into a date within the CoreConstants bounds and
 * rewrites the box in the chosen format's pattern. Format sets both that pattern and MaxLength.
 * Each write to Text reruns the normalization, which stores the date in the inherited fValue or
 * leaves it null when the box is cleared.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using LanmeRel.Core.Resources;
using DateTimeBase = LanmeRel.Core.CoreConstants;
namespace LanmeRel.Core.UI
{
   public class DateTextBox : DateTimeTextBoxBase
    {
        private DateTimeFormat format;        
        private IContainer components;
    public DateTextBox()
    {
        InitializeComponent();
        // Format is set before the length update so a new box starts with a MaxLength of 16.
        format = DateTimeFormat.DayMonthYearHourMinuteFormat;
        UpdateFormatMaxLength();
    }
    public override string Text
    {
        get
        {
            return base.Text;
        }
        set
        {
            base.Text = value;
            SetTextAndValue();
        }
    }
    [DefaultValue(19)]
    public new int MaxLength
    {
        get
        {
            return base.MaxLength;
        }
        // MaxLength follows Format: an assigned number is not stored, the setter only reapplies
        // the length for the current format.
        set
        {
            UpdateFormatMaxLength();
        }
    }
    public DateTimeFormat Format
    {
        get
        {
            return format;
        }
        set
        {
            format = value;
            UpdateFormatMaxLength();
        }
    }
    private void UpdateFormatMaxLength()
    {
        switch (format)
        {
            case DateTimeFormat.DayMonthYearFormat:
                base.MaxLength = 10;
                break;
            case DateTimeFormat.DayMonthYearHourMinuteFormat:
                base.MaxLength = 16;
                break;
            case DateTimeFormat.DayMonthYearHourMinuteSecondFormat:
                base.MaxLength = 19;
                break;
        }
    }
    protected override void SetTextAndValue()
    {
        fValue = null;
        int length = 0;
        // Only all-digit text counts as shorthand; text with any other character, and digit runs
        // of length 3, 5, 7 or above 8, go straight to parsing.
        length = base.Text.All(char.IsDigit) ? base.Text.Length : 0;
        switch (length)
        {
            // One or two digits are a day in the current month, e.g. "5" typed in March becomes
            // "5.3" and matches the "d.M" pattern.
            case 1:
            case 2:
                base.Text = base.Text + "." + DateTime.Today.Month.ToString();
                break;
            // Digits are split two, two and then two or four, e.g. "0102" becomes "01.02", so the
            // d.M, d.M.yy and d.M.yyyy patterns can read the result.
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
        DateTime dateTime;
        // Text that still fails to parse, including empty text, clears the box and leaves fValue
        // null.
        // The box reads back the text it wrote in its own format, or day first, whatever the culture.
        if (!DateTime.TryParseExact(base.Text, new string[] { DateTimeBase.DateTimeToString(format), "d.M", "d.M.yy", "d.M.yyyy" }, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out dateTime) && !DateTime.TryParse(base.Text, out dateTime))
        {
            base.Text = "";
            return;
        }
        if (dateTime < DateTimeBase.MinDateTime || dateTime > DateTimeBase.MaxDateTime)
        {
            base.Text = "";
            return;
        }
        // Writing the value back in the format's own pattern lets the first TryParseExact pattern
        // read it again on the next pass.
        fValue = dateTime;
        base.Text = fValue.Value.ToString(DateTimeBase.DateTimeToString(format));        
    } 
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    private void InitializeComponent()
    {
        components = new Container();
    }
    }
}
