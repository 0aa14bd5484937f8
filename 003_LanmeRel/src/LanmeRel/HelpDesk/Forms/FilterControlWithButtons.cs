/*
 * Hosts a filter control in a panel next to Search and Clear buttons and connects it to a grid.
 * Search, or Enter pressed inside the control, reads the filter's three possible filters and
 * rebuilds the grid rows from the first one that is set. Clear empties both the filter and the
 * grid. The constructor pins the filter to the panel's top-left corner and stretches it across the
 * panel's width.
 */
namespace LanmeRel.Core.UI
{
	using System;
	using System.Drawing;
    using System.Windows.Forms;
    using LanmeRel.Core.Resources;

    using LanmeRel.Core.Business;
    using DataFilter = LanmeRel.Core.Data.IDataFilter;


    public class FilterControlWithButtons<TPersistentObject> : ApplicationUserControl
        where TPersistentObject : BusinessObject
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnlFilter;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnRefresh;
        private FilterControl<TPersistentObject> filter;
        private IBusinessObjectGrid<TPersistentObject> grid;

        public FilterControlWithButtons(
            IBusinessObjectGrid<TPersistentObject> grid,
            FilterControl<TPersistentObject> filter)
        {
            InitializeComponent();
            // The inherited help provider opens the filters help topic for this control; the
            // navigator is set to Topic in InitializeComponent.
            hlpProvider.SetHelpKeyword(this, "ApplicationControl/Filters.htm");

            // This runs after InitializeComponent so the resource texts and the search icon
            // replace the designer's Czech captions.
            UseResources();

            this.grid = grid;
            this.filter = filter;

            this.filter.Location = new Point(0, 0);
            // The control only grows to fit the filter and never shrinks: at the designer height
            // of 70, a filter 120 high makes the control 120, while a filter 40 high leaves it at
            // 70.
            if (this.Height < this.filter.Height)
            {
                this.Height = this.filter.Height;
            }

            this.filter.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;

            pnlFilter.Controls.Add(this.filter);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if (disposing && ( components != null )) {
                components.Dispose();
            }
          
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlFilter = new System.Windows.Forms.Panel();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // pnlFilter
            // 
            this.pnlFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlFilter.Location = new System.Drawing.Point(0, 0);
            this.pnlFilter.Name = "pnlFilter";
            this.pnlFilter.Size = new System.Drawing.Size(529, 70);
            this.pnlFilter.TabIndex = 0;
            // 
            // btnClear
            // 
            this.btnClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClear.Location = new System.Drawing.Point(535, 35);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(90, 23);
            this.btnClear.TabIndex = 5;
            this.btnClear.Text = "&Zrušit";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.BtnClear_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefresh.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRefresh.Location = new System.Drawing.Point(535, 6);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(90, 23);
            this.btnRefresh.TabIndex = 4;
            this.btnRefresh.Text = "&Vyhledat";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.BtnRefresh_Click);
            // 
            // FilterControlWithButtons
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.pnlFilter);
            this.hlpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.Name = "FilterControlWithButtons";
            this.hlpProvider.SetShowHelp(this, true);
            this.Size = new System.Drawing.Size(630, 70);
            this.ResumeLayout(false);

        }
        #endregion

        private void BtnRefresh_Click(object sender, System.EventArgs e)
        {
            IBusinessFilter<TPersistentObject> businessFilter = filter.BusinessFilter;
            CustomFilterBase<TPersistentObject> customFilter = filter.CustomFilter;
            DataFilter dataFilter = filter.DataFilter;

            // DataFilter takes precedence over BusinessFilter, which takes precedence over
            // CustomFilter; when all three are null, the grid is left unchanged.
            if (dataFilter != null)
            {
                grid.CreateRows(dataFilter);
            }
            else if (businessFilter != null)
            {
                grid.CreateRows(businessFilter);
            }
            else if (customFilter != null)
            {
                grid.CreateRows(customFilter);
            }
        }

        private void BtnClear_Click(object sender, EventArgs e)
        {
            // The grid is emptied rather than reloaded, so no query runs on Clear.
            this.filter.Clear();
            this.grid.ClearRows();
        }
        
        /*
         * Process Enter key as refresh records
         */
        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Returning true marks Enter as handled, so the base processing, which would pass the
            // key on to the parent, is skipped.
            if (keyData == Keys.Enter)
            {
                btnRefresh.PerformClick();
                return true;
            }

            return base.ProcessDialogKey(keyData);
        }

        private void UseResources()
        {
            this.btnRefresh.Text = CoreTexts.LookUp;
            this.btnRefresh.Image = CoreIcons.Find.ToBitmap();

            this.btnClear.Text = CoreTexts.Cancel1;
        }
    }
}
