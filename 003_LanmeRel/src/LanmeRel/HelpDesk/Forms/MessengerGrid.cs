/*
 * Lists delivered messages in a DatabaseGrid and adds three context-menu actions: turn a message
 * into a request, mark it processed, and reply to it. The items are created disabled and
 * DoRefreshContextMenu enables them from the selected row: the first two only while it is
 * unprocessed, reply only for e-mail messages. Creating a request and marking processed both call
 * Process on the selected message and then RefreshRow so the Processed column updates. The static
 * Answer builds a SentMessage quoting the original and opens it for editing, and needs no grid
 * instance.
 */
using LanmeRel.HelpDesk.Business;
using LanmeRel.HelpDesk.Resources;
using LanmeRel.Core.Resources;
using LanmeRel.Core;
using ContactType = LanmeRel.HelpDesk.Services.ContactType;
using LanmeRel.Core.UI;
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;

namespace LanmeRel.HelpDesk.Forms
{
    public class MessengerGrid : DatabaseGrid<DeliveredMessages, DeliveredMessage>
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStripMenuItem mniCreateRequest;
        private System.Windows.Forms.ToolStripMenuItem mniProcess;
        private System.Windows.Forms.ToolStripMenuItem mniAnswer;

        /// <summary>
        /// Grid ke správě delivered messages
        /// </summary>
        /// <param name="displayOnly">příznak, zda se má grid zobrazit pouze</param>
        /// <param name="deliveredMessages">kolekce delivered messages</param>
        /// <param name="uid">identifikátor gridu</param>
        public MessengerGrid(bool displayOnly, DeliveredMessages deliveredMessages, Guid uid) : base (uid, displayOnly, deliveredMessages)
        {
            this.InitializeComponent();

            // Attaches this grid to its help page through the inherited hlpProvider.
            hlpProvider.SetHelpKeyword(this, "ApplicationDescription/MessagesGrid.htm");

            // Nová položka Vytvoření požadavku
            mniCreateRequest = new ToolStripMenuItem();
            mniCreateRequest.Text = Texts.CreateRequest;
            // Every added item starts disabled; only DoRefreshContextMenu turns it on once a
            // suitable row is selected.
            mniCreateRequest.Enabled = false;
            GridContextMenu.Items.Add(mniCreateRequest);
            mniCreateRequest.Click += new EventHandler(this.mniCreateRequest_Click);

            // Nová položka Zpracování
            mniProcess = new ToolStripMenuItem();
            mniProcess.Text = Texts.MarkAsProcessed;
            mniProcess.Enabled = false;
            GridContextMenu.Items.Add(mniProcess);
            mniProcess.Click += new EventHandler(this.mniProcess_Click);

            // Nová položka Odpovědět
            mniAnswer = new ToolStripMenuItem();
            mniAnswer.Text = "Odpovědět";
            mniAnswer.Enabled = false;
            GridContextMenu.Items.Add(mniAnswer);
            mniAnswer.Click += new EventHandler(this.mniAnswer_Click);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }


        #endregion


        #region Vytvoření požadavku

        /// <summary>
        /// Builds a Request from the selected message and shows it in an edit dialog; the message
        /// is marked processed only when ShowEditDialog returns 0, and any other result leaves it
        /// unprocessed, so the item stays enabled for it.
        /// </summary>
        private void mniCreateRequest_Click(object sender, EventArgs e)
        {
            // Existuje vazba na požadavek
            Request request = new Request(SelectedItem);

            RequestControl form = new RequestControl(request, false);
            var result = MessageDialog.ShowEditDialog(form);

            // Uloží se vazba na požadavek
            if (result == 0)
            {
                SelectedItem.Process();
                // Redraws this row so its Processed check box reflects the call to Process.
                this.RefreshRow(SelectedItem);
            }
        }


        #endregion






        #region Mark as processed

        /// <summary>
        /// Marks the selected message processed directly, without any dialog, and redraws its row.
        /// </summary>
        private void mniProcess_Click(object sender, EventArgs e)
        {
            SelectedItem.Process();
            this.RefreshRow(SelectedItem);            
        }


        #endregion


        #region Odpovědět

        private void mniAnswer_Click(object sender, EventArgs e)
        {
            Answer(SelectedItem);
        }



        /// <summary>
        /// Builds a reply to deliveredMessage and shows it for editing. Returns the new SentMessage
        /// when the edit dialog returns 0; returns null when it returns anything else, or when
        /// Application.M81() is true, in which case an information message is shown instead and
        /// nothing is built.
        /// </summary>
        public static SentMessage Answer(DeliveredMessage deliveredMessage)
        {
            if (deliveredMessage.Application.M81())
            {
                MessageDialog.ShowInformation("Tato funkce není v demo verzi dostupná.");
                return null;   
            }

            SentMessage message = new SentMessage(deliveredMessage.Application);

            message.DeliveredMessage = deliveredMessage;

            // A subject already beginning with "RE: " is reused unchanged, so "RE: Hello" stays
            // "RE: Hello" instead of growing to "RE: RE: Hello"; the check is case-sensitive, so
            // "Re: Hello" becomes "RE: Re: Hello".
            if (deliveredMessage.Subject.StartsWith("RE: "))
            {
                message.Subject = deliveredMessage.Subject;
            }
            else
            {
                message.Subject = "RE: " + deliveredMessage.Subject;
            }
            
            // Only the original sender becomes the recipient; no Cc or Bcc addresses are set.
            message.Recipient = deliveredMessage.Sender;

            // Body layout: two empty lines for the reply text, a header line, then sender, subject
            // and delivery time lines, an empty line and the original body, every line ending in
            // CRLF.
            StringBuilder sb = new StringBuilder();
            sb.Append("\r\n");
            sb.Append("\r\n");
            sb.Append("-----Původní zpráva-----");
            sb.Append("\r\n");
            sb.Append("Od: ");
            sb.Append(deliveredMessage.Sender);
            sb.Append("\r\n");
            sb.Append(Texts.Subject);
            sb.Append(": ");
            sb.Append(deliveredMessage.Subject);
            sb.Append("\r\n");
            sb.Append(CoreTexts.Date);
            sb.Append(": ");
            sb.Append(deliveredMessage.DeliveredTime);
            sb.Append("\r\n");
            sb.Append("\r\n");
            sb.Append(deliveredMessage.Body);

            message.Body = sb.ToString();

            SentMessageControl newMessage = new SentMessageControl(message, false);
            if (MessageDialog.ShowEditDialog(newMessage) == 0)
            {
                return message;
            }
            return null;
        }


        #endregion



        protected override void DoRefreshContextMenu()
        {
            // New is switched off on every refresh, so delivered messages cannot be added from
            // this grid's context menu.
            mniNew.Enabled = false;
            
            // With no selection, the three added items are disabled.
            if (SelectedItem != null)
            {
                // Vytvoření požadavku
                mniCreateRequest.Enabled = !SelectedItem.Processed;
                // Zpracování
                mniProcess.Enabled = !SelectedItem.Processed;
                // Odpovědět
                mniAnswer.Enabled = SelectedItem.MessageType.Type == ContactType.Email;

                // Smazat
                if (!SelectedItem.Processed)
                {
                    // Delete is set only for unprocessed messages, from
                    // DeliveredMessagesAvailable; for a processed message mniDelete is left in
                    // whatever state it already had.
                    mniDelete.Enabled = DeliveredMessage.DeliveredMessagesAvailable(BusinessObjects.Application);
                }
            }
            else
            {
                mniCreateRequest.Enabled = false;
                mniProcess.Enabled = false;
                mniAnswer.Enabled = false;
            }
        }


        /// <summary>
        /// Column order must match GetValues; the subject gets the widest column at 550.
        /// </summary>
        protected override void DoCreateColumns()
        {
            Columns.Add(new FormattedIntegerColumn(CoreTexts.Id, 200, NumberStringFormat.NumericFormat));
            Columns.Add(new DateTimeColumn(Texts.DeliveredTime, 200, DateTimeFormat.DayMonthYearHourMinuteFormat));
            Columns.Add(new GridTextColumn(Texts.MessageType, 250));
            Columns.Add(new GridTextColumn(Texts.Sender, 250));
            Columns.Add(new GridTextColumn(Texts.Subject, 550));
            Columns.Add(new GridCheckBoxColumn(Texts.Processed, 350));
        }


        /// <summary>
        /// Processed fills the check box column and is the same flag that DoRefreshContextMenu
        /// reads to enable the create-request and mark-processed items.
        /// </summary>
        protected override object[] GetValues(DeliveredMessage persistentObject)
        {
            return new object[] 
            {
                persistentObject.Id,
                persistentObject.DeliveredTime, 
                persistentObject.MessageType.Name,
                persistentObject.Sender,
                persistentObject.Subject,
                persistentObject.Processed
            };
        }


        /// <summary>
        /// displayOnly is passed straight through, so the same DeliveredMessageControl is used for
        /// viewing and editing.
        /// </summary>
        protected override FormWindow GetNewForm(DeliveredMessage persistentObject, bool displayOnly)
        {
            DeliveredMessageControl form = new DeliveredMessageControl(persistentObject, displayOnly);
            return new FormWindow(form);
        }
    }
}
