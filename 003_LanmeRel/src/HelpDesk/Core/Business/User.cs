using PersistentObject = N0.N3.N5.PersistentObject;
using HelpDeskApplication = N0.N3.N5.BusinessApplication;
using ValidationResult = N0.N3.N5.IValidation;
using LengthValidation = N0.N3.N5.StringLengthValidation;

namespace HelpDesk.Core.Business
{
    public abstract class User : PersistentObject
    {
        public const int MaxLengthLoginName = 32;
        public const int MaxLengthPassword = 16; // plaintext password
        public const int MaxLengthPasswordHash = 44; // hash

        public abstract string LoginName { get; set; }
        public abstract string PasswordHash { get; }
        public abstract bool Disabled { get; set; }

        public User(HelpDeskApplication application)
            : base(application)
        {
        }

        protected User(HelpDeskApplication application, N0.N3.N6.DaoRow row)
            : base(application, row)
        {
        }

        public override string UniqueText
        {
            get { return LoginName; }
        }

        public ValidationResult ValidateLoginName(string loginName)
        {
            return new LengthValidation(loginName, "Přihlašovací jméno", MaxLengthLoginName);
        }
    }
}
