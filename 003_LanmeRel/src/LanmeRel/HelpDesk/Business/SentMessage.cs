using System;
using System.Net.Mail;
using System.Collections.Specialized;
using LanmeRel.Core.Resources;
using LanmeRel.HelpDesk.Resources;
using LanmeRel.HelpDesk.Data;

namespace LanmeRel.HelpDesk.Business
{
    /// <summary>
    /// Message sent by HelpDesk.
    /// </summary>
    [LanmeRel.Core.Business.BusinessType("SentMessage", "A229F7DF-7622-4074-829C-9C3303009E45")]
    public class SentMessage : LanmeRel.Core.Business.PersistentObject
    {
        /// <summary>
        /// Maximum length for the recipient's TO property.
        /// </summary>
        public const int MaxLengthRecipient = 256;

        /// <summary>
        /// Maximum length for the recipient's CC property.
        /// </summary>
        public const int MaxLengthRecipientCc = 256;

        /// <summary>
        /// Maximum length for the recipient's BCC property.
        /// </summary>
        public const int MaxLengthRecipientBcc = 256;             

        /// <summary>
        /// Maximum length for the email subject.
        /// </summary>
        public const int MaxLengthSubject = 256;

        /// <summary>
        /// Attachments.
        /// </summary>
        private Attachments attachments;

        /// <summary>
        /// Initializes a new instance of the SentMessage entity class.
        /// </summary>
        /// <param name="application">Containing application</param>
        public SentMessage(LanmeRel.Core.Business.BusinessApplication application) 
            : base(application)
        {
            // Sent messages are always marked as system records.
            IsSystem = true;
            // New messages default to normal priority. Loaded messages keep the priority stored in
            // their row.
            Priority = MailPriority.Normal;
        }

        /// <summary>
        /// Initializes a new instance of the SentMessage entity class with parameters.
        /// </summary>
        /// <param name="application">Containing application</param>
        /// <param name="deliveredMessage">Sent message</param>
        public SentMessage(LanmeRel.Core.Business.BusinessApplication application, DeliveredMessage deliveredMessage)
            : base(application)
        {
            IsSystem = true;
            DeliveredMessage = deliveredMessage;
            Priority = MailPriority.Normal;
        }

        /// <summary>
        /// Initializes a new instance of the SentMessage entity class from database by specified 
        /// parameters.
        /// </summary>
        /// <param name="application">Containing application</param>
        /// <param name="row">Map for database</param>
        internal SentMessage(LanmeRel.Core.Business.BusinessApplication application, LanmeRel.Core.Data.DaoRow row) 
            : base(application, row)
        {
            // Only IsSystem is set here. Priority and the other fields come from the row.
            IsSystem = true;
        }

        /// <summary>
        /// Gets a unique text value - a value suitable for search.
        /// </summary>
        public override string UniqueText
        {
            // Sent messages have no search text, so all of them have the same empty UniqueText.
            get { return ""; }
        }

        /// <summary>
        /// Gets or sets the delivered message.
        /// </summary>
        public DeliveredMessage DeliveredMessage
        {
            // The message is resolved through the application's cached DeliveredMessages each time
            // it is read. It is not stored in a field.
            get { return GetReference<DeliveredMessage>("id_delivered_message", ((HelpDeskApplication)Application).DeliveredMessages); }
            set { SetReference("id_delivered_message", value); }
        }

        /// <summary>
        /// Gets the time when the email was sent.
        /// </summary>
        public System.DateTime SentTime
        {
            get { return GetDateTime("sent_time"); }
            private set { SetValue("sent_time", value); }
        }

        /// <summary>
        /// Gets or sets the email adress of the recipient.
        /// </summary>
        public string Recipient
        {
            get { return GetString("recipient"); }
            set { SetValue("recipient", value); }
        }

        /// <summary>
        /// Gets or sets the email adress of the recipient in copy.
        /// </summary>
        public string RecipientCc
        {
            get { return GetString("recipient_cc"); }
            set { SetValue("recipient_cc", value); }
        }

        /// <summary>
        /// Gets or sets the email adress of the recipient in blind copy.
        /// </summary>
        public string RecipientBcc
        {
            get { return GetString("recipient_bcc"); }
            set { SetValue("recipient_bcc", value); }
        }

        /// <summary>
        /// Gets or sets the email subject.
        /// </summary>
        public string Subject
        {
            get { return GetString("subject"); }
            set { SetValue("subject", value); }
        }

        /// <summary>
        /// Gets or sets the email message.
        /// </summary>
        public string Body
        {
            get { return GetString("body"); }
            set { SetValue("body", value); }
        }

        /// <summary>
        /// Gets or sets the email priority.
        /// </summary>
        public MailPriority Priority
        {
            // Priority is stored as a byte (TINYINT) and cast back to the enum. The setter writes
            // the enum's numeric value.
            get { return (MailPriority)GetTinyInt("priority"); }
            set { SetValue("priority", (byte)value); }
        }

        /// <summary>
        /// Gets the attachments of the email.
        /// </summary>
        public Attachments Attachments
        {
            get
            {
                // Attachments are created lazily. Only a saved message loads its attachments from
                // the database, and a new one starts with an empty collection.
                if (attachments == null)
                {
                    attachments = new Attachments(this);
                    if (Id.HasValue)
                    {
                        attachments.Fill();
                    }
                }

                return attachments;
            }
        }

        /// <summary>
        /// Converts a string to a StringCollection.
        /// </summary>
        /// <param name="addresses">Addresses of recipients</param>
        /// <returns>StringCollection class</returns>
        private StringCollection ConvertStringToCollection(String addresses)
        {
            StringCollection result = new StringCollection();

            String[] parts = null;
            // The check runs on the trimmed text, so a string of whitespace yields an empty
            // collection. That makes an all-blank To field fail ValidateRecipient.
            String address = addresses.Trim();

            if (address != "")
            {
                char[] delimiters = { ';' };
                parts = addresses.Split(delimiters, StringSplitOptions.RemoveEmptyEntries);
                foreach (String part in parts)
                {
                    result.Add(part.Trim());
                }
            }

            return result;
        }

        /// <summary>
        /// Saves itself to database.
        /// </summary>
        /// <exception cref="Exception">Cannot send e-mail notification.</exception>      
        public override void Save()
        {
            // The send time is recorded as local time just before saving, not when the server
            // actually sends the mail.
            SentTime = DateTime.Now;

            // The row is saved first so that the message has an Id before its attachments are
            // saved against it.
            base.Save();

            // Attachments are saved here rather than in SaveOthers, which is empty, so their order
            // relative to the row and the sending is explicit.
            Attachments.Save();

            // Send message.
            SendMailResult result = ((HelpDeskApplication)Application).HelpDeskApplicationServer.SendMail(
                ConvertStringToCollection(Recipient), 
                ConvertStringToCollection(RecipientCc), 
                ConvertStringToCollection(RecipientBcc), 
                Subject, 
                Body, 
                Priority, 
                Attachments.GetDir());
            // The mail is sent only after the row and attachments are stored. If sending fails,
            // the exception follows a save that has already happened.
            if (!String.IsNullOrEmpty(result.Error))
            {
                throw new Exception(result.Error);
            }
        }

        /// <summary>
        /// Saves contained objects to database.
        /// </summary>
        protected override void SaveOthers()
        {
        }

        /// <summary>
        /// Deletes contained objects from database. (Without foreign key)
        /// </summary>
        protected override void DeleteOthers()
        {
            // Attachments are deleted explicitly because they are not tied to the message by a
            // foreign key.
            Attachments.Delete();
        }

        /// <summary>
        /// Returns 'Sent_Message' database table.
        /// </summary>
        /// <returns>'Sent_Message' database table</returns>
        protected override LanmeRel.Core.Data.MapTable GetTable()
        {
            return THdSentMessage.Instance;
        }

        /// <summary>
        /// Validates state of the object.
        /// </summary>
        /// <returns>Description of each error</returns>
        public override LanmeRel.Core.Business.IValidation Validate()
        {
            // Subject and body are not checked. Only the three address fields are.
            LanmeRel.Core.Business.ValidationCollection result = new LanmeRel.Core.Business.ValidationCollection();
            result.Add(ValidateRecipient(Recipient));
            result.Add(ValidateRecipientCc(RecipientCc));
            result.Add(ValidateRecipientBcc(RecipientBcc));
            return result;
        }

        /// <summary>
        /// Validates that all emails in collection are specified correctly.
        /// </summary>
        /// <param name="emails">Email adresses</param>
        /// <returns>Error messages</returns>
        private LanmeRel.Core.Business.IValidation ValidateEmailCollection(StringCollection emails)
        {
            // This stops at the first invalid address and returns that validator's error. An empty
            // collection passes.
            foreach (string email in emails)
            {
                LanmeRel.Core.Business.EmailValidation validator
                    = new LanmeRel.Core.Business.EmailValidation(email);
                if (!validator.IsValid)
                {
                    return validator;
                }
            }

            return new LanmeRel.Core.Business.ValidationMessage("");
        }

        /// <summary>
        /// Validates parameters of the class against validity of the object.
        /// </summary>
        /// <param name="email">Recipient's email adress</param>
        /// <returns>Description of each error</returns>
        public LanmeRel.Core.Business.IValidation ValidateRecipient(string email)
        {
            // To needs at least one address after splitting, while Cc and Bcc may be empty.
            StringCollection addresses = ConvertStringToCollection(email);

            if (addresses.Count == 0)
            {
                return new LanmeRel.Core.Business.ValidationMessage("Pole 'Komu' musí být zadáno.");
            }

            return ValidateEmailCollection(addresses);
        }

        /// <summary>
        /// Validates parameters of the class against validity of the object.
        /// </summary>
        /// <param name="email">Recipient's email adress (may be empty)</param>
        /// <returns>Description of each error</returns>
        public LanmeRel.Core.Business.IValidation ValidateRecipientCc(string email)
        {
            return ValidateEmailCollection(ConvertStringToCollection(email));
        }

        /// <summary>
        /// Validates parameters of the class against validity of the object.
        /// </summary>
        /// <param name="email">Recipient's email adress (may be empty)</param>
        /// <returns>Description of each error</returns>
        public LanmeRel.Core.Business.IValidation ValidateRecipientBcc(string email)
        {
            return ValidateEmailCollection(ConvertStringToCollection(email));
        }
    }
}
