using LanmeRel.HelpDesk.Business;
using System.ComponentModel;
using System.Windows.Forms;

namespace RenreZa.Controls
{
    partial class RequestTypeControl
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
            this.chkIsSystem = new System.Windows.Forms.CheckBox();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.chkIsDeliveredMessage = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // chkIsSystem
            // 
            this.chkIsSystem.AutoSize = true;
            this.chkIsSystem.Enabled = false;
            this.chkIsSystem.Location = new System.Drawing.Point(52, 70);
            this.chkIsSystem.Name = "chkIsSystem";
            this.chkIsSystem.Size = new System.Drawing.Size(77, 17);
            this.chkIsSystem.TabIndex = 3;
            this.chkIsSystem.TabStop = false;
            this.chkIsSystem.Text = "Systémový";
            this.chkIsSystem.UseVisualStyleBackColor = true;
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(52, 9);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(224, 20);
            this.txtName.TabIndex = 1;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(6, 12);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(41, 13);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "Název:";
            // 
            // chkIsDeliveredMessage
            // 
            this.chkIsDeliveredMessage.AutoSize = true;
            this.chkIsDeliveredMessage.Location = new System.Drawing.Point(52, 47);
            this.chkIsDeliveredMessage.Name = "chkIsDeliveredMessage";
            this.chkIsDeliveredMessage.Size = new System.Drawing.Size(91, 17);
            this.chkIsDeliveredMessage.TabIndex = 2;
            this.chkIsDeliveredMessage.Text = "Přijatá zpráva";
            this.chkIsDeliveredMessage.UseVisualStyleBackColor = true;
            // 
            // RequestTypeControl
            // 
            this.Controls.Add(this.chkIsDeliveredMessage);
            this.Controls.Add(this.chkIsSystem);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblName);
            this.Name = "RequestTypeControl";
            this.Size = new System.Drawing.Size(292, 96);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private CheckBox chkIsSystem;
        private TextBox txtName;
        private Label lblName;
        private CheckBox chkIsDeliveredMessage;
    }
}
