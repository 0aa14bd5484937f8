/*
 * A TextBox that keeps a nullable int in step with its text. TextChanged parses the text into the
 * value as the user types. Validating, and the Text and Value setters, run FormatText, which
 * parses the text again and rewrites it with group separators or as plain digits. AllowNull
 * decides whether text that fails to parse becomes empty with a null value or becomes "0".
 */
namespace LanmeRel.Core.UI
{
    using System;
    using System.ComponentModel;
    using System.Globalization;
    using System.Windows.Forms;

    public class IntegerTextBox : TextBox
    {
        // Fields
        private bool allowNull = true;
        private bool allowNumericSign;
        private IContainer components;
        private System.Nullable<int> value = new System.Nullable<int>();
        private NumberStringFormat format = NumberStringFormat.NumericFormat;

        // Constructors
        public IntegerTextBox()
        {
            this.InitializeComponent();
        }

        // Methods
        protected override void Dispose(bool disposing)
        {
            if ((disposing && (this.components != null)))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            base.SuspendLayout();
            MaxLength = 11;
            base.Validating += new System.ComponentModel.CancelEventHandler(this.NumericTextBox_Validating);
            base.TextChanged += new System.EventHandler(this.NumericTextBox_TextChanged);
            base.ResumeLayout(false);
        }

        private void NumericTextBox_TextChanged(object sender, EventArgs e)
        {
            if (!this.allowNull)
            {
                // With nulls disallowed, unparseable text gives 0. With nulls allowed, it leaves
                // the previous value unchanged.
                this.value = new System.Nullable<int>(0);
            }
            int result = 0;
            if (int.TryParse(Text, this.GetNumberStyles(), null, out result))
            {
                this.value = new System.Nullable<int>(result);
            }
        }

        private void NumericTextBox_Validating(object sender, CancelEventArgs e)
        {
            this.FormatText();
        }

        private void FormatText()
        {
            // Cleared first so a failed parse leaves null. The Text assignments below raise
            // TextChanged again, which for "0" with AllowNull false sets the value to 0.
            this.value = new System.Nullable<int>();
            int result = 0;
            if (!int.TryParse(base.Text, this.GetNumberStyles(), null, out result))
            {
                if (!this.allowNull)
                {
                    base.Text = "0";
                }
                else
                {
                    base.Text = "";
                }
            }
            else
            {
                this.value = new System.Nullable<int>(result);
                if (this.format == NumberStringFormat.NumericFormat)
                {
                    // In the current culture, 1234567 becomes "1,234,567" in en-US. The
                    // TextChanged it triggers parses this back to the same number, because
                    // AllowThousands is among the styles.
                    base.Text = this.value.Value.ToString("N0");
                }
                else
                {
                    base.Text = this.value.Value.ToString();
                }
            }
        }

        private NumberStyles GetNumberStyles()
        {
            // No whitespace or decimal point is allowed, so " 12" or "3.0" fails to parse, and so
            // does "-5" unless AllowNumericSign is set.
            NumberStyles none = NumberStyles.AllowThousands;
            if (this.allowNumericSign)
            {
                none |= NumberStyles.AllowLeadingSign;
            }
            return none;
        }
        // Properties
        [DefaultValue(true)]
        public bool AllowNull
        {
            get
            {
                return this.allowNull;
            }
            set
            {
                this.allowNull = value;
            }
        }

        /// <summary>
        /// Assigning formats at once, so reading Text back can differ from what was assigned, such
        /// as "" becoming "0".
        /// </summary>
        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
                this.FormatText();
            }
        }

        [DefaultValue((string)null)]
        public System.Nullable<int> Value
        {
            get
            {
                return this.value;
            }
            set
            {
                // A null value's ToString gives "", so this clears the text, or sets "0" when
                // nulls are disallowed.
                base.Text = value.ToString();
                this.FormatText();
            }
        }

        [DefaultValue(11)]
        public override int MaxLength
        {
            get
            {
                return base.MaxLength;
            }
            set
            {
                // Eleven characters is the plain length of "-2147483648", the smallest int. Larger
                // limits are cut to it.
                if (value > 11)
                {
                    base.MaxLength = 11;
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
                return this.allowNumericSign;
            }
            set
            {
                this.allowNumericSign = value;
            }
        }

        [DefaultValue(1)]
        public NumberStringFormat Format
        {
            get
            {
                return this.format;
            }
            set
            {
                this.format = value;
            }
        }
    }
}
