/*
 * Holds one service agreement as a persistent record: scalar properties read and write named
 * columns of the table that GetTable returns, and reference properties resolve foreign-key columns
 * against lookup collections on the HelpDeskApplication. Three child collections (service levels,
 * contacts, attachments) are created and filled lazily on first access and cached in fields.
 * SaveOthers and DeleteOthers go through those properties, so any collection not yet loaded is
 * loaded before it is saved or deleted. Refresh clears the caches so the next access reloads them.
 * Validate gathers the per-field checks, which are also public so a form can check a single field.
 */
using DatabaseTable = LanmeRel.Core.Business.BusinessType;
using DataRecord = LanmeRel.Core.Business.PersistentObject;
using ApplicationServices = LanmeRel.Core.Business.BusinessApplication;
using HelpDeskApplicationServices = LanmeRel.HelpDesk.Business.HelpDeskApplication;
using DataRow = LanmeRel.Core.Data.DaoRow;
using DataTable = LanmeRel.Core.Data.MapTable;
using ServiceLevelTable = LanmeRel.HelpDesk.Data.AgreementServiceLevelTable;
using DataRecordValidation = LanmeRel.Core.Business.IValidation;
using DataRecordValidationGroup = LanmeRel.Core.Business.ValidationCollection;
using DataRecordValidationString = LanmeRel.Core.Business.StringLengthValidation;
using DataRecordValidationObject = LanmeRel.Core.Business.RequiredValidation;
using DataRecordValidationDate = LanmeRel.Core.Business.DateRequiredValidation;
using DataRecordValidationEmail = LanmeRel.Core.Business.EmailValidation;
using DataRecordValidationMessage = LanmeRel.Core.Business.ValidationMessage;
using AgreementType = LanmeRel.HelpDesk.Business.BusinessRelation;
using ServiceLevels = LanmeRel.HelpDesk.Business.AgreementServiceLevels;
using System;
using LanmeRel.Core;
using LanmeRel.Core.Business;
using LanmeRel.Core.Data;
using LanmeRel.HelpDesk.Business;
using LanmeRel.HelpDesk.Data;
using LanmeRel.HelpDesk.Resources;
using LanmeRel.Core.Resources;

namespace LanmeRel.HelpDesk.Business
{
    [DatabaseTable("Agreement", "f7fcd1e2-f202-4a7b-ae8a-06a2d0c3d9bf")]
    public class Agreement : DataRecord
    {
        /// <summary>
        /// Column length limits, public so that editors can cap their input. In this class only
        /// MaxLengthName is enforced, by ValidateName.
        /// </summary>
        public const Int32 MaxLengthPin = 4;
        public const Int32 MaxLengthName = 64;
        public const Int32 MaxLengthPhone = 32;
        public const Int32 MaxLengthRequiredContact = 64;
        public const Int32 MaxLengthInfo = 1280;
        public const Int32 MaxLengthProjectNumber = 10;
        public const Int32 MaxLengthJobCard = 32;
        public const Int32 MaxLengthEmail = 50;

        // Child records.
        private ServiceLevels serviceLevels = null;
        /// <summary>
        /// Stays null until AgreementContacts is first read, and is set back to null by Refresh.
        /// </summary>
        private AgreementContacts contacts = null;
        private Attachments attachments = null;

        /// <summary>
        /// A new agreement starts with an expire date of 31 Dec 2099 rather than an empty date, so
        /// IsExpired returns false for it until a real date is set.
        /// </summary>
        public Agreement(ApplicationServices application)
            : base(application)
        {
            this.ExpireDate = new DateTime(2099, 12, 31);
        }

        /// <summary>
        /// Wraps a row that already exists, so the constructor that sets the default expire date is
        /// not run.
        /// </summary>
        internal Agreement(ApplicationServices application, DataRow row) : base(application, row) { }

        /// <summary>
        /// Pin is a nullable Id, and a nullable with no value gives "" from ToString, so an unsaved
        /// agreement has empty unique text.
        /// </summary>
        public override String UniqueText
        {
            get { return this.Pin.ToString(); }
        }

        public override String UniqueText1
        {
            get { return this.Name; }
        }

        /// <summary>
        /// The PIN is the record's own Id and has no column of its own, so it stays null until the
        /// agreement is saved.
        /// </summary>
        public Int32? Pin
        {
            get { return this.Id; }
        }

        public Customer Customer
        {
            // Reads the id_customer key and looks it up in the application's Customers. The cast
            // throws InvalidCastException if Application is not a HelpDeskApplication, and the
            // same holds for the other references.
            get { return this.GetReference<Customer>("id_customer", ((HelpDeskApplicationServices)Application).Customers); }
            set { this.SetReference("id_customer", value); }
        }

        public AgreementGroup AgreementGroup
        {
            get { return this.GetReference<AgreementGroup>("id_agreement_group", ((HelpDeskApplicationServices)Application).AgreementGroups); }
            set { this.SetReference("id_agreement_group", value); }
        }

        public AgreementType AgreementType
        {
            get { return this.GetReference<AgreementType>("id_agreement_type", ((HelpDeskApplicationServices)Application).BusinessRelations); }
            set { this.SetReference("id_agreement_type", value); }
        }

        public Employee ProjectManager
        {
            get { return this.GetReference<Employee>("id_project_manager", ((HelpDeskApplicationServices)Application).Employees); }
            set { this.SetReference("id_project_manager", value); }
        }

        public String Name
        {
            get { return this.GetString("name"); }
            set { this.SetValue("name", value); }
        }

        public String Phone
        {
            get { return this.GetString("phone"); }
            set { this.SetValue("phone", value); }
        }

        public String RequiredContact
        {
            get { return this.GetString("required_contact"); }
            set { this.SetValue("required_contact", value); }
        }

        public String Info
        {
            get { return this.GetString("info"); }
            set { this.SetValue("info", value); }
        }

        public DateTime ExpireDate
        {
            get { return this.GetDateTime("expire_date"); }
            set { this.SetValue("expire_date", value); }
        }

        public String ProjectNumber
        {
            get { return this.GetString("project_number"); }
            set { this.SetValue("project_number", value); }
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

        public ServiceLevels ServiceLevels
        {
            get
            {
                // Built only once per cache lifetime. An unsaved agreement (Id null) gets an empty
                // collection and no query, because no stored service level can point to it yet.
                if (this.serviceLevels == null)
                {
                    this.serviceLevels = new ServiceLevels(this);
                    if (this.Id.HasValue)
                        this.serviceLevels.Fill(ServiceLevelTable.Instance.GetIdAgreementPredicate(this.Id.Value));
                }
                return this.serviceLevels;
            }
        }

        public AgreementContacts AgreementContacts
        {
            get
            {
                if (this.contacts == null)
                {
                    this.contacts = new AgreementContacts(this);
                    // The query is filtered by this agreement's Id through the contact table's
                    // predicate.
                    if (this.Id.HasValue)
                        this.contacts.Fill(AgreementContactTable.Instance.GetIdAgreementPredicate(this.Id.Value));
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
                    // Unlike the other two collections, Fill takes no predicate and is called even
                    // when Id is null.
                    this.attachments.Fill();
                }
                return this.attachments;
            }
        }

        /// <summary>
        /// ExpireDate is passed through CleanDate. If that yields no value, the agreement never
        /// counts as expired.
        /// </summary>
        public Boolean IsExpired()
        {
            DateTime? expDate = DataUtils.CleanDate(this.ExpireDate);

            // Compared strictly with today's midnight. An agreement expiring today is not yet
            // expired, while one that expired yesterday is.
            return expDate.HasValue && expDate.Value < DateTime.Today;
        }

        /// <summary>
        /// Reading each property loads the collection first if needed. Saving therefore queries for
        /// all three collections, and they are saved in the order service levels, contacts,
        /// attachments.
        /// </summary>
        protected override void SaveOthers()
        {
            this.ServiceLevels.Save();
            this.AgreementContacts.Save();
            this.Attachments.Save();
        }

        /// <summary>
        /// Deletes the children in the same order as SaveOthers, loading any that are not yet
        /// cached.
        /// </summary>
        protected override void DeleteOthers()
        {
            this.ServiceLevels.Delete();
            this.AgreementContacts.Delete();
            this.Attachments.Delete();
        }

        /// <summary>
        /// The cached collections are dropped after the base reload. Unsaved changes made to them
        /// are lost, and the next access reads them again from the database.
        /// </summary>
        public override void Refresh()
        {
            base.Refresh();
            this.serviceLevels = null;
            this.attachments = null;
            this.contacts = null;
        }

        protected override DataTable GetTable()
        {
            return AgreementTable.Instance;
        }

        /// <summary>
        /// All seven checks are built and added to one group, so every field is evaluated instead
        /// of stopping at the first failure.
        /// </summary>
        public override DataRecordValidation Validate()
        {
            DataRecordValidationGroup validation = new DataRecordValidationGroup();
            validation.Add(this.ValidateName(this.Name));
            validation.Add(this.ValidateAgreementGroup(this.AgreementGroup));
            validation.Add(this.ValidateAgreementType(this.AgreementType));
            validation.Add(this.ValidateCustomer(this.Customer));
            // ExpireDate is a non-nullable DateTime, so the converted argument always has a value
            // here.
            validation.Add(this.ValidateExpireDate(this.ExpireDate));
            validation.Add(this.ValidateEmail(this.Email));
            validation.Add(this.ValidateJobCard(this.JobCard));
            return validation;
        }

        public DataRecordValidation ValidateName(String name)
        {
            return new DataRecordValidationString(name, CoreTexts.Name, Agreement.MaxLengthName);
        }

        public DataRecordValidation ValidateAgreementGroup(AgreementGroup agreementGroup)
        {
            return new DataRecordValidationObject(agreementGroup, Texts.AgreementGroup);
        }

        public DataRecordValidation ValidateAgreementType(AgreementType agreementType)
        {
            return new DataRecordValidationObject(agreementType, Texts.AgreementType);
        }

        public DataRecordValidation ValidateCustomer(Customer customer)
        {
            return new DataRecordValidationObject(customer, Texts.Customer);
        }

        public DataRecordValidation ValidateExpireDate(DateTime? expireDate)
        {
            return new DataRecordValidationDate(expireDate, Texts.ExpireDate);
        }

        public DataRecordValidation ValidateEmail(String email)
        {
            return new DataRecordValidationEmail(email);
        }

        /// <summary>
        /// A missing or empty job card, and one the application server reports as an existing
        /// template, both return a message with empty text. Only a named template the server does
        /// not find returns the file-not-found text, formatted with the job card value.
        /// </summary>
        public DataRecordValidation ValidateJobCard(String jobCard)
        {
            if (String.IsNullOrEmpty(jobCard))
                return new DataRecordValidationMessage("");
            if (((HelpDeskApplicationServices)Application).HelpDeskApplicationServer.ExistsTemplate(jobCard))
                return new DataRecordValidationMessage("");
            return new DataRecordValidationMessage(Texts.FileNotFoundFormat(jobCard));
        }
    }
}
