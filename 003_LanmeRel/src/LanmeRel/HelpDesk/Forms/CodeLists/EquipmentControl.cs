/*
 * Shows and edits one Equipment: the name in a text box, checked when the box loses focus, and its
 * failures in a grid on a tab. The constructor clones the equipment's failures and gives the clone
 * to the grid, so grid edits stay apart from the equipment until FillObjectFromControl passes the
 * clone to Failures.Append. FillControlFromObject reloads only the name, while the grid keeps the
 * rows it built from the clone in the constructor.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using LanmeRel.Core.Resources;
using LanmeRel.HelpDesk.Resources;
using LanmeRel.HelpDesk.Business;
using LanmeRel.Core.UI;
using FailuresControl = LanmeRel.Windows.HelpDesk.Failures;

namespace LanmeRel.HelpDesk.Forms.CodeLists
{
    /// <summary>
    /// Edit form for one equipment of a technology: its name and, on a tab, its failures. The
    /// failures are edited on a clone of the list, which FillObjectFromControl copies back.
    /// </summary>
    public class EquipmentControl : FormControl<Equipment>
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Made once in the constructor and shared by the failures grid and FillObjectFromControl,
        /// so the grid works on this same list for as long as the form exists.
        /// </summary>
        private EquipmentFailures failuresClone;

        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.TabControl tabFailures;
        private System.Windows.Forms.TabPage tpgFailures;

        public EquipmentControl(Equipment equipment, bool displayOnly)
            : base(equipment, new Guid("3f0b6a52-8d1e-4c57-9a2b-6e4d1c7f0a93"), displayOnly)
        {
            InitializeComponent();
            hlpProvider.SetHelpKeyword(this, "ApplicationDescription/Codelist/Technologies.htm");

            // MaxLength only stops typing past the limit; the name's other rules are left to
            // ValidateName.
            txtName.MaxLength = Equipment.MaxLengthName;

            // The equipment belongs to its technology and is saved with it.
            IsComposite = true;

            // The cast expects Clone to return an EquipmentFailures; any other type throws
            // InvalidCastException here.
            failuresClone = (EquipmentFailures)equipment.Failures.Clone();

            FailuresControl grdFailures = new FailuresControl(
                displayOnly,
                failuresClone,
                new Guid("b5d7e0c4-2a61-4f8e-8c3d-91e6a4b27f05"));
            // Rows are built once here from the clone; FillControlFromObject does not rebuild
            // them.
            grdFailures.CreateRows();
            grdFailures.Dock = DockStyle.Fill;
            tpgFailures.Controls.Add(grdFailures);
        }

        public override bool IsSizable
        {
            get { return true; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.tabFailures = new System.Windows.Forms.TabControl();
            this.tpgFailures = new System.Windows.Forms.TabPage();
            this.tabFailures.SuspendLayout();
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
            // tabFailures
            // 
            this.tabFailures.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tabFailures.Controls.Add(this.tpgFailures);
            this.tabFailures.Location = new System.Drawing.Point(15, 48);
            this.tabFailures.Name = "tabFailures";
            this.tabFailures.SelectedIndex = 0;
            this.tabFailures.Size = new System.Drawing.Size(442, 191);
            this.tabFailures.TabIndex = 2;
            // 
            // tpgFailures
            // 
            this.tpgFailures.BackColor = System.Drawing.SystemColors.Control;
            this.tpgFailures.Location = new System.Drawing.Point(4, 22);
            this.tpgFailures.Name = "tpgFailures";
            this.tpgFailures.Padding = new System.Windows.Forms.Padding(3);
            this.tpgFailures.Size = new System.Drawing.Size(434, 165);
            this.tpgFailures.TabIndex = 0;
            this.tpgFailures.Text = "Poruchy";
            // 
            // EquipmentControl
            // 
            this.Controls.Add(this.tabFailures);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblName);
            this.Name = "EquipmentControl";
            this.Size = new System.Drawing.Size(473, 242);
            this.tabFailures.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        protected override void DoCreateEventHandlers()
        {
            // The handler ignores e, so a bad name is only marked by the error provider and focus
            // is never held in the box.
            txtName.Validating += delegate(object sender, CancelEventArgs e)
            {
                ValidateControl(txtName);
            };
        }

        protected override void UseResources()
        {
            lblName.Text = CoreTexts.Name + ":";
            tpgFailures.Text = Texts.Failures;
        }

        public override void FillControlFromObject()
        {
            txtName.Text = PersistentObject.Name;
        }

        /// <summary>
        /// Only here do the edits of the failures grid reach the equipment.
        /// </summary>
        protected override void FillObjectFromControl()
        {
            PersistentObject.Name = txtName.Text;
            PersistentObject.Failures.Append(failuresClone);
        }

        protected override void ValidateControl(Control item)
        {
            // Null means check every validated field, which here is only the name. ValidateName
            // gets the typed text rather than the stored Name, and the Text of its result becomes
            // the message shown.
            if (item == null || item == txtName)
                errProvider.SetError(txtName, PersistentObject.ValidateName(txtName.Text).Text);
        }
    }
}
