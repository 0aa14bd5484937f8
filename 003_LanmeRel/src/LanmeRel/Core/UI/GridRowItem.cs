/*
 * Pairs the cell values of one grid row with the business object it shows. GridRowsCollection
 * hands Values to the grid as the row's cells and copies finished cell edits back into the same
 * array.
 */
namespace LanmeRel.Core.UI
{
    using LanmeRel.Core.Business;

    public class GridRowItem
    {
        // Fields
        private object[] values;
        private BusinessObject tag;

        // Constructors
        public GridRowItem(object[] values, BusinessObject tag)
        {
            this.values = values;
            this.tag = tag;
        }

        // Properties
        public object[] Values
        {
            get
            {
                return this.values;
            }
        }

        public BusinessObject Tag
        {
            get
            {
                return this.tag;
            }
        }
    }
}
