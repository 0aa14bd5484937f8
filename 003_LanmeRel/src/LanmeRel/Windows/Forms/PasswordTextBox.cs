/*
 * Masks input with '*' and shows a fixed run of asterisks as a placeholder until the box is
 * entered with no real text. The Text property returns a separate copy kept in step with what is
 * typed by TextChanged, so the placeholder never reaches callers.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
namespace LanmeRel.Windows.Forms
{
    public class PasswordTextBox : TextBox
    {
        public const string DefaultText = "************";
        private IContainer components;
        private string textBoxText = "";
        public PasswordTextBox()
        {
            InitilizeMe();
            // The placeholder is written before the TextChanged handler is attached, so the copy
            // stays empty.
            base.Text = DefaultText;
            PasswordChar = '*';
            TextChanged += new EventHandler(TextBox_TextChanged);
        }
        private void InitilizeMe()
        {
            this.SuspendLayout();
            this.ResumeLayout(false);
        }
        protected override void OnEnter(EventArgs e)
        {
            // Clearing only when the copy is empty keeps a real password the user typed.
            if (textBoxText.Length == 0 && base.Text == DefaultText)
            {
                base.Text = "";
            }
            base.OnEnter(e);
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Get or Set the text associated with this control
        /// </summary>
        public override string Text
        {
            get
            {
                return textBoxText;
            }
            set
            {
                // Setting Text stores the string for readers of Text only; the displayed
                // characters stay as they are.
                textBoxText = value;
            }
        }
        [DefaultValue(32)]
        public override int MaxLength
        {
            get
            {
                return base.MaxLength;
            }
            set
            {
                if (value > 32)
                {
                    base.MaxLength = 32;
                }
                else
                {
                    base.MaxLength = value;
                }
            }
        }
        private void TextBox_TextChanged(object sender, EventArgs e)
        {
            textBoxText = base.Text;
        }  
    }
}
