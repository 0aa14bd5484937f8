/*
 * Shows a sent message in a two-tab form: recipients, subject, body and send time on the first
 * tab, and the message's attachments in a grid on the second. The base FormControl drives it.
 * FillControlFromObject copies the SentMessage into the boxes and fills the grid.
 * FillObjectFromControl writes the editable text back. ValidateControl asks the message itself to
 * check each recipient field, and the error provider shows the result. The attachment grid is
 * handed the message's own Attachments list, so attachment edits do not pass through
 * FillObjectFromControl.
 */
using System;
using System.Windows.Forms;
using LanmeRel.HelpDesk.Business;
using LanmeRel.Core.UI;
using LanmeRel.HelpDesk.Resources;
using AttachmentGrid = LanmeRel.HelpDesk.Forms.AttachmentsDialog;
using ObjectState = LanmeRel.Core.Data.RowState;

namespace LanmeRel.HelpDesk.Forms
{
    /// <summary>
    /// Zobrazuje podrobnosti k odeslané zprávě.
    /// </summary>
    public class SentMessageControl : FormControl<SentMessage>
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblSentTime;
        private System.Windows.Forms.Label lblRecipient;
        private System.Windows.Forms.Label lblSubject;
        private System.Windows.Forms.TextBox txtRecipient;
        private System.Windows.Forms.TextBox txtSubject;
        private System.Windows.Forms.TabControl tabDeliveredMessage;
        private System.Windows.Forms.TabPage tpgGeneral;
        private System.Windows.Forms.TextBox txtSentTime;
        private System.Windows.Forms.TabPage tpgAttachments;
        private System.Windows.Forms.Label lblBcc;
        private System.Windows.Forms.TextBox txtCopy;
        private System.Windows.Forms.Label lblCopy;
        private System.Windows.Forms.TextBox txtBcc;
        private System.Windows.Forms.TextBox txtBody;
        private AttachmentGrid attachmentGrid;

        /// <summary>
        /// Vytvoří novou instanci formuláře.
        /// </summary>
        /// <param name="sentMessage">Zpráva k zobrazení a případně k editaci.</param>
        /// <param name="displayOnly">Formulář je pouze pro zobrazení, nikoliv pro editaci.</param>
        public SentMessageControl(SentMessage sentMessage, bool displayOnly) : base(sentMessage, new Guid("708C8681-8798-4db9-9218-EB6FFEA6C71E"), displayOnly)
        {
            // The designer controls must exist before the lines below set their limits and add the
            // attachment grid to a tab page.
            InitializeComponent();
            // MaxLength caps only what the user types, at 256 characters; text set by
            // FillControlFromObject is not cut.
            txtRecipient.MaxLength = 256;
            txtCopy.MaxLength = 256;
            txtBcc.MaxLength = 256;
            txtSubject.MaxLength = 256;
            // The grid takes the form's displayOnly flag and its own Guid, separate from the
            // form's. It is built here rather than in InitializeComponent, so it is added to the
            // attachments tab by hand.
            attachmentGrid = new AttachmentGrid(displayOnly, this.PersistentObject.Attachments, new Guid("D6E04123-587B-46e6-8008-0ACEC7C5DAC7"));
            attachmentGrid.Dock = DockStyle.Fill;
            this.tpgAttachments.Controls.Add(attachmentGrid);
        }

        /// <summary>
        /// Uvolní použité prostředky.
        /// </summary>
        /// <param name="disposing">true pokud je třeba uvolnit jak spravované, tak nespravované prostředky; jinak false uvolni pouze nespravované prostředky.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kód vygenerovaný pomocí Návrháře komponent

        /// <summary>
        /// Vyžadovaná metoda pro podporu návrháře - neupravovat
        /// obsah této metody v editoru kódu.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblSentTime = new System.Windows.Forms.Label();
            this.lblRecipient = new System.Windows.Forms.Label();
            this.lblSubject = new System.Windows.Forms.Label();
            this.txtRecipient = new System.Windows.Forms.TextBox();
            this.txtSubject = new System.Windows.Forms.TextBox();
            this.tabDeliveredMessage = new System.Windows.Forms.TabControl();
            this.tpgGeneral = new System.Windows.Forms.TabPage();
            this.txtBody = new System.Windows.Forms.TextBox();
            this.txtBcc = new System.Windows.Forms.TextBox();
            this.lblBcc = new System.Windows.Forms.Label();
            this.txtCopy = new System.Windows.Forms.TextBox();
            this.lblCopy = new System.Windows.Forms.Label();
            this.txtSentTime = new System.Windows.Forms.TextBox();
            this.tpgAttachments = new System.Windows.Forms.TabPage();
            this.tabDeliveredMessage.SuspendLayout();
            this.tpgGeneral.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblSentTime
            // 
            this.lblSentTime.AutoSize = true;
            this.lblSentTime.Location = new System.Drawing.Point(7, 15);
            this.lblSentTime.Name = "lblSentTime";
            this.lblSentTime.Size = new System.Drawing.Size(72, 13);
            this.lblSentTime.TabIndex = 0;
            this.lblSentTime.Text = "Čas odeslání:";
            // 
            // lblRecipient
            // 
            this.lblRecipient.AutoSize = true;
            this.lblRecipient.Location = new System.Drawing.Point(7, 41);
            this.lblRecipient.Name = "lblRecipient";
            this.lblRecipient.Size = new System.Drawing.Size(37, 13);
            this.lblRecipient.TabIndex = 2;
            this.lblRecipient.Text = "Komu:";
            // 
            // lblSubject
            // 
            this.lblSubject.AutoSize = true;
            this.lblSubject.Location = new System.Drawing.Point(7, 119);
            this.lblSubject.Name = "lblSubject";
            this.lblSubject.Size = new System.Drawing.Size(50, 13);
            this.lblSubject.TabIndex = 8;
            this.lblSubject.Text = "Předmět:";
            // 
            // txtRecipient
            // 
            this.txtRecipient.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtRecipient.Location = new System.Drawing.Point(87, 38);
            this.txtRecipient.Name = "txtRecipient";
            this.txtRecipient.Size = new System.Drawing.Size(416, 20);
            this.txtRecipient.TabIndex = 3;
            // 
            // txtSubject
            // 
            this.txtSubject.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSubject.Location = new System.Drawing.Point(87, 116);
            this.txtSubject.Name = "txtSubject";
            this.txtSubject.Size = new System.Drawing.Size(416, 20);
            this.txtSubject.TabIndex = 9;
            // 
            // tabDeliveredMessage
            // 
            this.tabDeliveredMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabDeliveredMessage.Controls.Add(this.tpgGeneral);
            this.tabDeliveredMessage.Controls.Add(this.tpgAttachments);
            this.tabDeliveredMessage.Location = new System.Drawing.Point(6, 6);
            this.tabDeliveredMessage.Name = "tabDeliveredMessage";
            this.tabDeliveredMessage.SelectedIndex = 0;
            this.tabDeliveredMessage.Size = new System.Drawing.Size(527, 332);
            this.tabDeliveredMessage.TabIndex = 0;
            // 
            // tpgGeneral
            // 
            this.tpgGeneral.BackColor = System.Drawing.SystemColors.Control;
            this.tpgGeneral.Controls.Add(this.txtBody);
            this.tpgGeneral.Controls.Add(this.txtBcc);
            this.tpgGeneral.Controls.Add(this.lblBcc);
            this.tpgGeneral.Controls.Add(this.txtCopy);
            this.tpgGeneral.Controls.Add(this.lblCopy);
            this.tpgGeneral.Controls.Add(this.txtSentTime);
            this.tpgGeneral.Controls.Add(this.txtSubject);
            this.tpgGeneral.Controls.Add(this.lblSentTime);
            this.tpgGeneral.Controls.Add(this.txtRecipient);
            this.tpgGeneral.Controls.Add(this.lblSubject);
            this.tpgGeneral.Controls.Add(this.lblRecipient);
            this.tpgGeneral.Location = new System.Drawing.Point(4, 22);
            this.tpgGeneral.Name = "tpgGeneral";
            this.tpgGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.tpgGeneral.Size = new System.Drawing.Size(519, 306);
            this.tpgGeneral.TabIndex = 0;
            this.tpgGeneral.Text = "Obecné";
            // 
            // txtBody
            // 
            this.txtBody.AcceptsReturn = true;
            this.txtBody.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBody.Location = new System.Drawing.Point(10, 142);
            this.txtBody.Multiline = true;
            this.txtBody.Name = "txtBody";
            this.txtBody.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtBody.Size = new System.Drawing.Size(493, 158);
            this.txtBody.TabIndex = 10;
            // 
            // txtBcc
            // 
            this.txtBcc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBcc.Location = new System.Drawing.Point(87, 90);
            this.txtBcc.Name = "txtBcc";
            this.txtBcc.Size = new System.Drawing.Size(416, 20);
            this.txtBcc.TabIndex = 7;
            // 
            // lblBcc
            // 
            this.lblBcc.AutoSize = true;
            this.lblBcc.Location = new System.Drawing.Point(7, 93);
            this.lblBcc.Name = "lblBcc";
            this.lblBcc.Size = new System.Drawing.Size(40, 13);
            this.lblBcc.TabIndex = 6;
            this.lblBcc.Text = "Skrytá:";
            // 
            // txtCopy
            // 
            this.txtCopy.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCopy.Location = new System.Drawing.Point(87, 64);
            this.txtCopy.Name = "txtCopy";
            this.txtCopy.Size = new System.Drawing.Size(416, 20);
            this.txtCopy.TabIndex = 5;
            // 
            // lblCopy
            // 
            this.lblCopy.AutoSize = true;
            this.lblCopy.Location = new System.Drawing.Point(7, 67);
            this.lblCopy.Name = "lblCopy";
            this.lblCopy.Size = new System.Drawing.Size(37, 13);
            this.lblCopy.TabIndex = 4;
            this.lblCopy.Text = "Kopie:";
            // 
            // txtSentTime
            // 
            this.txtSentTime.Location = new System.Drawing.Point(87, 12);
            this.txtSentTime.Name = "txtSentTime";
            this.txtSentTime.ReadOnly = true;
            this.txtSentTime.Size = new System.Drawing.Size(158, 20);
            this.txtSentTime.TabIndex = 1;
            // 
            // tpgAttachments
            // 
            this.tpgAttachments.BackColor = System.Drawing.SystemColors.Control;
            this.tpgAttachments.Location = new System.Drawing.Point(4, 22);
            this.tpgAttachments.Name = "tpgAttachments";
            this.tpgAttachments.Padding = new System.Windows.Forms.Padding(3);
            this.tpgAttachments.Size = new System.Drawing.Size(519, 306);
            this.tpgAttachments.TabIndex = 1;
            this.tpgAttachments.Text = "Přílohy";
            // 
            // SentMessageControl
            // 
            this.Controls.Add(this.tabDeliveredMessage);
            this.Name = "SentMessageControl";
            this.Size = new System.Drawing.Size(539, 341);
            this.tabDeliveredMessage.ResumeLayout(false);
            this.tpgGeneral.ResumeLayout(false);
            this.tpgGeneral.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Validuje ovládací prvek Recipient.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Recipient_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ValidateControl(this.txtRecipient);
        }

        /// <summary>
        /// Validuje ovládací prvek Copy.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Copy_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ValidateControl(this.txtCopy);
        }

        /// <summary>
        /// Validuje ovládací prvek Bcc.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Bcc_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ValidateControl(this.txtBcc);
        }

        /// <summary>
        /// Zda formulář lze zavřít klávesou Esc.
        /// </summary>
        /// <returns></returns>
        public override bool CanCloseAfterEscape()
        {
            // Returning false keeps Esc from closing this form.
            return false;
        }

        /// <summary>
        /// Formulář je možno zvětšovat a zmenšovat.
        /// </summary>
        public override bool IsSizable
        {
            // This works with the anchors set in InitializeComponent: the tab control and body box
            // stretch with the window, and the single-line boxes widen.
            get { return true; }
        }

        /// <summary>
        /// Tvoří jednotlivé event handlery.
        /// </summary>
        protected override void DoCreateEventHandlers()
        {
            // Each recipient box revalidates only itself when focus leaves it; txtSentTime and
            // txtSubject get no handler.
            this.txtRecipient.Validating += new System.ComponentModel.CancelEventHandler(this.Recipient_Validating);
            this.txtCopy.Validating += new System.ComponentModel.CancelEventHandler(this.Copy_Validating);
            this.txtBcc.Validating += new System.ComponentModel.CancelEventHandler(this.Bcc_Validating);
        }

        /// <summary>
        /// Použije zdroje.
        /// </summary>
        protected override void UseResources()
        {
            // Only the attachments tab title comes from resources; the other captions keep the
            // text set in InitializeComponent.
            this.tpgAttachments.Text = Texts.Attachments;
        }

        /// <summary>
        /// Z objektu vyplní obsah ovládacího prvku.
        /// </summary>
        public override void FillControlFromObject()
        {
            // For a new row the send time box is left untouched, so it stays empty as
            // InitializeComponent created it.
            if (PersistentObject.State != ObjectState.NewRow)
            {
                // ToString without a format uses the current culture's date and time pattern.
                this.txtSentTime.Text = PersistentObject.SentTime.ToString();
            }
            this.txtRecipient.Text = PersistentObject.Recipient;
            this.txtCopy.Text = PersistentObject.RecipientCc;
            this.txtBcc.Text = PersistentObject.RecipientBcc;
            this.txtSubject.Text = PersistentObject.Subject;
            this.txtBody.Text = PersistentObject.Body;
            // Rebuilds the grid rows from the Attachments list, so refilling the form also
            // refreshes the second tab.
            this.attachmentGrid.CreateRows();
        }

        /// <summary>
        /// Uloží obsah ovládacího prvku do objektu.
        /// </summary>
        protected override void FillObjectFromControl()
        {
            // The send time is not written back, because its box is read-only; attachments are
            // left to the grid, which holds the list itself.
            PersistentObject.Recipient = this.txtRecipient.Text;
            PersistentObject.RecipientCc = this.txtCopy.Text;
            PersistentObject.RecipientBcc = this.txtBcc.Text;
            PersistentObject.Subject = this.txtSubject.Text;
            PersistentObject.Body = this.txtBody.Text;
        }

        /// <summary>
        /// Uloží nastavení pro uživatele.
        /// </summary>
        public override void SaveUserSetting()
        {
            // Forwards to the grid so that its settings for the user are kept.
            attachmentGrid.SaveUserSetting();
        }

        /// <summary>
        /// Validuje ovládací prvek.
        /// </summary>
        /// <param name="item">Ovládací prvek k validaci. Pokud je null, validují se všechny.</param>
        protected override void ValidateControl(Control item)
        {
            // A null item runs all three checks; any other item runs only its own check, so
            // ValidateControl(txtCopy) touches only the copy box's error. The checks read the
            // typed text rather than the stored property, so they work before
            // FillObjectFromControl. An empty result text makes ErrorProvider clear the icon.
            if (item == null || item == this.txtRecipient)
            {
                this.errProvider.SetError(this.txtRecipient, PersistentObject.ValidateRecipient(this.txtRecipient.Text).Text);
            }

            if (item == null || item == this.txtCopy)
            {
                this.errProvider.SetError(this.txtCopy, PersistentObject.ValidateRecipientCc(this.txtCopy.Text).Text);
            }

            if (item == null || item == this.txtBcc)
            {
                this.errProvider.SetError(this.txtBcc, PersistentObject.ValidateRecipientBcc(this.txtBcc.Text).Text);
            }
        }
    }
}
