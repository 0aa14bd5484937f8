/*
 * Abstract base for login accounts that fixes the login length limits and names the columns
 * subclasses must map. The record's display text is its login name.
 */
using PersistentObject = LanmeRel.Core.Business.PersistentObject;
using HelpDeskApplication = LanmeRel.Core.Business.BusinessApplication;
using ValidationResult = LanmeRel.Core.Business.IValidation;
using LengthValidation = LanmeRel.Core.Business.StringLengthValidation;

namespace HelpDesk.Core.Business
{
    public abstract class User : PersistentObject
    {
        public const int MaxLengthLoginName = 32;
        /// <summary>
        /// MaxLengthPassword applies to text before it is stored, while MaxLengthPasswordHash
        /// applies to the stored value.
        /// </summary>
        public const int MaxLengthPassword = 16; // plaintext password
        public const int MaxLengthPasswordHash = 44; // hash

        public abstract string LoginName { get; set; }
        public abstract string PasswordHash { get; }
        public abstract bool Disabled { get; set; }

        public User(HelpDeskApplication application)
            : base(application)
        {
        }

        protected User(HelpDeskApplication application, LanmeRel.Core.Data.DaoRow row)
            : base(application, row)
        {
        }

        public override string UniqueText
        {
            get { return LoginName; }
        }

        /// <summary>
        /// This method takes the name as an argument rather than reading LoginName, so a candidate
        /// value can be checked before it is assigned.
        /// </summary>
        public ValidationResult ValidateLoginName(string loginName)
        {
            return new LengthValidation(loginName, "Přihlašovací jméno", MaxLengthLoginName);
        }
    }
}
