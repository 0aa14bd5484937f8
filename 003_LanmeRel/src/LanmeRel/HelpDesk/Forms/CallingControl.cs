/*
 * Shows one Call in a form control. FillControlFromObject copies the call's time, description,
 * phone and unique id into text boxes, and FillObjectFromControl writes back only the note. The
 * play button hands the bound call to AsteriskService.PlayAsterisk, and UseResources sets that
 * button's icon.
 */
using System;
using System.Windows.Forms;
using LanmeRel.Core.Data.SqlServer;
using LanmeRel.Core.UI;
using LanmeRel.HelpDesk.Resources;
using Call = LanmeRel.HelpDesk.Business.Call;
using AsteriskService = LanmeRel.HelpDesk.Forms.Lists.CallGrid;

namespace LanmeRel.HelpDesk.Forms
{
    public class CallingControl : FormControl<Call>
    {
        /// <summary>
        /// The call, the Guid and displayOnly go unchanged to the base. InitializeComponent runs
        /// only after the base constructor, so the designer fields are still null while the base
        /// constructor runs.
        /// </summary>
        public CallingControl(Call call, bool displayOnly)
            : base(call, new Guid("e23ac09c-5b37-4e91-ae90-af0db6d8de28"), displayOnly)
        {
            InitializeComponent();
        }


        #region Visual items

        private System.Windows.Forms.Label lblUniqueId;
        private System.Windows.Forms.Label lblPhoneNumber;
        private System.Windows.Forms.Label lblCallTime;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtUniqueId;
        private System.Windows.Forms.TextBox txtPhoneNumber;
        private System.Windows.Forms.TextBox txtCallTime;
        private System.Windows.Forms.TextBox txtNote;
        private System.Windows.Forms.Button btnPlay;

        #endregion Visual items


        #region Event handling

        /// <summary>
        /// Passes the bound call object itself, so note text that has been typed but not yet
        /// written back plays no part.
        /// </summary>
        private void btnPlay_Click(object sender, EventArgs e)
        {
            AsteriskService.PlayAsterisk(PersistentObject);
        }

        #endregion


        #region Controlling form contents

        protected override void UseResources()
        {
            btnPlay.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnPlay.Image = Icons.Play.ToBitmap();
        }

        /// <summary>
        /// Only the note is copied back. The id, phone and time boxes are ReadOnly, so this control
        /// never changes the call's other properties.
        /// </summary>
        protected override void FillObjectFromControl()
        {
            PersistentObject.Description = txtNote.Text;
        }

        /// <summary>
        /// CallTime is shown through its own ToString. A null Description or Phone simply leaves
        /// its text box empty.
        /// </summary>
        public override void FillControlFromObject()
        {
            txtCallTime.Text = PersistentObject.CallTime.ToString();
            txtNote.Text = PersistentObject.Description;
            txtPhoneNumber.Text = PersistentObject.Phone;
            txtUniqueId.Text = PersistentObject.UniqueId;
        }
        #endregion Controlling form contents

  
        #region Controls initialization

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Releases the designer container only on an explicit dispose, then lets the base release
        /// everything else.
        /// </summary>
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
            this.lblUniqueId = new System.Windows.Forms.Label();
            this.lblPhoneNumber = new System.Windows.Forms.Label();
            this.lblCallTime = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txtUniqueId = new System.Windows.Forms.TextBox();
            this.txtPhoneNumber = new System.Windows.Forms.TextBox();
            this.txtCallTime = new System.Windows.Forms.TextBox();
            this.txtNote = new System.Windows.Forms.TextBox();
            this.btnPlay = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            //lblUniqueId
            //
            this.lblUniqueId.AutoSize = true;
            this.lblUniqueId.Location = new System.Drawing.Point(6, 12);
            this.lblUniqueId.Name = "lblUniqueId";
            this.lblUniqueId.Size = new System.Drawing.Size(70, 13);
            this.lblUniqueId.TabIndex = 0;
            this.lblUniqueId.Text = "Číslo hovoru:";
            //
            //lblPhoneNumber
            //
            this.lblPhoneNumber.AutoSize = true;
            this.lblPhoneNumber.Location = new System.Drawing.Point(6, 38);
            this.lblPhoneNumber.Name = "lblPhoneNumber";
            this.lblPhoneNumber.Size = new System.Drawing.Size(46, 13);
            this.lblPhoneNumber.TabIndex = 2;
            this.lblPhoneNumber.Text = "Telefon:";
            //
            //lblCallTime
            //
            this.lblCallTime.AutoSize = true;
            this.lblCallTime.Location = new System.Drawing.Point(6, 64);
            this.lblCallTime.Name = "lblCallTime";
            this.lblCallTime.Size = new System.Drawing.Size(61, 13);
            this.lblCallTime.TabIndex = 4;
            this.lblCallTime.Text = "Čas volání:";
            //
            //label6
            //
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 89);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(60, 13);
            this.label6.TabIndex = 7;
            this.label6.Text = "Poznámka:";
            //
            //txtUniqueId
            //
            this.txtUniqueId.Location = new System.Drawing.Point(90, 9);
            this.txtUniqueId.Name = "txtUniqueId";
            this.txtUniqueId.ReadOnly = true;
            this.txtUniqueId.Size = new System.Drawing.Size(144, 20);
            this.txtUniqueId.TabIndex = 1;
            //
            //txtPhoneNumber
            //
            this.txtPhoneNumber.Location = new System.Drawing.Point(90, 35);
            this.txtPhoneNumber.Name = "txtPhoneNumber";
            this.txtPhoneNumber.ReadOnly = true;
            this.txtPhoneNumber.Size = new System.Drawing.Size(144, 20);
            this.txtPhoneNumber.TabIndex = 3;
            //
            //txtCallTime
            //
            this.txtCallTime.Location = new System.Drawing.Point(90, 61);
            this.txtCallTime.Name = "txtCallTime";
            this.txtCallTime.ReadOnly = true;
            this.txtCallTime.Size = new System.Drawing.Size(144, 20);
            this.txtCallTime.TabIndex = 5;
            //
            //txtNote
            //
            this.txtNote.Location = new System.Drawing.Point(9, 105);
            this.txtNote.Multiline = true;
            this.txtNote.Name = "txtNote";
            this.txtNote.Size = new System.Drawing.Size(398, 84);
            this.txtNote.TabIndex = 8;
            //
            //btnPlay
            //
            this.btnPlay.Location = new System.Drawing.Point(266, 59);
            this.btnPlay.Name = "btnPlay";
            this.btnPlay.Size = new System.Drawing.Size(90, 23);
            this.btnPlay.TabIndex = 6;
            this.btnPlay.Text = "Přehrát";
            this.btnPlay.UseVisualStyleBackColor = true;
            this.btnPlay.Click += new System.EventHandler(this.btnPlay_Click);
            // 
            // CallingControl
            // 
            this.Controls.Add(this.btnPlay);
            this.Controls.Add(this.txtNote);
            this.Controls.Add(this.txtCallTime);
            this.Controls.Add(this.txtPhoneNumber);
            this.Controls.Add(this.txtUniqueId);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.lblCallTime);
            this.Controls.Add(this.lblPhoneNumber);
            this.Controls.Add(this.lblUniqueId);
            this.Name = "CallingControl";
            this.Size = new System.Drawing.Size(415, 196);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
