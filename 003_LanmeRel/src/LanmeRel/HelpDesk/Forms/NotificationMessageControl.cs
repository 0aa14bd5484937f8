/*
 * Edits the subject and body of one notification in two boxes. The constructor copies both values
 * in, and DoActionOk copies them back only when the panel is editable. In display-only mode both
 * boxes are read-only and the notification keeps its values.
 */
using System;
using System.Windows.Forms;

using LanmeRel.Core.UI;
using LanmeRel.HelpDesk.Business;

using LanmeRel.HelpDesk.Resources;

namespace LanmeRel.HelpDesk.Forms
{
    /// <summary>
    /// The subject and body of one notification e-mail. OK writes them into the notification;
    /// they are stored when the configuration is saved.
    /// </summary>
    public class NotificationMessageControl : ApplicationUserControl
    {
        private System.ComponentModel.IContainer components;
        private NotificationMessage notification;

        private System.Windows.Forms.Label lblSubject;
        private System.Windows.Forms.TextBox txtSubject;
        private System.Windows.Forms.TextBox txtBody;

        public NotificationMessageControl(NotificationMessage notification, bool displayOnly)
            : base(notification.Application, new Guid("27c9e0b3-d64a-4f1e-a8b5-3e91f0c6d27a"), displayOnly)
        {
            InitializeComponent();
            hlpProvider.SetHelpKeyword(this, "ApplicationDescription/Options.htm");

            this.notification = notification;

            // The resource caption replaces the designer label text, with a colon appended.
            lblSubject.Text = Texts.Subject + ":";
            txtSubject.Text = notification.Subject;
            txtBody.Text = notification.Body;
            // Read-only still lets the user select and copy the text, but not change it.
            txtSubject.ReadOnly = displayOnly;
            txtBody.ReadOnly = displayOnly;
        }

        public override bool IsSizable
        {
            get { return true; }
        }

        protected internal override bool DoActionOk()
        {
            if (!DisplayOnly)
            {
                notification.Subject = txtSubject.Text;
                notification.Body = txtBody.Text;
            }
            // Returns true in both modes, because no check is made on the subject or body text.
            return true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblSubject = new System.Windows.Forms.Label();
            this.txtSubject = new System.Windows.Forms.TextBox();
            this.txtBody = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // lblSubject
            // 
            this.lblSubject.AutoSize = true;
            this.lblSubject.Location = new System.Drawing.Point(6, 12);
            this.lblSubject.Name = "lblSubject";
            this.lblSubject.TabIndex = 0;
            this.lblSubject.Text = "Předmět:";
            // 
            // txtSubject
            // 
            this.txtSubject.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSubject.Location = new System.Drawing.Point(70, 9);
            this.txtSubject.Name = "txtSubject";
            this.txtSubject.Size = new System.Drawing.Size(400, 20);
            this.txtSubject.TabIndex = 1;
            // 
            // txtBody
            // 
            this.txtBody.AcceptsReturn = true;
            this.txtBody.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBody.Location = new System.Drawing.Point(6, 36);
            this.txtBody.Multiline = true;
            this.txtBody.Name = "txtBody";
            this.txtBody.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtBody.Size = new System.Drawing.Size(464, 200);
            this.txtBody.TabIndex = 2;
            // 
            // NotificationMessageControl
            // 
            this.Controls.Add(this.txtBody);
            this.Controls.Add(this.txtSubject);
            this.Controls.Add(this.lblSubject);
            this.Name = "NotificationMessageControl";
            this.Size = new System.Drawing.Size(476, 242);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
