/*
 * Shows one DeliveredMessage on two tabs: the first holds the delivery time, message type, sender,
 * subject, a processed check box and the body in a read-only rich text box, the second an
 * attachment grid built in the constructor over the message's Attachments. Data moves one way in
 * this class, from the message into the controls: FillControlFromObject copies the fields and then
 * builds the grid rows, so the grid is empty before that call. SaveUserSetting hands the grid's
 * per-user layout on to the grid itself.
 */
using System;
using System.Windows.Forms;
using LanmeRel.HelpDesk.Business;
using LanmeRel.Core.UI;
using LanmeRel.HelpDesk.Resources;
using AttachmentGrid = LanmeRel.HelpDesk.Forms.AttachmentsDialog;

namespace LanmeRel.HelpDesk.Forms
{
    /// <summary>
    /// Zobrazuje podrobnosti k doručené zprávě.
    /// </summary>
    public class DeliveredMessageControl : FormControl<DeliveredMessage>
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblDeliveredTime;
        private System.Windows.Forms.Label lblMessageType;
        private System.Windows.Forms.Label lblSender;
        private System.Windows.Forms.Label lblSubject;
        /// <summary>
        /// Set from PersistentObject.Processed; this class sets its checked state but never reads
        /// it back.
        /// </summary>
        private System.Windows.Forms.CheckBox chkProcessed;
        private System.Windows.Forms.TextBox txtMessageType;
        private System.Windows.Forms.TextBox txtSender;
        private System.Windows.Forms.TextBox txtSubject;
        private System.Windows.Forms.TabControl tabDeliveredMessage;
        private System.Windows.Forms.TabPage tpgGeneral;
        private System.Windows.Forms.TextBox txtDeliveredTime;
        private System.Windows.Forms.TabPage tpgAttachments;
        /// <summary>
        /// ReadOnly is set on this box in the designer code, so the body can be read and copied but
        /// not changed there; the other text boxes get no ReadOnly setting in this class.
        /// </summary>
        private System.Windows.Forms.RichTextBox rtfBody;
        /// <summary>
        /// Created in the constructor after InitializeComponent, not in the designer code;
        /// FillControlFromObject and SaveUserSetting use it without a null check.
        /// </summary>
        private AttachmentGrid attachmentGrid;

        /// <summary>
        /// Vytvoří novou instanci formuláře.
        /// </summary>
        /// <param name="deliveredMessage">Zpráva k zobrazení a případně k editaci.</param>
        /// <param name="displayOnly">Formulář je pouze pro zobrazení, nikoliv pro editaci.</param>
        public DeliveredMessageControl(DeliveredMessage deliveredMessage, bool displayOnly) : base(deliveredMessage, new Guid("25cb1368-7048-4a58-81d5-8625d30e0102"), displayOnly)
        {
            // Must come before the grid is built, because tpgAttachments, which receives the grid,
            // is created here.
            InitializeComponent();
            // F1 help for this panel opens the page on messages.
            this.hlpProvider.SetHelpKeyword(this, "ApplicationDescription/Messages.htm");
            // This Guid differs from the sent-message panel's, so each panel keeps its own saved
            // grid layout.
            attachmentGrid = new AttachmentGrid(displayOnly, this.PersistentObject.Attachments, new Guid("9132ccec-0e9e-4813-b058-fe08315a03b3"));
            // Fill docking makes the grid take the whole attachments tab and follow its size when
            // the panel is resized.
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
            // Runs whether disposing is true or false, so the base class releases its own
            // resources in both cases.
            base.Dispose(disposing);
        }

        #region Kód vygenerovaný pomocí Návrháře komponent

        /// <summary>
        /// Vyžadovaná metoda pro podporu návrháře - neupravovat
        /// obsah této metody v editoru kódu.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblDeliveredTime = new System.Windows.Forms.Label();
            this.lblMessageType = new System.Windows.Forms.Label();
            this.lblSender = new System.Windows.Forms.Label();
            this.lblSubject = new System.Windows.Forms.Label();
            this.chkProcessed = new System.Windows.Forms.CheckBox();
            this.txtMessageType = new System.Windows.Forms.TextBox();
            this.txtSender = new System.Windows.Forms.TextBox();
            this.txtSubject = new System.Windows.Forms.TextBox();
            this.tabDeliveredMessage = new System.Windows.Forms.TabControl();
            this.tpgGeneral = new System.Windows.Forms.TabPage();
            this.rtfBody = new System.Windows.Forms.RichTextBox();
            this.txtDeliveredTime = new System.Windows.Forms.TextBox();
            this.tpgAttachments = new System.Windows.Forms.TabPage();
            this.tabDeliveredMessage.SuspendLayout();
            this.tpgGeneral.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblDeliveredTime
            // 
            this.lblDeliveredTime.AutoSize = true;
            this.lblDeliveredTime.Location = new System.Drawing.Point(7, 15);
            this.lblDeliveredTime.Name = "lblDeliveredTime";
            this.lblDeliveredTime.Size = new System.Drawing.Size(74, 13);
            this.lblDeliveredTime.TabIndex = 0;
            this.lblDeliveredTime.Text = "Čas doručení:";
            // 
            // lblMessageType
            // 
            this.lblMessageType.AutoSize = true;
            this.lblMessageType.Location = new System.Drawing.Point(265, 15);
            this.lblMessageType.Name = "lblMessageType";
            this.lblMessageType.Size = new System.Drawing.Size(62, 13);
            this.lblMessageType.TabIndex = 2;
            this.lblMessageType.Text = "Typ zprávy:";
            // 
            // lblSender
            // 
            this.lblSender.AutoSize = true;
            this.lblSender.Location = new System.Drawing.Point(7, 41);
            this.lblSender.Name = "lblSender";
            this.lblSender.Size = new System.Drawing.Size(58, 13);
            this.lblSender.TabIndex = 4;
            this.lblSender.Text = "Odesílatel:";
            // 
            // lblSubject
            // 
            this.lblSubject.AutoSize = true;
            this.lblSubject.Location = new System.Drawing.Point(7, 67);
            this.lblSubject.Name = "lblSubject";
            this.lblSubject.Size = new System.Drawing.Size(50, 13);
            this.lblSubject.TabIndex = 6;
            this.lblSubject.Text = "Předmět:";
            // 
            // chkProcessed
            // 
            this.chkProcessed.AutoSize = true;
            this.chkProcessed.Location = new System.Drawing.Point(87, 90);
            this.chkProcessed.Name = "chkProcessed";
            this.chkProcessed.Size = new System.Drawing.Size(84, 17);
            this.chkProcessed.TabIndex = 8;
            this.chkProcessed.Text = "Zpracováno";
            this.chkProcessed.UseVisualStyleBackColor = true;
            // 
            // txtMessageType
            // 
            this.txtMessageType.Location = new System.Drawing.Point(345, 12);
            this.txtMessageType.Name = "txtMessageType";
            this.txtMessageType.Size = new System.Drawing.Size(158, 20);
            this.txtMessageType.TabIndex = 3;
            // 
            // txtSender
            // 
            this.txtSender.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSender.Location = new System.Drawing.Point(87, 38);
            this.txtSender.Name = "txtSender";
            this.txtSender.Size = new System.Drawing.Size(416, 20);
            this.txtSender.TabIndex = 5;
            // 
            // txtSubject
            // 
            this.txtSubject.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSubject.Location = new System.Drawing.Point(87, 64);
            this.txtSubject.Name = "txtSubject";
            this.txtSubject.Size = new System.Drawing.Size(416, 20);
            this.txtSubject.TabIndex = 7;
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
            this.tpgGeneral.Controls.Add(this.rtfBody);
            this.tpgGeneral.Controls.Add(this.txtDeliveredTime);
            this.tpgGeneral.Controls.Add(this.txtSubject);
            this.tpgGeneral.Controls.Add(this.lblDeliveredTime);
            this.tpgGeneral.Controls.Add(this.txtSender);
            this.tpgGeneral.Controls.Add(this.chkProcessed);
            this.tpgGeneral.Controls.Add(this.txtMessageType);
            this.tpgGeneral.Controls.Add(this.lblSubject);
            this.tpgGeneral.Controls.Add(this.lblMessageType);
            this.tpgGeneral.Controls.Add(this.lblSender);
            this.tpgGeneral.Location = new System.Drawing.Point(4, 22);
            this.tpgGeneral.Name = "tpgGeneral";
            this.tpgGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.tpgGeneral.Size = new System.Drawing.Size(519, 306);
            this.tpgGeneral.TabIndex = 0;
            this.tpgGeneral.Text = "Obecné";
            // 
            // rtfBody
            // 
            this.rtfBody.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rtfBody.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.rtfBody.Location = new System.Drawing.Point(10, 113);
            this.rtfBody.Name = "rtfBody";
            this.rtfBody.ReadOnly = true;
            this.rtfBody.Size = new System.Drawing.Size(493, 187);
            this.rtfBody.TabIndex = 9;
            this.rtfBody.Text = "";
            // 
            // txtDeliveredTime
            // 
            this.txtDeliveredTime.Location = new System.Drawing.Point(87, 12);
            this.txtDeliveredTime.Name = "txtDeliveredTime";
            this.txtDeliveredTime.Size = new System.Drawing.Size(158, 20);
            this.txtDeliveredTime.TabIndex = 1;
            // 
            // tpgAttachments
            // 
            this.tpgAttachments.BackColor = System.Drawing.SystemColors.Control;
            this.tpgAttachments.Location = new System.Drawing.Point(4, 22);
            this.tpgAttachments.Name = "tpgAttachments";
            this.tpgAttachments.Padding = new System.Windows.Forms.Padding(3);
            this.tpgAttachments.Size = new System.Drawing.Size(519, 362);
            this.tpgAttachments.TabIndex = 1;
            this.tpgAttachments.Text = "Přílohy";
            // 
            // DeliveredMessageControl
            // 
            this.Controls.Add(this.tabDeliveredMessage);
            this.Name = "DeliveredMessageControl";
            this.Size = new System.Drawing.Size(539, 341);
            this.tabDeliveredMessage.ResumeLayout(false);
            this.tpgGeneral.ResumeLayout(false);
            this.tpgGeneral.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Formulář je možno zvětšovat a zmenšovat.
        /// </summary>
        public override bool IsSizable
        {
            // True lets the host resize the panel; the anchors set in the designer code make the
            // tab control, sender, subject and body stretch with it.
            get { return true; }
        }

        /// <summary>
        /// Použije zdroje.
        /// </summary>
        protected override void UseResources()
        {
            // The colon is added in code, so the resource texts hold only the bare words and the
            // same text can serve elsewhere.
            this.lblDeliveredTime.Text = Texts.DeliveredTime + ":";
            this.lblMessageType.Text = Texts.MessageType + ":";
            this.lblSender.Text = Texts.Sender + ":";
            this.lblSubject.Text = Texts.Subject + ":";
            this.chkProcessed.Text = Texts.Processed;
            // The General tab title comes from the shared core texts, not the help-desk texts.
            this.tpgGeneral.Text = LanmeRel.Core.Resources.CoreTexts.General;
            this.tpgAttachments.Text = Texts.Attachments;
        }

        /// <summary>
        /// Z objektu vyplní obsah ovládacího prvku.
        /// </summary>
        public override void FillControlFromObject()
        {
            // Unlike the sent panel, the time is always shown, with no check on the object state.
            this.txtDeliveredTime.Text = PersistentObject.DeliveredTime.ToString();
            // MessageType is read with no null check, so a received message is expected to always
            // carry a type.
            this.txtMessageType.Text = PersistentObject.MessageType.Name;
            this.txtSender.Text = PersistentObject.Sender;
            this.txtSubject.Text = PersistentObject.Subject;
            this.chkProcessed.Checked = PersistentObject.Processed;
            // Body is set as plain Text, not Rtf, so any markup in it shows as literal characters
            // in the read-only box.
            this.rtfBody.Text = PersistentObject.Body;
            // The grid gets its rows only here, after the text fields, from the Attachments list
            // passed to it in the constructor.
            this.attachmentGrid.CreateRows();
        }

        /// <summary>
        /// Uloží nastavení pro uživatele.
        /// </summary>
        public override void SaveUserSetting()
        {
            // Only the attachment grid has per-user layout to save on this panel.
            attachmentGrid.SaveUserSetting();
        }
    }
}
