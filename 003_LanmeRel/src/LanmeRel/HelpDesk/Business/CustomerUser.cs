using Entity = LanmeRel.Core.Business.BusinessType;
using UserBase = HelpDesk.Core.Business.User;
using ApplicationBase = LanmeRel.Core.Business.BusinessApplication;
using TableRow = LanmeRel.Core.Data.DaoRow;
using DatabaseTable = LanmeRel.Core.Data.MapTable;
using CustomerUsersTable = LanmeRel.HelpDesk.Data.THdUserCustomer;
using PasswordHasher = LanmeRel.Core.Data.Remoting.CoreSecurity;
using ErrorLog = LanmeRel.Core.Business.IValidation;
using ErrorLogList = LanmeRel.Core.Business.ValidationCollection;
using StringValidator = LanmeRel.Core.Business.StringLengthValidation;
using EmailValidator = LanmeRel.Core.Business.EmailValidation;
using RequiredEntityValidator = LanmeRel.Core.Business.RequiredValidation;
using RequiredNumberValidator = LanmeRel.Framework.Business.IntegerRequiredValidation;
using System.Linq;
using LanmeRel.Core.Resources;
using LanmeRel.Core.Data.SqlServer;
using LanmeRel.HelpDesk.Resources;
using LanmeRel.Core.Business;
using LanmeRel.Core.Data;

namespace LanmeRel.HelpDesk.Business
{
    /// <summary>
    /// Represents a customer user.
    /// </summary>
    [Entity("CustomerUser", "23e830e0-5d79-4774-ab86-8cde56940bb1")]
    public class CustomerUser : UserBase
    {
        #region Constructors

        /// <summary>
        /// Create new instance of <see cref="CustomerUser"/> class with specified
        /// application.
        /// </summary>
        /// <param name="application">Application object.</param>
        public CustomerUser(ApplicationBase application)
            : base(application)
        {
        }

        /// <summary>
        /// Create new instance of <see cref="CustomerUser"/> class from specified data row.
        /// </summary>
        /// <param name="application">Application object.</param>
        /// <param name="row">Data row.</param>
        internal CustomerUser(ApplicationBase application, TableRow row)
            : base(application, row)
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// Get id of the customer.
        /// </summary>
        public int? IdCustomer
        {
            get { return GetNullableInt("id_customer"); }
        }

        /// <summary>
        /// Read-only here; it changes only through the Agreement setter, which writes the same
        /// column.
        /// </summary>
        public int? Pin
        {
            get { return GetNullableInt("pin"); }
        }

        public Customer Customer
        {
            // Shares the "id_customer" column with IdCustomer, so both always agree.
            get { return GetReference<Customer>("id_customer", ((HelpDeskApplication)Application).Customers); }
            set { SetReference("id_customer", value); }
        }

        public Agreement Agreement
        {
            // The agreement link is kept in the "pin" column, so Pin returns the id of the
            // agreement set here, and setting Agreement changes Pin.
            get { return GetReference<Agreement>("pin", ((HelpDeskApplication)Application).Agreements); }
            set { SetReference("pin", value); }
        }

        /// <summary>
        /// Get or set name of the user.
        /// </summary>
        public override string LoginName
        {
            get { return GetString("login_name"); }
            set { SetValue("login_name", value); }
        }

        public override string PasswordHash
        {
            // The "password" column holds the hash, not the plain text; SetPassword is the only
            // writer in this class.
            get { return GetString("password"); }
        }

        /// <summary>
        /// Get or set flag that inditates, whether the user is disabled.
        /// </summary>
        public override bool Disabled
        {
            get { return GetBool("disabled"); }
            set { SetValue("disabled", value); }
        }

        #endregion
        #region Methods

        /// <summary>
        /// Get database table associated with the entity.
        /// </summary>
        /// <returns>Database table.</returns>
        protected override DatabaseTable GetTable()
        {
            return CustomerUsersTable.Instance;
        }

        #region Password Handling

        #region Special Methods

        /// <summary>
        /// Set specified password to the customer user.
        /// </summary>
        public void SetPassword(string password)
        {
            // Only the computed hash is stored; the plain password is not kept on the entity.
            SetValue("password", PasswordHasher.GetPassword(password));
        }

        #endregion

        #endregion

        #region IValidable

        /// <summary>
        /// Validate all data of the entity and strores them in error log.
        /// </summary>
        /// <returns>Error log.</returns>
        public override ErrorLog Validate()
        {
            // Every check runs and adds its result, with no early exit. Agreement is not checked,
            // so it may stay empty.
            ErrorLogList errLog = new ErrorLogList();

            errLog.Add(ValidateLoginName(LoginName));
            errLog.Add(ValidateCustomer(Customer));

            // Checks the stored hash, not a plain password; ValidatePassword is a separate check
            // that Validate does not call.
            errLog.Add(ValidatePasswordHash(PasswordHash));

            return errLog;
        }

        /// <summary>
        /// Validate linked customer.
        /// </summary>
        /// <param name="customer">Customer.</param>
        /// <returns>Error log.</returns>
        public ErrorLog ValidateCustomer(Customer customer)
        {
            return new RequiredEntityValidator(customer, Texts.Customer);
        }

        /// <summary>
        /// Validate specified password.
        /// </summary>
        /// <param name="password">Password.</param>
        /// <returns>Error log.</returns>
        public ErrorLog ValidatePassword(string password)
        {
            // Limits a plain password to 16 characters; the hash it produces is checked
            // separately.
            return new StringValidator(password, CoreTexts.Password, 16);
        }

        /// <summary>
        /// Validate password hash.
        /// </summary>
        /// <param name="password">Password.</param>
        /// <returns>Error log.</returns>
        private ErrorLog ValidatePasswordHash(string password)
        {
            // Caps the stored hash at 44 characters, so a hash format producing longer text would
            // fail validation.
            return new StringValidator(password, "Password - hash", 44);
        }

        #endregion

        #endregion
    }
}
