using MaskedDateTimePicker = LanmeRel.Core.UI.DateTextBox;
using System.Windows.Forms;


namespace RenreZa.Controls
{
    partial class BankHolidayControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            this.lblDate = new System.Windows.Forms.Label();
            this.txtDate = new MaskedDateTimePicker();
            this.SuspendLayout();
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.Location = new System.Drawing.Point(6, 13);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(41, 13);
            this.lblDate.TabIndex = 0;
            this.lblDate.Text = "Datum:";
            // 
            // txtDate
            // 
            this.txtDate.Location = new System.Drawing.Point(62, 9);
            this.txtDate.Name = "txtDate";
            this.txtDate.ReadOnly = false;
            this.txtDate.Size = new System.Drawing.Size(127, 23);
            this.txtDate.TabIndex = 1;
            this.txtDate.Value = null;
            // 
            // BankHolidayControl
            // 
            this.Controls.Add(this.txtDate);
            this.Controls.Add(this.lblDate);
            this.Name = "BankHolidayControl";
            this.Size = new System.Drawing.Size(318, 43);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private Label lblDate;
        private MaskedDateTimePicker txtDate;
    }
}
