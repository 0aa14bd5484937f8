/*
 * Places a business-object grid in the middle pane, with an optional filter pane above and an
 * optional detail pane below. Each pane has a title bar whose arrow button collapses or expands
 * it. Every constructor chains to the grid-only one, which builds the designer controls and
 * subscribes to the grid's three row events through SetGrid. The longer constructors then store
 * the filter or detail and call SetFilter or SetDetail to place and size it. A selection change
 * loads the chosen item into the detail before outside subscribers hear of it. SaveUserSetting
 * passes straight to the grid, which SetGrid and SaveUserSetting also treat as a UserControl and
 * an ApplicationUserControl.
 */
namespace LanmeRel.Core.UI
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using LanmeRel.Core.Business;
    using LanmeRel.Core.Resources;

    /// <summary>
    /// Hosts a grid in the middle pane with an optional collapsible filter pane above and an
    /// optional collapsible detail pane below, and re-raises the grid's row events with this
    /// control as sender.
    /// </summary>
    public class GridPanel<T> : ApplicationUserControl, IGridEvents where T: BusinessObject
    {
        // Fields
        private const int filterMinHeight = 0x5c;
        private IContainer components;
        /// <summary>
        /// Backing delegates for the three public events. Each stays null while nobody subscribes,
        /// so the grid handlers test it before invoking.
        /// </summary>
        private BeginCreateRowsEventHandler beginCreateRows;
        private EndCreateRowsEventHandler endCreateRows;
        private SelectedRowChangedEventHandler selectedRowChanged;
        /// <summary>
        /// Must also be a UserControl and an ApplicationUserControl, because SetGrid and
        /// SaveUserSetting cast it to both.
        /// </summary>
        private IBusinessObjectGrid<T> grid;
        /// <summary>
        /// Null unless a detail constructor was used; Grid_SelectedRowChanged checks for that
        /// before touching it.
        /// </summary>
        private FormControl<T> detail;
        /// <summary>
        /// Null unless a filter constructor was used. SetFilter wraps it, and btnViewFilter_Click
        /// reads its height.
        /// </summary>
        private FilterControl<T> filter;
        private System.Windows.Forms.Button btnViewDetail;
        private System.Windows.Forms.Button btnViewFilter;
        private System.Windows.Forms.Label lblDetail;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel pnlBottom;
        private System.Windows.Forms.Panel pnlDetailBottom;
        private System.Windows.Forms.Panel pnlDetailTop;
        private System.Windows.Forms.Panel pnlFilterBottom;
        private System.Windows.Forms.Panel pnlMiddle;
        private System.Windows.Forms.Panel pnlTitle;
        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Splitter splBottom;
        private System.Windows.Forms.Splitter splTop;

        // Events
        public event BeginCreateRowsEventHandler OnBeginCreateRows
        {
            // Synchronized accessors lock the instance, so subscribing from several threads cannot
            // lose a handler.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.beginCreateRows = (BeginCreateRowsEventHandler) Delegate.Combine(this.beginCreateRows, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.beginCreateRows = (BeginCreateRowsEventHandler) Delegate.Remove(this.beginCreateRows, value);
            }
        }

        public event EndCreateRowsEventHandler OnEndCreateRows
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.endCreateRows = (EndCreateRowsEventHandler) Delegate.Combine(this.endCreateRows, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.endCreateRows = (EndCreateRowsEventHandler) Delegate.Remove(this.endCreateRows, value);
            }
        }

        public event SelectedRowChangedEventHandler OnSelectedRowChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.selectedRowChanged = (SelectedRowChangedEventHandler) Delegate.Combine(this.selectedRowChanged, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.selectedRowChanged = (SelectedRowChangedEventHandler) Delegate.Remove(this.selectedRowChanged, value);
            }
        }
        // Constructors
        public GridPanel(BusinessApplication application, IBusinessObjectGrid<T> grid, string title) : this(application, Guid.Empty, grid)
        {
            this.lblTitle.Text = title;
        }

        /// <summary>
        /// Every other constructor chains here, so the grid and designer controls always exist
        /// before a filter or detail is attached.
        /// </summary>
        public GridPanel(BusinessApplication application, Guid uid, IBusinessObjectGrid<T> grid) : base(application, uid, false)
        {
            this.SetGrid(grid);
            // lblTitle is the filter pane's header. The constructors that take a title replace
            // this default text after chaining here.
            this.lblTitle.Text = CoreTexts.Filter;
            this.lblDetail.Text = CoreTexts.Detail;
            // Starts with the filter pane collapsed to its title bar and the detail pane hidden
            // entirely; SetFilter and SetDetail expand them only when one is supplied.
            this.pnlTop.Height = this.pnlTitle.Height;
            this.pnlBottom.Height = 0;
        }

        public GridPanel(BusinessApplication application, IBusinessObjectGrid<T> grid, FilterControl<T> filter, string title) : this(application, Guid.Empty, grid, filter)
        {
            this.lblTitle.Text = title;
        }

        public GridPanel(BusinessApplication application, Guid uid, IBusinessObjectGrid<T> grid, FilterControl<T> filter) : this(application, uid, grid)
        {
            // Must be set before SetFilter, which reads the field when it builds the wrapper.
            this.filter = filter;
            this.SetFilter();
        }

        public GridPanel(BusinessApplication application, IBusinessObjectGrid<T> grid, FormControl<T> detail) : this(application, Guid.Empty, grid, detail)
        {
        }

        public GridPanel(BusinessApplication application, Guid uid, IBusinessObjectGrid<T> grid, FormControl<T> detail) : this(application, uid, grid)
        {
            // Must be set before SetDetail, which places this field in the lower pane.
            this.detail = detail;
            this.SetDetail();
        }

        public GridPanel(BusinessApplication application, IBusinessObjectGrid<T> grid, FilterControl<T> filter, FormControl<T> detail, string title) : this(application, Guid.Empty, grid, filter, detail)
        {
            this.lblTitle.Text = title;
        }

        public GridPanel(BusinessApplication application, Guid uid, IBusinessObjectGrid<T> grid, FilterControl<T> filter, FormControl<T> detail) : this(application, uid, grid)
        {
            this.filter = filter;
            this.detail = detail;
            // The two calls touch separate panes, pnlTop and pnlBottom, so their order does not
            // change the layout.
            this.SetFilter();
            this.SetDetail();
        }

        // Properties
        public IBusinessObjectGrid<T> Grid
        {
            get
            {
                return this.grid;
            }
        }

        public ContextMenuStrip GridContextMenu
        {
            get
            {
                return this.grid.GridContextMenu;
            }
        }

        public override bool IsSizable
        {
            get
            {
                // Always true, so a FormWindow hosting this panel gets a sizable border and a
                // maximize box.
                return true;
            }
        }
        // Methods
        private void Grid_BeginCreateRows(object sender, EventArgs e)
        {
            if (this.beginCreateRows != null)
            {
                this.beginCreateRows(this, e);
            }
        }

        private void Grid_EndCreateRows(object sender, EventArgs e)
        {
            if (this.endCreateRows != null)
            {
                this.endCreateRows(this, e);
            }
        }

        /// <summary>
        /// The detail pane follows the grid selection; it is refilled only when an item is
        /// selected, so a cleared selection leaves the previous values on screen.
        /// </summary>
        private void Grid_SelectedRowChanged(object sender, EventArgs e)
        {
            if (this.detail != null)
            {
                this.detail.PersistentObject = this.grid.SelectedItem;
                if (this.detail.PersistentObject != null)
                {
                    this.detail.FillControlFromObject();
                }
            }
            // Fires after the detail has been updated, so subscribers already see it holding the
            // new selection.
            if (this.selectedRowChanged != null)
            {
                this.selectedRowChanged(this, e);
            }
        }

        /// <summary>
        /// A bottom pane exactly as tall as its header counts as collapsed, so the toggle expands
        /// it; any other height, including one set by dragging the splitter, collapses it.
        /// </summary>
        private void btnViewDetail_Click(object sender, EventArgs e)
        {
            // Example: with the 23-pixel header and a 77-pixel detail, expanding sets the pane to
            // 100 and collapsing returns it to 23. A pane left at 0 by the constructor is not 23,
            // so its first click takes the collapse branch and shows just the header.
            if (this.pnlBottom.Height == this.pnlDetailTop.Height)
            {
                // Assumes a detail control exists; the button is visible even without one, and
                // clicking it then dereferences a null detail.
                this.pnlBottom.Height = this.detail.Height + this.pnlDetailTop.Height;
                this.btnViewDetail.Image = CoreIcons.ArrowDown.ToBitmap();
                this.pnlDetailBottom.Visible = true;
                this.toolTip1.SetToolTip(this.btnViewDetail, CoreTexts.HidePanelDetail);
            }
            else
            {
                this.pnlBottom.Height = this.pnlDetailTop.Height;
                this.btnViewDetail.Image = CoreIcons.ArrowUp.ToBitmap();
                this.pnlDetailBottom.Visible = false;
                this.toolTip1.SetToolTip(this.btnViewDetail, CoreTexts.ShowPanelDetail);
            }
        }

        /// <summary>
        /// Same height test as the detail toggle, using the title bar as the collapsed height.
        /// </summary>
        private void btnViewFilter_Click(object sender, EventArgs e)
        {
            // Example: a filter 50 pixels tall gives 50 + 23 = 73, which is raised to 92, while a
            // 120-pixel filter gives 143.
            if (this.pnlTop.Height == this.pnlTitle.Height)
            {
                // Uses the filter's own height, not the wrapper built in SetFilter, so the
                // expanded height can differ from the initial one.
                this.pnlTop.Height = this.filter.Height + this.pnlTitle.Height;
                // Never expands below 92 pixels (0x5c), the designer height of the top pane.
                if (this.pnlTop.Height < 0x5c)
                {
                    this.pnlTop.Height = 0x5c;
                }
                // The arrows are mirrored between panes: an expanded filter shows an up arrow,
                // while an expanded detail shows a down arrow.
                this.btnViewFilter.Image = CoreIcons.ArrowUp.ToBitmap();
                this.pnlFilterBottom.Visible = true;
                this.toolTip1.SetToolTip(this.btnViewFilter, CoreTexts.HidePanelFilter);
            }
            else
            {
                this.pnlTop.Height = this.pnlTitle.Height;
                this.btnViewFilter.Image = CoreIcons.ArrowDown.ToBitmap();
                this.pnlFilterBottom.Visible = false;
                this.toolTip1.SetToolTip(this.btnViewFilter, CoreTexts.ShowPanelFilter);
            }
        }

        private void NoOp()
        {
        }

        /// <summary>
        /// FormWindow's OnFormClosed reaches the grid through this override; the panel saves
        /// nothing of its own.
        /// </summary>
        public override void SaveUserSetting()
        {
            ((ApplicationUserControl) this.grid).SaveUserSetting();
        }

        /// <summary>
        /// InitializeComponent runs here rather than in the constructor, so the grid must be added
        /// only after the panels exist; the grid is sized to the middle pane before docking anchors
        /// it.
        /// </summary>
        private void SetGrid(IBusinessObjectGrid<T> grid)
        {
            this.InitializeComponent();
            this.grid = grid;
            ((UserControl) this.grid).Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom | AnchorStyles.Top;
            ((UserControl) this.grid).Size = this.pnlMiddle.Size;
            this.pnlMiddle.Controls.Add((UserControl) this.grid);
            // These handlers are not removed here or in Dispose, so the grid keeps a reference to
            // this panel for as long as the grid lives.
            this.grid.OnBeginCreateRows += new BeginCreateRowsEventHandler(this.Grid_BeginCreateRows);
            this.grid.OnEndCreateRows += new EndCreateRowsEventHandler(this.Grid_EndCreateRows);
            this.grid.OnSelectedRowChanged += new SelectedRowChangedEventHandler(this.Grid_SelectedRowChanged);
        }

        private void SetFilter()
        {
            // The designer hides btnViewFilter and only this method shows it, so the filter toggle
            // appears only when a filter was supplied.
            this.btnViewFilter.Visible = true;
            // The filter is wrapped in a FilterControlWithButtons together with the grid, and the wrapper's height
            // decides the expanded pane height.
            FilterControlWithButtons<T> control = new FilterControlWithButtons<T>(this.grid, this.filter);
            // Takes the pane's width now; the left, right and top anchors then keep the wrapper as
            // wide as the pane when it resizes.
            control.Width = this.pnlFilterBottom.Width;
            control.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
            this.pnlFilterBottom.Controls.Add(control);
            this.btnViewFilter.Image = CoreIcons.ArrowUp.ToBitmap();
            this.toolTip1.SetToolTip(this.btnViewFilter, CoreTexts.HidePanelFilter);
            // Example: a 69-pixel wrapper plus a 23-pixel title gives exactly 92; anything shorter
            // is raised to 92.
            this.pnlTop.Height = control.Height + this.pnlTitle.Height;
            if (this.pnlTop.Height < 0x5c)
            {
                this.pnlTop.Height = 0x5c;
            }
            this.pnlFilterBottom.Visible = true;
        }

        private void SetDetail()
        {
            // Pinned to the top-left of the lower pane and stretched to its width; the pane height
            // is then fitted to the detail's own height.
            this.detail.Location = new Point(0, 0);
            this.detail.BackColor = SystemColors.Control;
            this.detail.Width = this.pnlDetailBottom.Width;
            this.detail.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
            this.pnlDetailBottom.Controls.Add(this.detail);
            // Unlike the filter pane, no minimum height applies. Example: a 40-pixel detail gives
            // a 63-pixel pane.
            this.pnlBottom.Height = this.detail.Height + this.pnlDetailTop.Height;
            this.btnViewDetail.Image = CoreIcons.ArrowDown.ToBitmap();
            this.toolTip1.SetToolTip(this.btnViewDetail, CoreTexts.HidePanelDetail);
            this.pnlDetailBottom.Visible = true;
        }

        protected override void Dispose(bool disposing)
        {
            if ((disposing && (this.components != null)))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. pnlMiddle is added before pnlBottom and pnlTop, so the docked top and
        /// bottom panes take their strips first and the grid pane fills the rest. Inside each outer
        /// pane, the 23-pixel title bar sits at the top and the content panel starts 23 pixels
        /// down.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.pnlFilterBottom = new System.Windows.Forms.Panel();
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.btnViewFilter = new System.Windows.Forms.Button();
            this.lblTitle = new System.Windows.Forms.Label();
            this.splTop = new System.Windows.Forms.Splitter();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.pnlDetailBottom = new System.Windows.Forms.Panel();
            this.pnlDetailTop = new System.Windows.Forms.Panel();
            this.lblDetail = new System.Windows.Forms.Label();
            this.btnViewDetail = new System.Windows.Forms.Button();
            this.splBottom = new System.Windows.Forms.Splitter();
            this.pnlMiddle = new System.Windows.Forms.Panel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.pnlTop.SuspendLayout();
            this.pnlTitle.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.pnlDetailTop.SuspendLayout();
            base.SuspendLayout();
            this.pnlTop.Controls.Add(this.pnlFilterBottom);
            this.pnlTop.Controls.Add(this.pnlTitle);
            this.pnlTop.Controls.Add(this.splTop);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(0x339, 0x5c);
            this.pnlTop.TabIndex = 0;
            this.pnlFilterBottom.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlFilterBottom.Location = new System.Drawing.Point(0, 0x17);
            this.pnlFilterBottom.Name = "pnlFilterBottom";
            this.pnlFilterBottom.Size = new System.Drawing.Size(0x339, 0x45);
            this.pnlFilterBottom.TabIndex = 4;
            this.pnlFilterBottom.Visible = false;
            this.pnlTitle.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlTitle.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.pnlTitle.Controls.Add(this.btnViewFilter);
            this.pnlTitle.Controls.Add(this.lblTitle);
            this.pnlTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(0x339, 0x17);
            this.pnlTitle.TabIndex = 1;
            this.btnViewFilter.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnViewFilter.Location = new System.Drawing.Point(0x322, 1);
            this.btnViewFilter.Name = "btnViewFilter";
            this.btnViewFilter.Size = new System.Drawing.Size(20, 20);
            this.btnViewFilter.TabIndex = 1;
            this.btnViewFilter.TabStop = false;
            this.btnViewFilter.UseVisualStyleBackColor = true;
            this.btnViewFilter.Visible = false;
            this.btnViewFilter.Click += new System.EventHandler(this.btnViewFilter_Click);
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0xee);
            this.lblTitle.Location = new System.Drawing.Point(3, 4);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(0x2e, 13);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "Titulek";
            this.splTop.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splTop.Location = new System.Drawing.Point(0, 0x5b);
            this.splTop.Name = "splTop";
            this.splTop.Size = new System.Drawing.Size(0x339, 1);
            this.splTop.TabIndex = 0;
            this.splTop.TabStop = false;
            this.pnlBottom.Controls.Add(this.pnlDetailBottom);
            this.pnlBottom.Controls.Add(this.pnlDetailTop);
            this.pnlBottom.Controls.Add(this.splBottom);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 0x182);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(0x339, 100);
            this.pnlBottom.TabIndex = 1;
            this.pnlDetailBottom.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlDetailBottom.Location = new System.Drawing.Point(0, 0x17);
            this.pnlDetailBottom.Name = "pnlDetailBottom";
            this.pnlDetailBottom.Size = new System.Drawing.Size(0x339, 0x4d);
            this.pnlDetailBottom.TabIndex = 4;
            this.pnlDetailBottom.Visible = false;
            this.pnlDetailTop.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlDetailTop.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.pnlDetailTop.Controls.Add(this.lblDetail);
            this.pnlDetailTop.Controls.Add(this.btnViewDetail);
            this.pnlDetailTop.Location = new System.Drawing.Point(0, 0);
            this.pnlDetailTop.Name = "pnlDetailTop";
            this.pnlDetailTop.Size = new System.Drawing.Size(0x339, 0x17);
            this.pnlDetailTop.TabIndex = 3;
            this.lblDetail.AutoSize = true;
            this.lblDetail.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0xee);
            this.lblDetail.Location = new System.Drawing.Point(3, 4);
            this.lblDetail.Name = "lblDetail";
            this.lblDetail.Size = new System.Drawing.Size(40, 13);
            this.lblDetail.TabIndex = 1;
            this.lblDetail.Text = "Detail";
            this.btnViewDetail.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnViewDetail.Location = new System.Drawing.Point(0x322, 1);
            this.btnViewDetail.Name = "btnViewDetail";
            this.btnViewDetail.Size = new System.Drawing.Size(20, 20);
            this.btnViewDetail.TabIndex = 2;
            this.btnViewDetail.TabStop = false;
            this.btnViewDetail.UseVisualStyleBackColor = true;
            this.btnViewDetail.Click += new System.EventHandler(this.btnViewDetail_Click);
            this.splBottom.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.splBottom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splBottom.Dock = System.Windows.Forms.DockStyle.Top;
            this.splBottom.Location = new System.Drawing.Point(0, 0);
            this.splBottom.Name = "splBottom";
            this.splBottom.Size = new System.Drawing.Size(0x339, 3);
            this.splBottom.TabIndex = 0;
            this.splBottom.TabStop = false;
            this.pnlMiddle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMiddle.Location = new System.Drawing.Point(0, 0x5c);
            this.pnlMiddle.Name = "pnlMiddle";
            this.pnlMiddle.Size = new System.Drawing.Size(0x339, 0x126);
            this.pnlMiddle.TabIndex = 2;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.Controls.Add(this.pnlMiddle);
            base.Controls.Add(this.pnlBottom);
            base.Controls.Add(this.pnlTop);
            this.hlpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            base.Name = "RightControl";
            this.hlpProvider.SetShowHelp(this, true);
            base.Size = new System.Drawing.Size(0x339, 0x1e6);
            this.pnlTop.ResumeLayout(false);
            this.pnlTitle.ResumeLayout(false);
            this.pnlTitle.PerformLayout();
            this.pnlBottom.ResumeLayout(false);
            this.pnlDetailTop.ResumeLayout(false);
            this.pnlDetailTop.PerformLayout();
            base.ResumeLayout(false);
        }
        }
    }
