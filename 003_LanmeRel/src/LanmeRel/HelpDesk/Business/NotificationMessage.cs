using System.Collections.Generic;
using System.Net.Mail;
using LanmeRel.HelpDesk.Data;

namespace LanmeRel.HelpDesk.Business
{
    /// <summary>
    /// A base class for templates of sent e-mail messages.
    /// </summary>
    public abstract class NotificationMessage
    {
        /// <summary>
        /// Containing application.
        /// </summary>
        private HelpDeskApplication application;

        /// <summary>
        /// Containing items.
        /// </summary>
        private LanmeRel.Core.Business.TableSettingsCollection items;

        /// <summary>
        /// A value indicating whether notification e-mails should be sent.
        /// </summary>
        private LanmeRel.Core.Business.StoredItem isAllowedItem;

        /// <summary>
        /// E-mail notification's subject.
        /// </summary>
        private LanmeRel.Core.Business.StoredItem subjectItem;

        /// <summary>
        /// E-mail notification's body.
        /// </summary>
        private LanmeRel.Core.Business.StoredItem bodyItem;

        /// <summary>
        /// GUID of E-mail notification's IsAllowed item of item's type.
        /// </summary>
        protected abstract System.Guid IsAllowedUid { get; }

        /// <summary>
        /// GUID of E-mail notification's Subject item of item's type.
        /// </summary>
        protected abstract System.Guid SubjectUid { get; }
        
        /// <summary>
        /// GUID of E-mail notification's Body item of item's type.
        /// </summary>
        protected abstract System.Guid BodyUid { get; }

        /// <summary>
        /// Initializes a new instance of the notification class by a collection of notification options.
        /// </summary>
        /// <param name="application">Containing application</param>
        /// <param name="items">Collection of notification's items</param>
        internal NotificationMessage(HelpDeskApplication application, LanmeRel.Core.Business.TableSettingsCollection items)
        {
            // The options live in the shared items collection, so changing IsAllowed, Subject or
            // Body changes those items. They are stored when the collection is saved.
            this.application = application;
            this.items = items;
            
            // Find objects for storing options
            this.isAllowedItem = this.items.GetByItemType(IsAllowedUid);

            if (this.isAllowedItem == null)
            {
                // A missing option is created and added so that the accessors below never see
                // null. A new template starts switched off.
                this.isAllowedItem = new LanmeRel.Core.Business.StoredItem(this.Application);
                this.isAllowedItem.ItemType = this.IsAllowedUid;
                // The flag is stored as bool.ToString(), which is "False" or "True", so that
                // Convert.ToBoolean in IsAllowed can read it back.
                this.isAllowedItem.ItemValue = false.ToString();
                this.items.Add(this.isAllowedItem);
            }

            this.subjectItem = this.items.GetByItemType(SubjectUid);
            if (this.subjectItem == null)
            {
                // A missing subject starts as an empty string rather than null, so Replace in
                // SendMail does not fail.
                this.subjectItem = new LanmeRel.Core.Business.StoredItem(this.Application);
                this.subjectItem.ItemType = this.SubjectUid;
                this.subjectItem.ItemValue = "";
                this.items.Add(this.subjectItem);
            }

            this.bodyItem = this.items.GetByItemType(BodyUid);
            if (this.bodyItem == null)
            {
                // A missing body starts as an empty string for the same reason as the subject.
                this.bodyItem = new LanmeRel.Core.Business.StoredItem(this.Application);
                this.bodyItem.ItemType = this.BodyUid;
                this.bodyItem.ItemValue = "";
                this.items.Add(this.bodyItem);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether notification email should be sent after the 
        /// event occurs.
        /// </summary>
        public bool IsAllowed
        {
            get
            {
                // The stored text must parse as a boolean. Any other value makes this getter
                // throw.
                return System.Convert.ToBoolean(this.isAllowedItem.ItemValue);
            }

            set
            {
                this.isAllowedItem.ItemValue = value.ToString();
            }
        }

        /// <summary>
        /// Gets or sets a subject of notification email.
        /// </summary>
        public string Subject
        {
            get
            {
                return this.subjectItem.ItemValue;
            }

            set
            {
                // A null value throws here because ToString is called on it.
                this.subjectItem.ItemValue = value.ToString();
            }
        }

        /// <summary>
        /// Gets or sets a body of notification email.
        /// </summary>
        public string Body
        {
            get
            {
                return this.bodyItem.ItemValue;
            }

            set
            {
                this.bodyItem.ItemValue = value.ToString();
            }
        }

        /// <summary>
        /// Gets the containing application.
        /// </summary>
        public HelpDeskApplication Application
        {
            get { return this.application; }
        }

        /// <summary>
        /// Sends e-mail notification based on a template.
        /// </summary>
        /// <param name="to">Recipient of the email</param>
        /// <param name="priority">E-mail priority</param>
        /// <param name="values">Dictionary of replacements</param>
        protected bool SendMail(string to, MailPriority priority, Dictionary<string, string> values)
        {
            return SendMail(to, priority, null, values);
        }

        /// <summary>
        /// Sends e-mail notification based on a template.
        /// </summary>
        /// <param name="to">Recipient of the email</param>
        /// <param name="priority">E-mail priority</param>
        /// <param name="textAttachment">Text attachment of e-mail message</param>
        /// <param name="values">Dictionary of replacements</param>
        protected bool SendMail(string to, MailPriority priority, string textAttachment, Dictionary<string, string> values)
        {
            // Nothing is sent when the template is off or there is no recipient, and the method
            // returns false.
            if (IsAllowed && !string.IsNullOrEmpty(to))
            {
                string subject = Subject;
                string body = Body;

                // Each key is replaced as plain text in dictionary order. A value that contains a
                // later key is replaced again. For example, {"%A%": "%B%", "%B%": "x"} turns "%A%"
                // into "x".
                foreach (KeyValuePair<string, string> pair in values)
                {
                    subject = subject.Replace(pair.Key, pair.Value);
                    body = body.Replace(pair.Key, pair.Value);
                }

                // The send result is not checked, so true means only that a send was attempted.
                application.HelpDeskApplicationServer.SendMail(to, subject, body, priority, textAttachment);
                return true;
            }

            return false;
        }
    }
}
