namespace LanmeRel.Core.UI
{
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// Drives an editable combo box of plain strings: the list offers suggestions, and the text
    /// typed or chosen is the value. Like ComboBoxHelper, a combo box only for display cannot be opened.
    /// </summary>
    public class StringComboBoxHelper
    {
        // Fields
        private ComboBox comboBox;
        private bool displayOnly;

        // Constructors
        public StringComboBoxHelper(ComboBox comboBox, bool displayOnly)
        {
            this.comboBox = comboBox;
            this.DisplayOnly = displayOnly;
        }

        // Properties
        /// <summary>
        /// The text of the box; a value that is not among the items is shown as typed text.
        /// </summary>
        public string SelectedItem
        {
            get
            {
                return this.comboBox.Text;
            }
            set
            {
                int index = (value == null) ? -1 : this.comboBox.Items.IndexOf(value);
                if (index >= 0)
                {
                    this.comboBox.SelectedIndex = index;
                }
                else
                {
                    this.comboBox.Text = value;
                }
            }
        }

        public bool DisplayOnly
        {
            get
            {
                return this.displayOnly;
            }
            set
            {
                this.displayOnly = value;
                this.comboBox.Enabled = !value;
            }
        }

        // Methods
        /// <summary>
        /// Replaces the offered items with the given strings, leaving out empty ones; the text in
        /// the box stays.
        /// </summary>
        public void SetAdditionalItems(System.Collections.IEnumerable items)
        {
            string text = this.comboBox.Text;
            this.comboBox.BeginUpdate();
            this.comboBox.Items.Clear();
            if (items != null)
            {
                foreach (string item in items)
                {
                    if (!string.IsNullOrEmpty(item) && !this.comboBox.Items.Contains(item))
                    {
                        this.comboBox.Items.Add(item);
                    }
                }
            }
            this.comboBox.EndUpdate();
            this.comboBox.Text = text;
        }
    }
}
