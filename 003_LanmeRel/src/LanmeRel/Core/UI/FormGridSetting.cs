/*
 * Copies the grid's columns into orderedColumns sorted by DisplayIndex, and mirrors them in a
 * checked list, so index i in both names the same column. The up and down buttons move the
 * selected entry in both lists together. OK refuses to close when nothing is checked. Otherwise it
 * writes each column's list position as its DisplayIndex and its check as Visible. Cancel closes
 * with DialogResult.Cancel.
 */
namespace LanmeRel.Core.UI
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;
    using LanmeRel.Core.Resources;

    /// <summary>
    /// Lets the user choose which columns of a grid are shown and in which order; the changes are
    /// applied to the columns only when OK is pressed.
    /// </summary>
    public class FormGridSetting : Form
    {
        // Fields
        private IContainer components;
        private GridColumnsCollection columns;
        /// <summary>
        /// Runs parallel to the items of lstColumns, and every edit must touch both at the same
        /// index.
        /// </summary>
        private List<GridColumn> orderedColumns = new List<GridColumn>();
        private CheckedListBox lstColumns;
        private Label lblInfo;
        private Button btnUp;
        private Button btnDown;
        private Button btnOk;
        private Button btnCancel;

        // Constructors
        public FormGridSetting(GridColumnsCollection columns)
        {
            this.InitializeComponent();
            this.columns = columns;
            this.UseResources();

            // The list follows the display order of the grid.
            foreach (GridColumn column in columns)
            {
                this.orderedColumns.Add(column);
            }
            this.orderedColumns.Sort(delegate(GridColumn x, GridColumn y)
            {
                return x.DataGridViewColumn.DisplayIndex.CompareTo(y.DataGridViewColumn.DisplayIndex);
            });
            foreach (GridColumn column in this.orderedColumns)
            {
                // Each item shows the header text and starts checked when the column is visible.
                this.lstColumns.Items.Add(column.HeaderText, column.Visible);
            }
        }

        // Methods
        private void UseResources()
        {
            this.Text = CoreTexts.SelectColumns;
            this.lblInfo.Text = CoreTexts.SelectColumns;
            this.btnOk.Text = CoreTexts.OK;
            this.btnCancel.Text = CoreTexts.Cancel1;
            this.btnUp.Image = CoreIcons.ArrowUp.ToBitmap();
            this.btnDown.Image = CoreIcons.ArrowDown.ToBitmap();
        }

        private void MoveSelected(int step)
        {
            // With five items and index 2 selected, step -1 gives 1. With index 0 selected, step
            // -1 gives -1 and nothing moves. With no selection the index is -1, which also
            // returns.
            int index = this.lstColumns.SelectedIndex;
            int newIndex = index + step;
            if (index < 0 || newIndex < 0 || newIndex >= this.lstColumns.Items.Count)
            {
                return;
            }
            // The check state is read before removal, because the reinserted item would otherwise
            // come back unchecked.
            bool isChecked = this.lstColumns.GetItemChecked(index);
            object item = this.lstColumns.Items[index];
            GridColumn column = this.orderedColumns[index];
            this.lstColumns.Items.RemoveAt(index);
            this.orderedColumns.RemoveAt(index);
            this.lstColumns.Items.Insert(newIndex, item);
            this.orderedColumns.Insert(newIndex, column);
            this.lstColumns.SetItemChecked(newIndex, isChecked);
            // Reselecting the moved item lets repeated clicks keep moving the same entry.
            this.lstColumns.SelectedIndex = newIndex;
        }

        private void btnUp_Click(object sender, EventArgs e)
        {
            this.MoveSelected(-1);
        }

        private void btnDown_Click(object sender, EventArgs e)
        {
            this.MoveSelected(1);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // At least one column must stay shown, so the dialog stays open until one is checked.
            if (this.lstColumns.CheckedItems.Count == 0)
            {
                MessageBox.Show(CoreTexts.MustBeShowAtLeastOneColumn, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            for (int i = 0; i < this.orderedColumns.Count; i++)
            {
                // The list position becomes the display order: the top item gets DisplayIndex 0,
                // the next 1, and so on.
                this.orderedColumns[i].DataGridViewColumn.DisplayIndex = i;
                this.orderedColumns[i].Visible = this.lstColumns.GetItemChecked(i);
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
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
            this.lblInfo = new System.Windows.Forms.Label();
            this.lstColumns = new System.Windows.Forms.CheckedListBox();
            this.btnUp = new System.Windows.Forms.Button();
            this.btnDown = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            base.SuspendLayout();
            this.lblInfo.AutoSize = true;
            this.lblInfo.Location = new System.Drawing.Point(12, 9);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.TabIndex = 0;
            this.lstColumns.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lstColumns.CheckOnClick = true;
            this.lstColumns.Location = new System.Drawing.Point(12, 30);
            this.lstColumns.Name = "lstColumns";
            this.lstColumns.Size = new System.Drawing.Size(230, 214);
            this.lstColumns.TabIndex = 1;
            this.btnUp.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUp.Location = new System.Drawing.Point(250, 30);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(25, 23);
            this.btnUp.TabIndex = 2;
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            this.btnDown.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDown.Location = new System.Drawing.Point(250, 59);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(25, 23);
            this.btnDown.TabIndex = 3;
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(106, 254);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(80, 23);
            this.btnOk.TabIndex = 4;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(192, 254);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 23);
            this.btnCancel.TabIndex = 5;
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 289);
            base.Controls.Add(this.lblInfo);
            base.Controls.Add(this.lstColumns);
            base.Controls.Add(this.btnUp);
            base.Controls.Add(this.btnDown);
            base.Controls.Add(this.btnOk);
            base.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            base.Name = "FormGridSetting";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
