namespace RenreZa.Controls
{
    partial class FailureControl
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
            this.tabFailure = new System.Windows.Forms.TabControl();
            this.tpgOperatorHelp = new System.Windows.Forms.TabPage();
            this.txtOperatorHelp = new System.Windows.Forms.TextBox();
            this.tpgTechnicianInstruction = new System.Windows.Forms.TabPage();
            this.txtTechnicianInstruction = new System.Windows.Forms.TextBox();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.tabFailure.SuspendLayout();
            this.tpgOperatorHelp.SuspendLayout();
            this.tpgTechnicianInstruction.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabFailure
            // 
            this.tabFailure.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tabFailure.Controls.Add(this.tpgOperatorHelp);
            this.tabFailure.Controls.Add(this.tpgTechnicianInstruction);
            this.tabFailure.Location = new System.Drawing.Point(9, 46);
            this.tabFailure.Name = "tabFailure";
            this.tabFailure.SelectedIndex = 0;
            this.tabFailure.Size = new System.Drawing.Size(396, 263);
            this.tabFailure.TabIndex = 2;
            // 
            // tpgOperatorHelp
            // 
            this.tpgOperatorHelp.BackColor = System.Drawing.SystemColors.Control;
            this.tpgOperatorHelp.Controls.Add(this.txtOperatorHelp);
            this.tpgOperatorHelp.Location = new System.Drawing.Point(4, 22);
            this.tpgOperatorHelp.Name = "tpgOperatorHelp";
            this.tpgOperatorHelp.Padding = new System.Windows.Forms.Padding(3);
            this.tpgOperatorHelp.Size = new System.Drawing.Size(388, 237);
            this.tpgOperatorHelp.TabIndex = 1;
            this.tpgOperatorHelp.Text = "Nápověda operátora";
            // 
            // txtOperatorHelp
            // 
            this.txtOperatorHelp.AcceptsReturn = true;
            this.txtOperatorHelp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtOperatorHelp.Location = new System.Drawing.Point(3, 3);
            this.txtOperatorHelp.Multiline = true;
            this.txtOperatorHelp.Name = "txtOperatorHelp";
            this.txtOperatorHelp.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtOperatorHelp.Size = new System.Drawing.Size(382, 231);
            this.txtOperatorHelp.TabIndex = 0;
            // 
            // tpgTechnicianInstruction
            // 
            this.tpgTechnicianInstruction.BackColor = System.Drawing.SystemColors.Control;
            this.tpgTechnicianInstruction.Controls.Add(this.txtTechnicianInstruction);
            this.tpgTechnicianInstruction.Location = new System.Drawing.Point(4, 22);
            this.tpgTechnicianInstruction.Name = "tpgTechnicianInstruction";
            this.tpgTechnicianInstruction.Padding = new System.Windows.Forms.Padding(3);
            this.tpgTechnicianInstruction.Size = new System.Drawing.Size(388, 237);
            this.tpgTechnicianInstruction.TabIndex = 2;
            this.tpgTechnicianInstruction.Text = "Instrukce technikovi";
            // 
            // txtTechnicianInstruction
            // 
            this.txtTechnicianInstruction.AcceptsReturn = true;
            this.txtTechnicianInstruction.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtTechnicianInstruction.Location = new System.Drawing.Point(3, 3);
            this.txtTechnicianInstruction.Multiline = true;
            this.txtTechnicianInstruction.Name = "txtTechnicianInstruction";
            this.txtTechnicianInstruction.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtTechnicianInstruction.Size = new System.Drawing.Size(382, 231);
            this.txtTechnicianInstruction.TabIndex = 0;
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(53, 9);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(352, 20);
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
            // FailureControl
            // 
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.tabFailure);
            this.Name = "FailureControl";
            this.Size = new System.Drawing.Size(420, 314);
            this.tabFailure.ResumeLayout(false);
            this.tpgOperatorHelp.ResumeLayout(false);
            this.tpgOperatorHelp.PerformLayout();
            this.tpgTechnicianInstruction.ResumeLayout(false);
            this.tpgTechnicianInstruction.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.TabControl tabFailure;
        private System.Windows.Forms.TabPage tpgOperatorHelp;
        private System.Windows.Forms.TabPage tpgTechnicianInstruction;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtOperatorHelp;
        private System.Windows.Forms.TextBox txtTechnicianInstruction;
    }
}
