/*
 * Provides a borderless popup form that holds a month calendar and a current-date button, stays
 * off the taskbar and is placed by its caller because the start position is manual. Picking a day
 * or pressing the button stores the date in SelectedValue and then raises OnDateSelected with the
 * form as sender, so handlers read the value from the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using LanmeRel.Core.Resources;
using Globals = LanmeRel.Core.CoreConstants;
using DateSelectedEventHandler = System.EventHandler;

namespace LanmeRel.HelpDesk
{
    public class FormCalendar : Form
    {
        private DateTime selectedValue;

        private IContainer components;
        private Panel panel1;
        private MonthCalendar monthCalendar1;
        private Button btnCurrentDate;

        public FormCalendar()
        {
            InitializeComponent();

            // These limits are applied after InitializeComponent, once the calendar exists; the
            // range comes from shared constants.
            this.monthCalendar1.MinDate = Globals.MinDateTime;
            this.monthCalendar1.MaxDate = Globals.MaxDateTime;
        }

        private DateSelectedEventHandler dateSelectedHandler;
        public event DateSelectedEventHandler OnDateSelected
        {
            add
            {
                this.dateSelectedHandler += value;
            }
            remove
            {
                this.dateSelectedHandler -= value;
            }
        }

        public DateTime SelectedValue { get { return this.selectedValue; } }


        private void monthCalendar1_DateSelected(object sender, DateRangeEventArgs e)
        {
            // MaxSelectionCount is 1, so the range start is the single chosen day, at midnight.
            this.selectedValue = this.monthCalendar1.SelectionRange.Start;
            this.RaiseDateSelected ();
        }
        protected void RaiseDateSelected()
        {
            if (this.dateSelectedHandler != null)
            {
                this.dateSelectedHandler(this, new EventArgs());
            }
        }

        private void btnCurrentDate_Click(object sender, EventArgs e)
        {
            // Unlike a calendar pick, this keeps the current time of day, not just the date.
            this.selectedValue = DateTime.Now;
            this.RaiseDateSelected ();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.monthCalendar1 = new MonthCalendar();
            this.btnCurrentDate = new Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.btnCurrentDate);
            this.panel1.Controls.Add(this.monthCalendar1);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(157, 160);
            this.panel1.TabIndex = 0;
            // 
            // monthCalendar1
            // 
            this.monthCalendar1.Location = new Point(0, 0);
            this.monthCalendar1.MaxSelectionCount = 1;
            this.monthCalendar1.Name = "monthCalendar1";
            this.monthCalendar1.ShowToday = false;
            this.monthCalendar1.ShowTodayCircle = false;
            this.monthCalendar1.TabIndex = 0;
            this.monthCalendar1.DateSelected += new DateRangeEventHandler(this.monthCalendar1_DateSelected);
            // 
            // btnCurrentDate
            // 
            this.btnCurrentDate.FlatStyle = FlatStyle.Popup;
            this.btnCurrentDate.ForeColor = Color.Red;
            this.btnCurrentDate.Location = new Point(32, 136);
            this.btnCurrentDate.Name = "btnCurrentDate";
            this.btnCurrentDate.Size = new Size(93, 19);
            this.btnCurrentDate.TabIndex = 1;
            this.btnCurrentDate.Text = "Aktuální datum";
            this.btnCurrentDate.UseVisualStyleBackColor = true;
            this.btnCurrentDate.Click += new EventHandler(this.btnCurrentDate_Click);
            // 
            // FormCalendar
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(157, 160);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "FormCalendar";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "FormCalendar";
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
