namespace LanmeRel.Core.UI
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using LanmeRel.Core.Business;

    /// <summary>
    /// Fills a combo box with persistent objects and reads the chosen one back. The first item is
    /// always the empty one, which stands for no object. Each object is shown by its UniqueText,
    /// or by its UniqueText1 when the second text was asked for.
    /// </summary>
    public class ComboBoxHelper<T> where T : BusinessObject
    {
        // Fields
        private ComboBox comboBox;
        private bool displayOnly;
        private bool useSecondText;

        // Constructors
        public ComboBoxHelper(ComboBox comboBox, bool displayOnly) : this(comboBox, displayOnly, false)
        {
        }

        public ComboBoxHelper(ComboBox comboBox, bool displayOnly, bool useSecondText)
        {
            this.comboBox = comboBox;
            this.useSecondText = useSecondText;
            this.DisplayOnly = displayOnly;
            this.FillData(null);
        }

        // Properties
        /// <summary>
        /// Null when the empty item is chosen. An object that is not in the list is added to it,
        /// so the box always shows the value it was given.
        /// </summary>
        public T SelectedItem
        {
            get
            {
                Item item = this.comboBox.SelectedItem as Item;
                if (item == null)
                {
                    return null;
                }
                return item.Value;
            }
            set
            {
                if (value == null)
                {
                    this.Clear();
                    return;
                }
                foreach (object o in this.comboBox.Items)
                {
                    Item item = o as Item;
                    if (item != null && item.Value != null && item.Value.Equals(value))
                    {
                        this.comboBox.SelectedItem = item;
                        return;
                    }
                }
                Item newItem = new Item(value, this.useSecondText);
                this.comboBox.Items.Add(newItem);
                this.comboBox.SelectedItem = newItem;
            }
        }

        /// <summary>
        /// A combo box only for display cannot be opened.
        /// </summary>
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
        /// Replaces the items with the empty one and the given objects, leaving out objects marked
        /// for deletion; null leaves only the empty item.
        /// </summary>
        public void FillData(IEnumerable<T> persistentObjects)
        {
            this.comboBox.BeginUpdate();
            this.comboBox.Items.Clear();
            this.comboBox.Items.Add(new Item(null, this.useSecondText));
            if (persistentObjects != null)
            {
                foreach (T persistentObject in persistentObjects)
                {
                    if (!persistentObject.IsForDelete)
                    {
                        this.comboBox.Items.Add(new Item(persistentObject, this.useSecondText));
                    }
                }
            }
            this.comboBox.EndUpdate();
            this.Clear();
        }

        public bool IsEmpty()
        {
            return this.SelectedItem == null;
        }

        /// <summary>
        /// Chooses the empty item.
        /// </summary>
        public void Clear()
        {
            if (this.comboBox.Items.Count > 0)
            {
                this.comboBox.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// One entry of the combo box.
        /// </summary>
        private class Item
        {
            private T value;
            private bool useSecondText;

            public Item(T value, bool useSecondText)
            {
                this.value = value;
                this.useSecondText = useSecondText;
            }

            public T Value
            {
                get
                {
                    return this.value;
                }
            }

            public override string ToString()
            {
                if (this.value == null)
                {
                    return "";
                }
                if (this.useSecondText)
                {
                    return this.value.UniqueText1;
                }
                return this.value.UniqueText;
            }
        }
    }
}
