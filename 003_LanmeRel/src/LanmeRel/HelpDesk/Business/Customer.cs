/*
 * Holds one customer as a persistent record mapped to the table from GetTable. Its properties read
 * and write named columns, and Locality is resolved through the HelpDeskApplication's lookup list.
 * Customer contacts and attachments load lazily on first access and are cached in fields.
 * SaveOthers and DeleteOthers go through the same properties, and Refresh clears both caches so
 * they reload. Validate combines the field checks, and GetContactNameForPhone searches the main
 * phone and then the loaded contacts to name whoever owns a number.
 */
using DatabaseTable = LanmeRel.Core.Business.BusinessType;
using DataRecord = LanmeRel.Core.Business.PersistentObject;
using ApplicationServices = LanmeRel.Core.Business.BusinessApplication;
using HelpDeskApplicationServices = LanmeRel.HelpDesk.Business.HelpDeskApplication;
using DataRow = LanmeRel.Core.Data.DaoRow;
using DataTable = LanmeRel.Core.Data.MapTable;
using CustomerTable = LanmeRel.HelpDesk.Data.THdCustomer;
using DataRecordValidation = LanmeRel.Core.Business.IValidation;
using DataRecordValidationGroup = LanmeRel.Core.Business.ValidationCollection;
using DataRecordValidationString = LanmeRel.Core.Business.StringLengthValidation;
using DataRecordValidationObject = LanmeRel.Core.Business.RequiredValidation;
using DataRecordValidationEmail = LanmeRel.Core.Business.EmailValidation;
using DataRecordValidationMessage = LanmeRel.Core.Business.ValidationMessage;
using System;
using LanmeRel.Core.Business;
using LanmeRel.Core.Data;
using LanmeRel.HelpDesk.Business;
using LanmeRel.HelpDesk.Data;
using LanmeRel.HelpDesk.Resources;
using LanmeRel.Core.Resources;

namespace LanmeRel.HelpDesk.Business
{
    [DatabaseTable("Customer", "fc2333c0-cbdf-4817-8083-7135b807d301")]
    public class Customer : DataRecord
    {
        /// <summary>
        /// Column length limits. Validate checks only the ic and name fields, against MaxLengthIc
        /// and MaxLengthName.
        /// </summary>
        public const Int32 MaxLengthIc = 10;
        public const Int32 MaxLengthName = 64;
        public const Int32 MaxLengthAddress1 = 64;
        public const Int32 MaxLengthAddress2 = 64;
        public const Int32 MaxLengthTown = 32;
        public const Int32 MaxLengthContactPerson = 64;
        public const Int32 MaxLengthPhone = 20;
        public const Int32 MaxLengthFax = 20;
        public const Int32 MaxLengthJobCard = 32;
        public const Int32 MaxLengthEmail = 50;

        // Child records.
        private CustomerContacts contacts = null;
        /// <summary>
        /// Stays null until Attachments is first read, and is cleared by Refresh.
        /// </summary>
        private Attachments attachments = null;

        public Customer(ApplicationServices application) : base(application) { }
        /// <summary>
        /// Through this constructor, RowNumber can be set from outside, since its setter is
        /// private.
        /// </summary>
        public Customer(ApplicationServices application, Int32 rowNumber) : base(application)
        {
            this.RowNumber = rowNumber;
        }
        /// <summary>
        /// Wraps an existing row without touching row_number.
        /// </summary>
        internal Customer(ApplicationServices application, DataRow row) : base(application, row) { }

        public override String UniqueText
        {
            // Built by NameAndIc. For Name "North Depot" and Ic "1234" the text is "North Depot
            // (1234)".
            get { return this.NameAndIc; }
        }

        public override String UniqueText1
        {
            get { return this.Ic; }
        }

        public String NameAndIc
        {
            // String concatenation turns null parts into empty text, so a customer with no Ic
            // shows as "Name ()".
            get { return this.Name + " (" + this.Ic + ")"; }
        }

        public Locality Locality
        {
            get { return this.GetReference<Locality>("id_locality", ((HelpDeskApplicationServices)Application).Localities); }
            set { this.SetReference("id_locality", value); }
        }

        public String Ic
        {
            get { return this.GetString("ic"); }
            set { this.SetValue("ic", value); }
        }

        public String Name
        {
            get { return this.GetString("name"); }
            set { this.SetValue("name", value); }
        }

        public String Address1
        {
            get { return this.GetString("address1"); }
            set { this.SetValue("address1", value); }
        }

        public String Address2
        {
            get { return this.GetString("address2"); }
            set { this.SetValue("address2", value); }
        }

        public String Town
        {
            get { return this.GetString("town"); }
            set { this.SetValue("town", value); }
        }

        public String ContactPerson
        {
            get { return this.GetString("contact_person"); }
            set { this.SetValue("contact_person", value); }
        }

        public String Phone
        {
            get { return this.GetString("phone"); }
            set { this.SetValue("phone", value); }
        }

        public String Fax
        {
            get { return this.GetString("fax"); }
            set { this.SetValue("fax", value); }
        }

        public String Email
        {
            get { return this.GetString("email"); }
            set { this.SetValue("email", value); }
        }

        public String JobCard
        {
            get { return this.GetString("job_card"); }
            set { this.SetValue("job_card", value); }
        }

        public Boolean SendNotification
        {
            get { return this.GetBool("send_notification"); }
            set { this.SetValue("send_notification", value); }
        }

        public Int32? RowNumber
        {
            // Nullable, so a customer that was created without a row number reads null.
            get { return this.GetNullableInt("row_number"); }
            private set { this.SetValue("row_number", value); }
        }

        public CustomerContacts Contacts
        {
            get
            {
                // Filled only for a saved customer. With no Id, an empty collection is cached and
                // no query is run.
                if (this.contacts == null)
                {
                    this.contacts = new CustomerContacts(this);
                    if (this.Id.HasValue)
                        this.contacts.Fill(CustomerContactTable.Instance.GetIdCustomerPredicate(this.Id.Value));
                }
                return this.contacts;
            }
        }

        public Attachments Attachments
        {
            get
            {
                if (this.attachments == null)
                {
                    this.attachments = new Attachments(this);
                    // Filled with no predicate, even before the customer has an Id.
                    this.attachments.Fill();
                }
                return this.attachments;
            }
        }

        /// <summary>
        /// Reading the properties loads both collections if needed, then contacts are saved before
        /// attachments.
        /// </summary>
        protected override void SaveOthers()
        {
            this.Contacts.Save();
            this.Attachments.Save();
        }

        /// <summary>
        /// Deletes contacts, then attachments, loading either one first if it is not cached.
        /// </summary>
        protected override void DeleteOthers()
        {
            this.Contacts.Delete();
            this.Attachments.Delete();
        }

        /// <summary>
        /// Drops both caches after the base reload, which discards unsaved child changes.
        /// </summary>
        public override void Refresh()
        {
            base.Refresh();
            this.contacts = null;
            this.attachments = null;
        }

        protected override DataTable GetTable()
        {
            return CustomerTable.Instance;
        }

        /// <summary>
        /// Every check is added to the group, so all failing fields are reported together.
        /// </summary>
        public override DataRecordValidation Validate()
        {
            DataRecordValidationGroup validation = new DataRecordValidationGroup();
            validation.Add(this.ValidateIc(this.Ic));
            validation.Add(this.ValidateName(this.Name));
            validation.Add(this.ValidateLocality(this.Locality));
            validation.Add(this.ValidateEmail(this.Email));
            validation.Add(this.ValidateJobCard(this.JobCard));
            return validation;
        }

        public DataRecordValidation ValidateIc(String ic)
        {
            return new DataRecordValidationString(ic, Texts.Ic, Customer.MaxLengthIc);
        }

        public DataRecordValidation ValidateName(String name)
        {
            return new DataRecordValidationString(name, CoreTexts.Name, Customer.MaxLengthName);
        }

        public DataRecordValidation ValidateLocality(Locality locality)
        {
            return new DataRecordValidationObject(locality, Texts.Locality);
        }        

        public DataRecordValidation ValidateEmail(String email)
        {
            return new DataRecordValidationEmail(email);
        }

        /// <summary>
        /// Empty input and a template the server finds both give a message with empty text. An
        /// unknown template gives the file-not-found text with the name.
        /// </summary>
        public DataRecordValidation ValidateJobCard(String jobCard)
        {
            if (String.IsNullOrEmpty(jobCard))
                return new DataRecordValidationMessage("");
            if (((HelpDeskApplicationServices)Application).HelpDeskApplicationServer.ExistsTemplate(jobCard))
                return new DataRecordValidationMessage("");
            return new DataRecordValidationMessage(Texts.FileNotFoundFormat(jobCard));
        }

        /// <summary>
        /// Only the stored numbers are trimmed, and the argument is compared as given. The main
        /// phone takes priority and returns ContactPerson. Otherwise every contact is checked with
        /// no early exit, so when two contacts share the number the later one wins. With no match
        /// the result is "". Reading Contacts may query the database.
        /// </summary>
        public String GetContactNameForPhone(String phone)
        {
            String contact = "";
            if (this.Phone.Trim() == phone)
                contact = this.ContactPerson;
            else
                foreach (CustomerContact customerContact in this.Contacts)
                    if (customerContact.Phone.Trim() == phone)
                        contact = customerContact.Name;
            return contact;
        }
    }
}
