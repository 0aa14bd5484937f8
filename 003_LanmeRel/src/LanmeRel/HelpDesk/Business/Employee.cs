using Entity = LanmeRel.Core.Business.BusinessType;
using EntityBase = LanmeRel.Core.Business.PersistentObject;
using ApplicationBase = LanmeRel.Core.Business.BusinessApplication;
using TableRow = LanmeRel.Core.Data.DaoRow;
using DatabaseTable = LanmeRel.Core.Data.MapTable;
using EmployeesTable = LanmeRel.HelpDesk.Data.EmployeeTable;
using EmployeeTechnologyCollection = LanmeRel.HelpDesk.Business.QualificationDataCollection;
using EmployeeAttachmentCollection = LanmeRel.HelpDesk.Business.Attachments;
using ErrorLog = LanmeRel.Core.Business.IValidation;
using ErrorLogList = LanmeRel.Core.Business.ValidationCollection;
using StringValidator = LanmeRel.Core.Business.StringLengthValidation;
using EmailValidator = LanmeRel.Core.Business.EmailValidation;
using RequiredEntityValidator = LanmeRel.Core.Business.RequiredValidation;
using RequiredNumberValidator = LanmeRel.Framework.Business.IntegerRequiredValidation;
using LanmeRel.Core.Business;
using LanmeRel.Core.Data;
using LanmeRel.Core.Resources;
using LanmeRel.HelpDesk.Resources;

namespace LanmeRel.HelpDesk.Business
{
    /// <summary>
    /// Represent the employee.
    /// </summary>
    [Entity("Employee", "6d5cd342-fae2-4bb4-a9cd-165c225dff86")]
    public class Employee : EntityBase
    {
        #region Constants

        /// <summary>
        /// Max length of the employee name.
        /// </summary>
        public const int MaxLengthName = 32;

        /// <summary>
        /// Max length of the employee e-mail.
        /// </summary>
        public const int MaxLengthEmail = 50;

        /// <summary>
        /// Max length of the department.
        /// </summary>
        public const int MaxLengthDepartment = 32;

        /// <summary>
        /// Max length of the address.
        /// </summary>
        public const int MaxLengthAddress = 64;

        /// <summary>
        /// Max length of the town.
        /// </summary>
        public const int MaxLengthTown = 32;

        /// <summary>
        /// Max length of the zip code.
        /// </summary>
        public const int MaxLengthZipCode = 5;

        /// <summary>
        /// Max length of the phone number.
        /// </summary>
        public const int MaxLengthPhone = 16;

        /// <summary>
        /// Max length of the car registration.
        /// </summary>
        public const int MaxLengthCar = 16;

        #endregion

        #region Private Fields

        /// <summary>
        /// Lazily loaded caches; null means not yet read from the database. Refresh sets them back
        /// to null.
        /// </summary>
        private EmployeeTechnologyCollection employeeTechnologies;
        private EmployeeAttachmentCollection attachments;

        #endregion

        #region Constructors

        public Employee(ApplicationBase application) : base(application) { }
        /// <summary>
        /// Records the row's position in a query result; RowNumber has no public setter.
        /// </summary>
        public Employee(ApplicationBase application, int rowNumber) : base(application) { this.RowNumber = rowNumber; }
        internal Employee(ApplicationBase application, TableRow row) : base(application, row) { }

        #endregion

        #region Properties

        /// <summary>
        /// Get identification of the employee.
        /// </summary>
        public override string UniqueText
        { get { return FormatUniqueText(this.Name, this.PersonalNumber, this.Locality.Code); } }

        /// <summary>
        /// Only the personal number, e.g. 1024 gives "1024".
        /// </summary>
        public override string UniqueText1
        { get { return this.PersonalNumber.ToString(); } }

        /// <summary>
        /// Get or set locality.
        /// </summary>
        public Locality Locality
        { get { return GetReference<Locality>("id_locality", ((HelpDeskApplication)Application).Localities); } set { SetReference("id_locality", value); } }

        /// <summary>
        /// Get or set employee´s chief.
        /// </summary>
        public Employee Chief
        { get { return GetReference<Employee>("id_chief", ((HelpDeskApplication)Application).Employees); } set { SetReference("id_chief", value); } }

        /// <summary>
        /// Get name of employee´s chief.
        /// </summary>
        public string ChiefName
        { get { string result = "";  if (Chief != null) { result = Chief.UniqueText; }  return result; } }
        /// <summary>
        /// Get or set personal number of the employee.
        /// </summary>
        public int PersonalNumber
        { get { return GetInt("personal_number"); } set { SetValue("personal_number", value); } }

        /// <summary>
        /// Get or set name of the employee.
        /// </summary>
        public string Name
        { get { return GetString("name"); } set { SetValue("name", value); } }

        /// <summary>
        /// Get or set department.
        /// </summary>
        public string Department
        { get { return GetString("department"); } set { SetValue("department", value); } }

        /// <summary>
        /// Get or set employee address.
        /// </summary>
        public string Address
        { get { return GetString("address"); } set { SetValue("address", value); } }

        /// <summary>
        /// Get or set town.
        /// </summary>
        public string Town
        { get { return GetString("town"); } set { SetValue("town", value); } }

        /// <summary>
        /// Get or set number of the zip code.
        /// </summary>
        public int? ZipCode
        { get { return GetNullableInt("zip_code"); } set { SetValue("zip_code", value); } }

        /// <summary>
        /// Get or set phone number.
        /// </summary>
        public string Phone
        { get { return GetString("phone"); } set { SetValue("phone", value); } }

        /// <summary>
        /// Get or set number of the car.
        /// </summary>
        public string Car
        { get { return GetString("car"); } set { SetValue("car", value); } }

        /// <summary>
        /// Get or set e-mail address.
        /// </summary>
        public string Email
        { get { return GetString("email"); } set { SetValue("email", value); } }

        /// <summary>
        /// Get or set flag that indicates whether the employee is current.
        /// </summary>
        public bool IsCurrent
        { get { return GetBool("is_current"); } set { SetValue("is_current", value); } }

        /// <summary>
        /// Get row order in the result for database query.
        /// </summary>
        public int? RowNumber
        { get { return GetNullableInt("row_number"); } private set { SetValue("row_number", value); } }

        /// <summary>
        /// Get collection of turned on technologies of the employee.
        /// </summary>
        public EmployeeTechnologyCollection EmployeeTechnologies
        { get { if (employeeTechnologies == null) { employeeTechnologies = new EmployeeTechnologyCollection(this); employeeTechnologies.FillFromEmployeeTechnologies(); }  return employeeTechnologies; } }

        /// <summary>
        /// Get collection of edited attachments.
        /// </summary>
        public EmployeeAttachmentCollection Attachments
        {
            get
            {
                // Created and loaded on first access only; later reads return the same cached
                // instance until Refresh.
                if (attachments == null)
                {
                    attachments = new EmployeeAttachmentCollection(this);
                    attachments.Fill();
                }

                return attachments;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Builds the display key, e.g. name "Agent", number 1024 and locality code "N1" give
        /// "Agent (1024 - N1)". A null name or code adds nothing, since string concatenation treats
        /// null as empty.
        /// </summary>
        internal static string FormatUniqueText(string name, int personalNumber, string localityCode)
        { return name + " (" + personalNumber + " - " + localityCode + ")"; }

        /// <summary>
        /// Goes through the properties, so a collection never read is loaded first and then saved.
        /// Technologies are saved before attachments.
        /// </summary>
        protected override void SaveOthers()
        { this.EmployeeTechnologies.Save(); this.Attachments.Save(); }

        /// <summary>
        /// Removes child data through the same lazy properties, loading each collection first if
        /// needed.
        /// </summary>
        protected override void DeleteOthers()
        { this.EmployeeTechnologies.Delete(); this.Attachments.Delete(); }

        /// <summary>
        /// Refresh all loaded data of the entity.
        /// </summary>
        public override void Refresh()
        {
            // Base refresh runs first, then the cached child collections are dropped.
            base.Refresh();

            // Dropping the caches makes the next access build and load fresh collections; without
            // it the old children would remain after Refresh.
            this.employeeTechnologies = null;
            this.attachments = null;
        }

        /// <summary>
        /// Get database table associated with the entity.
        /// </summary>
        /// <returns>Database table.</returns>
        protected override DatabaseTable GetTable()
        { return EmployeesTable.Instance; }

        #region IValidable

        /// <summary>
        /// Validate all data of the entity and strores them in error log.
        /// </summary>
        /// <returns>Error log.</returns>
        public override ErrorLog Validate()
        {
            // All four checks run and their results are collected. Department, address, phone and
            // the other fields are not checked here.
            ErrorLogList errLog = new ErrorLogList();

            errLog.Add(ValidateName(this.Name));
            errLog.Add(ValidatePersonalNumber(this.PersonalNumber));

            errLog.Add(ValidateEmail(this.Email));
            errLog.Add(ValidateLocality(this.Locality));

            return errLog;
        }

        /// <summary>
        /// Validate specified employee name.
        /// </summary>
        /// <param name="name">Employee name.</param>
        /// <returns>Error log.</returns>
        public ErrorLog ValidateName(string name)
        {
            // The literal 32 equals MaxLengthName but is not tied to it, so change both together.
            return new StringValidator(name, CoreTexts.Name, 32);
        }

        /// <summary>
        /// Validate specified personal number.
        /// </summary>
        /// <param name="personalNumber">Personal number.</param>
        /// <returns>Error log.</returns>
        public ErrorLog ValidatePersonalNumber(int? personalNumber)
        {
            // PersonalNumber is a non-nullable int widened to int?, so from Validate this value is
            // never null.
            return new RequiredNumberValidator(personalNumber, Texts.PersonalNumber);
        }

        /// <summary>
        /// Validate specified e-mail.
        /// </summary>
        /// <param name="email">E-mail.</param>
        /// <returns>Error log.</returns>
        public ErrorLog ValidateEmail(string email)
        {
            return new EmailValidator(email);
        }

        /// <summary>
        /// Validate specified locality.
        /// </summary>
        /// <param name="locality">Locality.</param>
        /// <returns>Error log.</returns>
        public ErrorLog ValidateLocality(Locality locality)
        {
            // Locality is required; UniqueText also reads Locality.Code.
            return new RequiredEntityValidator(locality, Texts.Locality);
        }

        #endregion

        #endregion
    }
}
