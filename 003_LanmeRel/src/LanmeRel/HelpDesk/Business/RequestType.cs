using ContactType = LanmeRel.HelpDesk.Services.ContactType;
using LanmeRel.Core.Resources;
using LanmeRel.HelpDesk.Data;

namespace LanmeRel.HelpDesk.Business
{
    /// <summary>
    /// Request type entity.
    /// </summary>
    [LanmeRel.Core.Business.BusinessType("RequestType", "60391442-9156-4448-be8c-9a85ec10df15")]
    public class RequestType : LanmeRel.Core.Business.PersistentObject
    {
        /// <summary>
        /// Request type name max length.
        /// </summary>
        public const int MaxLengthName = 32;
        
        /// <summary>
        /// Initializes a new instance of the RequestType entity class.
        /// </summary>
        /// <param name="application">Containing application</param>
        public RequestType(LanmeRel.Core.Business.BusinessApplication application)
            : base(application)
        {
            // Request types created in the application are user types, so they start as
            // non-system.
            SetValue("is_system", false);
        }

        /// <summary>
        /// Initializes a new instance of the RequestType entity class from database by 
        /// specified parameters.
        /// </summary>
        /// <param name="application">Containing application</param>
        /// <param name="row">Map for database</param>
        internal RequestType(LanmeRel.Core.Business.BusinessApplication application, LanmeRel.Core.Data.DaoRow row)
            : base(application, row)
        {
            // The flag is read from the row so that system request types loaded from the database
            // stay marked as system.
            this.IsSystem = GetBool("is_system");
        }

        /// <summary>
        /// Gets a unique text value - a value suitable for search.
        /// </summary>
        public override string UniqueText
        {
            get { return Name; }
        }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        public string Name
        {
            get { return GetString("name"); }
            set { SetValue("name", value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the request type is a message type that it 
        /// is delivered by e-mail.
        /// </summary>
        public bool IsDeliveredMessage
        {
            // Only types with this flag are listed by MessageTypes in the collection.
            get { return GetBool("is_message_type"); }
            set { SetValue("is_message_type", value); }
        }

        /// <summary>
        /// Gets the type/category of the request (incident, problem, change,...).
        /// </summary>
        public ContactType Type
        {
            get 
            {
                // A saved request type's Id is cast directly to ContactType, so Ids that match enum
                // values identify the built-in categories.
                if (Id.HasValue)
                {
                    return (ContactType)Id.Value;
                }

                // An unsaved type has no Id and always counts as user-defined.
                return ContactType.UserDefined;
            }
        }

        /// <summary>
        /// Returns 'Request_Type' database table.
        /// </summary>
        /// <returns>'Request_type' database table</returns>
        protected override LanmeRel.Core.Data.MapTable GetTable()
        {
            return THdRequestType.Instance;
        }

        /// <summary>
        /// Validates state of the object.
        /// </summary>
        /// <returns>Description of each error</returns>
        public override LanmeRel.Core.Business.IValidation Validate()
        {
            // Only the name is checked. Its limit is MaxLengthName (32).
            return ValidateName(Name);
        }

        /// <summary>
        /// Validates parameters of the class against validity of the object.
        /// </summary>
        /// <param name="name">Request type name</param>
        /// <returns>Description of each error</returns>
        public LanmeRel.Core.Business.IValidation ValidateName(string name)
        {
            return new LanmeRel.Core.Business.StringLengthValidation(name, CoreTexts.Name, MaxLengthName);
        }
    }
}
