using LanmeRel.HelpDesk.Business;
using IEquipmentList = LanmeRel.HelpDesk.Business.TechnologyEquipments;
using System.ComponentModel;
using System.Windows.Forms;

namespace RenreZa.Controls
{
    partial class TechnologyControl
    {
        private IEquipmentList equipmentsClone;

        private System.ComponentModel.IContainer components = null;

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
        
        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.tabEquipments = new System.Windows.Forms.TabControl();
            this.tpgEquipments = new System.Windows.Forms.TabPage();
            this.tabEquipments.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(12, 10);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(41, 13);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "Název:";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(59, 7);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(398, 20);
            this.txtName.TabIndex = 1;
            // 
            // tabEquipments
            // 
            this.tabEquipments.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tabEquipments.Controls.Add(this.tpgEquipments);
            this.tabEquipments.Location = new System.Drawing.Point(15, 48);
            this.tabEquipments.Name = "tabEquipments";
            this.tabEquipments.SelectedIndex = 0;
            this.tabEquipments.Size = new System.Drawing.Size(442, 191);
            this.tabEquipments.TabIndex = 4;
            // 
            // tpgEquipments
            // 
            this.tpgEquipments.BackColor = System.Drawing.SystemColors.Control;
            this.tpgEquipments.Location = new System.Drawing.Point(4, 22);
            this.tpgEquipments.Name = "tpgEquipments";
            this.tpgEquipments.Padding = new System.Windows.Forms.Padding(3);
            this.tpgEquipments.Size = new System.Drawing.Size(434, 165);
            this.tpgEquipments.TabIndex = 0;
            this.tpgEquipments.Text = "Zařízení";
            // 
            // TechnologyControl
            // 
            this.Controls.Add(this.tabEquipments);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblName);
            this.Name = "TechnologyControl";
            this.Size = new System.Drawing.Size(473, 242);
            this.tabEquipments.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        
        #endregion

        private Label lblName;
        private TextBox txtName;

        private TabControl tabEquipments;
        private TabPage tpgEquipments;
    }
}
