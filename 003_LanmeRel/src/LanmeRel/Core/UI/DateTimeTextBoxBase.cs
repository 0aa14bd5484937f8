namespace LanmeRel.Core.UI
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>
    /// Text box holding a date: subclasses turn the typed text into fValue and write it back in
    /// their format; Value is null while the text is not a date.
    /// </summary>
    public class DateTimeTextBoxBase : TextBox
    {
        // Fields
        private IContainer components;
        protected DateTime? fValue;

        // Constructors
        public DateTimeTextBoxBase()
        {
            this.InitializeComponent();
        }

        // Properties
        public DateTime? Value
        {
            get
            {
                return this.fValue;
            }
            set
            {
                // Assigning the text runs SetTextAndValue, which sets fValue again from it.
                if (value.HasValue)
                {
                    this.Text = value.Value.ToString();
                }
                else
                {
                    this.Text = "";
                }
            }
        }

        // Methods
        /// <summary>
        /// Parses the text into fValue; the base keeps the text and parses it as it stands.
        /// </summary>
        protected virtual void SetTextAndValue()
        {
            DateTime dateTime;
            this.fValue = null;
            if (DateTime.TryParse(base.Text, out dateTime))
            {
                this.fValue = dateTime;
            }
        }

        private void DateTimeTextBox_Validating(object sender, CancelEventArgs e)
        {
            this.SetTextAndValue();
        }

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
            this.components = new System.ComponentModel.Container();
            base.SuspendLayout();
            base.Validating += new System.ComponentModel.CancelEventHandler(this.DateTimeTextBox_Validating);
            base.ResumeLayout(false);
        }
    }
}
