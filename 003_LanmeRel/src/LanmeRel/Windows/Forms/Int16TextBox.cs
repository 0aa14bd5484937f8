/*
 * Edits a nullable 16-bit integer as text: input is parsed with group separators allowed and, when
 * AllowNumericSign is set, a leading sign. TextChanged keeps Value current while typing, and
 * validation or any write to Text or Value rewrites the box, with thousands grouping under
 * NumericFormat. Text that does not parse, including values outside the short range, becomes empty
 * with a null Value, or "0" with 0 when AllowNull is false.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Globalization;
using Int16Format = LanmeRel.Core.NumberStringFormat;
namespace LanmeRel.Windows.Forms
{
    public class Int16TextBox : TextBox
    {
        private IContainer components;
        private bool allowNumericSign;
        private bool allowNull = true;
        private short? value = null;
        private Int16Format format = Int16Format.NumericFormat;
        public Int16TextBox()
        {
            InitilizeMe();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitilizeMe()
        {
            this.SuspendLayout();
            // Six characters fit the longest short value, "-32768".
            this.MaxLength = 6;
            this.Validating += new CancelEventHandler(TextBox_Validating);
            this.TextChanged += new EventHandler(TextBox_TextChanged);
            this.ResumeLayout(false);
        }
        [DefaultValue(true)]
        public bool AllowNull
        {
            get
            {
                return allowNull;
            }
            set
            {
                this.allowNull = value;
            }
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
        [DefaultValue(null)]
        public short? Value
        {
            get
            {
                return value;
            }
            set
            {
                // A null Value gives empty text, which then fails to parse and becomes "" or "0"
                // depending on AllowNull.
                base.Text = value.ToString();
                SetTextAndValue();
            }
        }
        [DefaultValue(6)]
        public override int MaxLength
        {
            get
            {
                return base.MaxLength;
            }
            set
            {
                if (value > 6)
                {
                    base.MaxLength = 6;
                }
                else
                {
                    base.MaxLength = value;
                }
            }
        }
        [DefaultValue(false)]
        public bool AllowNumericSign
        {
            get
            {
                return allowNumericSign;
            }
            set
            {
                allowNumericSign = value;
            }
        }
        [DefaultValue(Int16Format.NumericFormat)]
        public Int16Format Format
        {
            get
            {
                return format;
            }
            set
            {
                // Changing Format does not rewrite the current text; the new style shows after the
                // next validation or Text or Value write.
                format = value;
            }
        }
        private void TextBox_TextChanged(object sender, EventArgs e)
        {
            // With AllowNull false the value falls to 0 first so unparsable text reads as 0; with
            // AllowNull true and unparsable text the last parsed value stays until validation.
            if (!allowNull)
            {
                value = 0;
            }
            Int16 parsed;
            if (Int16.TryParse(base.Text, GetAllowNumericAndThousandsSeparator(), null, out parsed))
            {                
                value = parsed;
            }
        }
        private void TextBox_Validating(object sender, CancelEventArgs e)
        {
            SetTextAndValue();
        }
        private void SetTextAndValue()
        {
            value = null;
            Int16 result;
            // Parsing uses the current culture; without AllowLeadingSign a negative entry such as
            // "-5" fails and is cleared.
            if (!Int16.TryParse(base.Text, GetAllowNumericAndThousandsSeparator(), null, out result))
            {
                if (!allowNull)
                {
                    base.Text = "0";
                }
                else
                {
                    base.Text = "";
                }
                return;
            }
            value = result;
            if (format == Int16Format.NumericFormat)
            {
                // E.g. 1234 shows as "1,234" where the culture groups with commas; the TextChanged
                // this raises parses it back because thousands separators are allowed.
                base.Text = value.Value.ToString("N0");
            }
            else
            {
                base.Text = value.Value.ToString();  
            }            
        }
        private NumberStyles GetAllowNumericAndThousandsSeparator()
        {
            NumberStyles result = NumberStyles.AllowThousands;
            if (allowNumericSign)
            {
                result = result | NumberStyles.AllowLeadingSign;
            }
            return result;
        }
    }
}
