/*
 * Lists sent messages in a DatabaseGrid with an id, the send time, the three recipient fields and
 * the subject. Adding a message goes through the overridden NewRow, which first checks
 * Application.M81() and runs the base NewRow only when that returns false. GetValues supplies each
 * row in the same order as the columns. GetNewForm opens a message in a SentMessageControl, and
 * GetNewBusinessObject creates new messages from BusinessObjects.Application.
 */
using LanmeRel.HelpDesk.Business;
using LanmeRel.HelpDesk.Resources;
using LanmeRel.Core.Resources;
using LanmeRel.Core;
using LanmeRel.Core.UI;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace LanmeRel.HelpDesk.Forms.Lists
{
    public class MessengerSentGrid : DatabaseGrid<SentMessages, SentMessage>
    {
        private System.ComponentModel.IContainer components;

        public MessengerSentGrid(bool displayOnly, SentMessages sentMessages, Guid uid) : base (uid, displayOnly, sentMessages)
        {
            this.InitializeComponent();
        }


        protected override void NewRow()
        {
            // When M81() returns true the user gets an information message and the method returns
            // before base.NewRow, so no row is added.
            if (Application.M81())
            {
                MessageDialog.ShowInformation("Tato funkce není v demo verzi dostupná.");
                return;
            }

            base.NewRow ();
        }


        protected override void DoCreateColumns()
        {
            Columns.Add(new FormattedIntegerColumn(CoreTexts.Id, 200, NumberStringFormat.NumericFormat));
            // Three headings here are literal strings rather than Texts or CoreTexts resources;
            // the send time shows the date together with hours and minutes.
            Columns.Add(new DateTimeColumn("Čas odeslání", 200, DateTimeFormat.DayMonthYearHourMinuteFormat));
            Columns.Add(new GridTextColumn("Komu", 250));
            Columns.Add(new GridTextColumn("Kopie", 250));
            Columns.Add(new GridTextColumn("Skrytá", 250));
            Columns.Add(new GridTextColumn(Texts.Subject, 250));
        }


        /// <summary>
        /// Six values for six columns: Id, SentTime, then the To, Cc and Bcc recipients, then
        /// Subject, in exactly that order.
        /// </summary>
        protected override object[] GetValues(SentMessage persistentObject)
        {
            return new object[] 
            {
                persistentObject.Id,
                persistentObject.SentTime, 
                persistentObject.Recipient,
                persistentObject.RecipientCc,
                persistentObject.RecipientBcc,
                persistentObject.Subject
            };
        }


        /// <summary>
        /// displayOnly is passed through, so the same SentMessageControl is used for viewing and
        /// editing.
        /// </summary>
        protected override FormWindow GetNewForm(SentMessage persistentObject, bool displayOnly)
        {
            SentMessageControl form = new SentMessageControl(persistentObject, displayOnly);
            return new FormWindow(form);
        }

        protected override SentMessage GetNewBusinessObject()
        {
            return new SentMessage(BusinessObjects.Application);
        }


        /// <summary>
        /// The components container is released only when disposing is true; the base grid is
        /// disposed in either case.
        /// </summary>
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
    }
}
