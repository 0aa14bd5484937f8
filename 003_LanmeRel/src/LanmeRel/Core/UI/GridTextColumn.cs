/*
 * Defines a grid column backed by a text-box column whose ordering compares the cell values by
 * their string forms. The constructors chain, so each richer overload builds on a simpler one and
 * then adds width or sort settings.
 */
namespace LanmeRel.Core.UI
{
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// Text column ordered by the values' string forms.
    /// </summary>
    public class GridTextColumn : GridColumn
    {
        // Constructors
        public GridTextColumn(string headerText) : base(new DataGridViewTextBoxColumn(), headerText)
        {
        }

        public GridTextColumn(string headerText, bool visible) : base(new DataGridViewTextBoxColumn(), headerText, visible)
        {
        }

        public GridTextColumn(string headerText, float width) : this(headerText)
        {
            this.Width = width;
        }

        /// <summary>
        /// Chains through the width overload, which already sets Width, then stores the given sort
        /// order and sort index.
        /// </summary>
        public GridTextColumn(string headerText, float width, SortOrder sortType, int sortIndex) : this(headerText, width)
        {
            this.Width = width;
            this.SortType = sortType;
            this.SortIndex = sortIndex;
        }
        protected override int DoCompare(object item1, object item2)
        {
            string s1 = item1.ToString();
            string s2 = item2.ToString();          
            // A culture-aware comparison, so "10" sorts before "9".
            return String.Compare(s1, s2);
        }
    }
}
