using BusinessObject = N0.N3.N5.T19;
using HelpDeskApplication = N0.N3.N5.T32;
using ValidationResult = N0.N3.N5.IValidation;
using LengthValidation = N0.N3.N5.StringLengthValidation;

namespace HelpDesk.Core.Business
{
    public abstract class User : BusinessObject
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

        protected User(HelpDeskApplication application, N0.N3.N6.T66 row)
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
