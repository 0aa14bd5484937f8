/*
 * Defines the locality business object: a short code and a contact, each stored in a same-named
 * column of the THdLocality table and read and written through the base GetString and SetValue.
 * The aliases at the top map local names onto Core types; for example, HelpDeskDataBinding is
 * PersistentObject and DataValidationResult is IValidation. The public constructor builds a new
 * locality, and the internal one wraps a row that already exists. Validate checks only the code's
 * length against MaxLengthCode (3), so a contact of any length passes Validate. The code doubles
 * as the unique text.
 */
using DataBinding = LanmeRel.Core.Business.BusinessType;
using HelpDeskDataBinding = LanmeRel.Core.Business.PersistentObject;
using IApplication = LanmeRel.Core.Business.BusinessApplication;
using HelpDeskEngine = LanmeRel.HelpDesk.Business.HelpDeskApplication;
using DataRow = LanmeRel.Core.Data.DaoRow;
using DataTable = LanmeRel.Core.Data.MapTable;
using DataValidationResult = LanmeRel.Core.Business.IValidation;
using StringLengthValidation = LanmeRel.Core.Business.StringLengthValidation;
namespace LanmeRel.HelpDesk.Business
{
    using LanmeRel.Core;
    using LanmeRel.Core.Data;

    /// <summary>
    /// Registers the type under the name "Locality" with a fixed identifier string.
    /// </summary>
    [DataBinding("Locality", "c1157355-dcf3-48dd-9f32-637fff103f5e")]
    public class Locality : HelpDeskDataBinding
    {
        //*** Constants ***************************************************************

        #region MaxLengthCode

        public const int MaxLengthCode = 3;

        #endregion
        #region MaxLengthContact

        /// <summary>
        /// Upper length for the contact value; Validate does not apply it.
        /// </summary>
        public const int MaxLengthContact = 64;

        #endregion

        //*** Constructors ************************************************************

        #region Constructor

        public
        Locality(
            IApplication application
            )
            : base(
            application)
        {
            /* PASS */
        }

        #region Constructor ( application, row )

        /// <summary>
        /// Lets code in this assembly wrap a row that has already been loaded, unlike the public
        /// constructor, which starts a new locality.
        /// </summary>
        internal
        Locality(
            IApplication application,
            DataRow row
            )
            : base(
            application,
            row)
        {
            /* PASS */
        }

        #endregion

        #endregion

        //*** Properties **************************************************************

        #region Property UniqueText

        public override string
        UniqueText
        {
            get
            {
                // The code is the display key, so it is what lists and lookups show.
                return (Code);
            }
        }
        #endregion

        #region Property Code

        public string
        Code
        {
            get
            {
                // Stored in column "code"; SetValue in the setter writes the same column.
                return (GetString("code"));
            }
            set
            {
                SetValue("code", value);
            }
        }

        #endregion
        #region Property Contact

        public string
        Contact
        {
            get
            {
                // Stored in column "contact"; nothing in this class limits its length.
                return (GetString("contact"));
            }
            set
            {
                SetValue("contact", value);
            }
        }

        #endregion

        //*** Methods *****************************************************************


        #region Method GetTable

        protected override DataTable
        GetTable()
        {
            // Binds every locality to the shared THdLocality table instance.
            return (LanmeRel.HelpDesk.Data.THdLocality.Instance);
        }

        #endregion

        #region Method Validate

        public override DataValidationResult
        Validate()
        {
            // The result covers the code only; the contact is not checked.
            return (ValidateCode(Code));
        }

        #endregion

        #region Static ValidateCode

        /// <summary>
        /// Public, so a caller can test a candidate code before assigning it to Code.
        /// </summary>
        public DataValidationResult
        ValidateCode(
            string code
            )
        {
            // Returns a length check of code against MaxLengthCode (3), labelled with the core
            // "Code" text; a four-character code such as "ABCD" is over the limit. The outcome
            // travels in the returned object, and no exception is thrown here.
            return (new StringLengthValidation(code, LanmeRel.Core.Resources.CoreTexts.Code, MaxLengthCode));
        }

        #endregion
    }
}
