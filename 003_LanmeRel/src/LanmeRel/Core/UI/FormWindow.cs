/*
 * Shows an ApplicationUserControl in a window with a header above it and a button bar below it.
 * The constructor sizes the window around the control and chooses which buttons appear. OK, Apply,
 * Previous, Next and the Escape key are passed to the control's DoAction and CanCloseAfterEscape
 * methods, and their results decide what changes. The caller reads State after the window closes,
 * and every close first lets the control save its settings.
 */
namespace LanmeRel.Core.UI
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Reflection;
    using System.Windows.Forms;
    using LanmeRel.Core.Resources;

    /// <summary>
    /// Dialog window around a control: a header, the control and the buttons of its mode. OK asks
    /// the control to finish its work (DoActionOk) and closes only when it succeeds; State then
    /// is Ok, otherwise it stays Storno.
    /// </summary>
    public class FormWindow : Form
    {
        // Fields
        private IContainer components;
        private ApplicationUserControl formControl;
        /// <summary>
        /// Changes only when DoActionOk returns true from OK or Apply, and nothing resets it. One
        /// successful Apply therefore leaves it Ok even if the window is then closed with Cancel or
        /// Escape.
        /// </summary>
        private OperationResult state = OperationResult.Storno;
        private Panel pnlHeader;
        private Label lblHeader;
        private Panel pnlControl;
        private Panel pnlButtons;
        private Button btnOk;
        private Button btnCancel;
        private Button btnApply;
        private Button btnPrevious;
        private Button btnNext;

        // Constructors
        public FormWindow(ApplicationUserControl formControl) : this(formControl, FormButtons.OkStorno)
        {
        }

        public FormWindow(ApplicationUserControl formControl, FormButtons mode)
        {
            // Must run first, because the sizing below reads pnlHeader and pnlButtons, which are
            // 23 and 35 pixels tall from the designer. Example: a 400x300 control gives a 400x358
            // client area.
            this.InitializeComponent();
            this.formControl = formControl;
            this.UseResources();

            // The window is fitted to the control; only a sizable control lets the user resize it.
            this.ClientSize = new Size(formControl.Width, formControl.Height + this.pnlHeader.Height + this.pnlButtons.Height);
            formControl.Location = new Point(0, 0);
            formControl.Dock = DockStyle.Fill;
            this.pnlControl.Controls.Add(formControl);
            // A control that is not sizable keeps the FixedDialog border and the disabled maximize
            // box set in InitializeComponent.
            if (formControl.IsSizable)
            {
                this.FormBorderStyle = FormBorderStyle.Sizable;
                this.MaximizeBox = true;
            }

            // OK is always shown. Cancel is hidden only in Ok mode, and Apply is shown only in
            // OkStornoApply mode.
            this.btnCancel.Visible = mode != FormButtons.Ok;
            this.btnApply.Visible = mode == FormButtons.OkStornoApply;
        }

        // Properties
        public string HeaderText
        {
            get
            {
                return this.lblHeader.Text;
            }
            set
            {
                this.lblHeader.Text = value;
                // Also sets the window caption, so the title bar matches the header label.
                this.Text = value;
            }
        }

        public OperationResult State
        {
            get
            {
                return this.state;
            }
        }

        public ApplicationUserControl FormControl
        {
            get
            {
                return this.formControl;
            }
        }

        // Methods
        private void UseResources()
        {
            this.btnOk.Text = CoreTexts.OK;
            this.btnCancel.Text = CoreTexts.Cancel1;
            this.btnApply.Text = CoreTexts.Apply;
            this.btnPrevious.Image = CoreIcons.ArrowUp.ToBitmap();
            this.btnNext.Image = CoreIcons.ArrowDown.ToBitmap();
        }

        /// <summary>
        /// Previous and Next step through the rows of the list that opened the form to view a record
        /// (the list hands its grid to the form as DataGridView); false from the control disables the button.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            // Looks up a public property named DataGridView on the control's runtime type by
            // reflection, so any hosted control type can offer it. Both buttons show only if that
            // property exists and returns non-null at load time, before the Load event is raised.
            PropertyInfo grid = this.formControl.GetType().GetProperty("DataGridView");
            this.btnPrevious.Visible = this.btnNext.Visible = grid != null && grid.GetValue(this.formControl, null) != null;
            base.OnLoad(e);
        }

        private void btnPrevious_Click(object sender, EventArgs e)
        {
            this.btnPrevious.Enabled = this.formControl.DoActionButtonPrevious();
            // Next is re-enabled without asking the control after any step back; btnNext_Click
            // does the same for Previous.
            this.btnNext.Enabled = true;
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            this.btnNext.Enabled = this.formControl.DoActionButtonNext();
            this.btnPrevious.Enabled = true;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // When DoActionOk returns false, the window stays open and State keeps its previous
            // value.
            if (this.formControl.DoActionOk())
            {
                this.state = OperationResult.Ok;
                this.Close();
            }
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            // Same test as OK, but the window stays open for further edits.
            if (this.formControl.DoActionOk())
            {
                this.state = OperationResult.Ok;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Escape closes the window like Cancel, unless the control keeps it open.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                if (this.formControl.CanCloseAfterEscape())
                {
                    this.Close();
                }
                // Escape is reported as handled even when the control refuses to close, so base
                // dialog-key processing never receives it.
                return true;
            }
            return base.ProcessDialogKey(keyData);
        }

        /// <summary>
        /// The hosted control keeps the column layout of its grids when the window closes.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Runs on every way of closing: OK, Cancel, Escape or the title-bar close button.
            this.formControl.SaveUserSetting();
            base.OnFormClosed(e);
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
        /// Designer layout. The window starts as a 456x300 FixedDialog centred on its parent,
        /// outside the taskbar, with Previous and Next hidden. pnlControl is added before the two
        /// edge panels, so the docked header and button bar take their strips first and the Fill
        /// panel gets the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.lblHeader = new System.Windows.Forms.Label();
            this.pnlControl = new System.Windows.Forms.Panel();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnPrevious = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.pnlHeader.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            base.SuspendLayout();
            this.pnlHeader.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.pnlHeader.Controls.Add(this.lblHeader);
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(0x1c8, 0x17);
            this.pnlHeader.TabIndex = 0;
            this.lblHeader.AutoSize = true;
            this.lblHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0xee);
            this.lblHeader.Location = new System.Drawing.Point(3, 4);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.TabIndex = 0;
            this.pnlControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlControl.Location = new System.Drawing.Point(0, 0x17);
            this.pnlControl.Name = "pnlControl";
            this.pnlControl.TabIndex = 1;
            this.pnlButtons.Controls.Add(this.btnApply);
            this.pnlButtons.Controls.Add(this.btnCancel);
            this.pnlButtons.Controls.Add(this.btnOk);
            this.pnlButtons.Controls.Add(this.btnPrevious);
            this.pnlButtons.Controls.Add(this.btnNext);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(0x1c8, 0x23);
            this.pnlButtons.TabIndex = 2;
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(0xd8, 6);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(0x4b, 0x17);
            this.btnOk.TabIndex = 0;
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(0x129, 6);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(0x4b, 0x17);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.btnApply.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnApply.Location = new System.Drawing.Point(0x17a, 6);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(0x4b, 0x17);
            this.btnApply.TabIndex = 2;
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            this.btnPrevious.Location = new System.Drawing.Point(6, 6);
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.Size = new System.Drawing.Size(0x17, 0x17);
            this.btnPrevious.TabIndex = 3;
            this.btnPrevious.Visible = false;
            this.btnPrevious.Click += new System.EventHandler(this.btnPrevious_Click);
            this.btnNext.Location = new System.Drawing.Point(0x1d, 6);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(0x17, 0x17);
            this.btnNext.TabIndex = 4;
            this.btnNext.Visible = false;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(0x1c8, 0x12c);
            base.Controls.Add(this.pnlControl);
            base.Controls.Add(this.pnlButtons);
            base.Controls.Add(this.pnlHeader);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            base.Name = "FormWindow";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            this.pnlButtons.ResumeLayout(false);
            base.ResumeLayout(false);
        }
    }
}
