/*
 * Normalizes short time entries to HH:mm text when the box is validated or Text is set. Each input
 * length has its own pattern: bare hours, hour and minute with one-digit parts, or four digits
 * without a colon are padded into two-digit hours and minutes. The result is checked with
 * TimeSpan.TryParse and rewritten from its hours and minutes; anything that fails is emptied,
 * while empty text is left alone.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Text.RegularExpressions;
namespace LanmeRel.Windows.Forms
{
    public class TimeTextBox : TextBox
    {
        private IContainer components;
        public TimeTextBox()
        {
            InitilizeMe();
        }
        private void InitilizeMe()
        {
            this.SuspendLayout();
            this.Validating += new CancelEventHandler(TextBox_Validating);
            this.ResumeLayout(false);
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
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
        [DefaultValue(5)]
        public override int MaxLength
        {
            get
            {                
                return base.MaxLength;
            }
            set
            {
                // Any value other than 5 is replaced by 5; assigning 5 itself leaves the current
                // length untouched.
                if (value != 5)
                {
                    base.MaxLength = 5;  
                }                
            }            
        }
        private void TextBox_Validating(object sender, CancelEventArgs e)
        {
            SetTextAndValue();
        }

        private void SetTextAndValue()
        {
            // Empty text skips all normalization, so the box can stay blank.
            if (!String.IsNullOrEmpty(base.Text))
            {
                string _Text = "";
                int length = base.Text.Length;
                Match m;
                // Lengths outside 1 to 5, or text that fails its length's pattern, leave _Text
                // empty and end in the cleared box below.
                switch (length)
                {
                    // E.g. "7" becomes "07:00" and "12" becomes "12:00".
                    case 1:
                        m = Regex.Match(base.Text, "[0-9]{1}");
                        if (m.Success)
                        {
                            _Text =  "0" + base.Text + ":00";
                        }
                        break;
                    case 2:
                        m = Regex.Match(base.Text, "[0-9]{2}");
                        if (m.Success)
                        {
                            _Text =  base.Text + ":00";
                        }
                        break;
                    // E.g. "7:5" becomes "07:05".
                    case 3:
                        m = Regex.Match(base.Text, "[0-9]:[0-9]");
                        if (m.Success)
                        {
                            _Text = "0" + base.Text.Substring(0, 1) + ":0" + base.Text.Substring(2, 1);
                        }
                        break;
                    // Three shapes are tried in turn: "7:30" becomes "07:30", "12:5" becomes
                    // "12:05" and "1230" becomes "12:30".
                    case 4:
                        m = Regex.Match(base.Text, "[0-9]:[0-9]{2}");
                        if (m.Success)
                        {
                            _Text = "0" + base.Text;
                        }
                        else
                        {
                            m = Regex.Match(base.Text, "[0-9]{2}:[0-9]");
                            if (m.Success)
                            {
                                _Text = base.Text.Substring(0, 3) + "0" + base.Text.Substring(3, 1);
                            }
                            else
                            {
                                m = Regex.Match(base.Text, "[0-9]{4}");
                                if (m.Success)
                                {
                                    _Text = base.Text.Substring(0, 2) + ":" + base.Text.Substring(2, 2);
                                }
                            }
                        }
                        break;
                    case 5:
                        m = Regex.Match(base.Text, "[0-9]{2}:[0-9]{2}");
                        if (m.Success)
                        {
                            _Text = base.Text;
                        }
                        break;
                }
                // Writing through base.Text avoids the overridden setter, so normalization does
                // not run again.
                base.Text = _Text;
                TimeSpan result;
                // Text TimeSpan cannot read, including the empty string from an unmatched shape,
                // clears the box.
                if (!TimeSpan.TryParse(base.Text, out result))
                {
                    base.Text = "";
                    return;
                }                
                // Two-digit padding of Hours and Minutes gives the final HH:mm form.
                base.Text = result.Hours.ToString("00") + ":" + result.Minutes.ToString("00");
            }
        }
    }
}
