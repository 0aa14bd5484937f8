/*
 * Keeps a list of GridRowItem entries in step with a DataGridView's rows. Adding, inserting,
 * removing and clearing act on both at the same position, so positions match while rows change
 * only through these methods. The constructor subscribes to the grid's cell edits. Each finished
 * edit is copied into the Values array of the item whose Tag equals the edited grid row's Tag.
 */
namespace LanmeRel.Core.UI
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Windows.Forms;

    public class GridRowsCollection : IEnumerable, IEnumerable<GridRowItem>
    {
        // Fields
        private DataGridView dataGridView;
        Collection<GridRowItem> innerCollection = new Collection<GridRowItem>();

        // Constructors
        internal GridRowsCollection(DataGridView dataGridView)
        {
            this.dataGridView = dataGridView;
            this.dataGridView.CellEndEdit += new DataGridViewCellEventHandler(this.DataGridView_CellEndEdit);
        }

        // Properties
        public int Count
        {
            get
            {
                return this.innerCollection.Count;
            }
        }

        public GridRowItem this[int index]
        {
            get
            {
                return this.innerCollection[index];
            }
        }
        private void DataGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // The item is looked up by the grid row's Tag rather than by position, so a re-sorted
            // grid still reaches the matching item.
            GridRowItem row = this.FindRow(this.dataGridView.Rows[e.RowIndex].Tag);
            // The column index is also the position in Values, because AddRow and InsertRow pass
            // Values as the cells in column order.
            row.Values[e.ColumnIndex] = this.dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
        }

        /// <summary>
        /// Linear search with Equals; the first match wins and no match gives null.
        /// </summary>
        private GridRowItem FindRow(object tag)
        {
            foreach (GridRowItem row in this)
            {
                if (row.Tag.Equals(tag))
                {
                    return row;
                }
            }
            return null;
        }

        public DataGridViewRow AddRow(GridRowItem row)
        {
            this.innerCollection.Add(row);
            int index = this.dataGridView.Rows.Add(row.Values);
            this.dataGridView.Rows[index].DefaultCellStyle.BackColor = System.Drawing.Color.Red;
            return this.dataGridView.Rows[index];
        }

        public DataGridViewRow InsertRow(int rowIndex, GridRowItem row)
        {
            // Same index in the list and in the grid keeps the item and its row at matching
            // positions.
            this.innerCollection.Insert(rowIndex, row);
            this.dataGridView.Rows.Insert(rowIndex, row.Values);
            return this.dataGridView.Rows[rowIndex];
        }

        public void RemoveAt(int index)
        {
            this.innerCollection.RemoveAt(index);
            this.dataGridView.Rows.RemoveAt(index);
        }

        public void ClearRows()
        {
            this.innerCollection.Clear();
            this.dataGridView.Rows.Clear();
        }

        public IEnumerator<GridRowItem> GetEnumerator()
        {
            return this.innerCollection.GetEnumerator();
        }

        // Explicit interface implementations
        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
    }
}
