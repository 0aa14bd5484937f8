using LanmeRel.HelpDesk.Business;
using System.Windows.Forms;

namespace LanmeRel.HelpDesk.Forms.CodeLists
{
    partial class ServiceLevelFilter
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
            this.lblType = new System.Windows.Forms.Label();
            this.cboType = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.Location = new System.Drawing.Point(6, 13);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(28, 13);
            this.lblType.TabIndex = 0;
            this.lblType.Text = "Typ:";
            // 
            // cboType
            // 
            this.cboType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboType.FormattingEnabled = true;
            this.cboType.Location = new System.Drawing.Point(40, 9);
            this.cboType.Name = "cboType";
            this.cboType.Size = new System.Drawing.Size(161, 21);
            this.cboType.TabIndex = 1;
            // 
            // ServiceLevelFilter
            // 
            this.Controls.Add(this.cboType);
            this.Controls.Add(this.lblType);
            this.Name = "ServiceLevelFilter";
            this.Size = new System.Drawing.Size(587, 36);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lblType;
        private ComboBox cboType;


    }
}
