namespace LanmeRel.HelpDesk
{
    using LanmeRel.Core;
    using LanmeRel.Core.Data;
    using LanmeRel.Core.Bindings;
    using LanmeRel.Core.Committing;
    using LanmeRel.Core.Data.Columns;

    [DataBinding("Locality", "c1157355-dcf3-48dd-9f32-637fff103f5e")]
    public class LocalityBinding : HelpDeskDataBinding
    {
        //*** Constants ***************************************************************

        #region MaxLengthCode

        public const int MaxLengthCode = 3;

        #endregion
        #region MaxLengthContact

        public const int MaxLengthContact = 64;

        #endregion

        //*** Constructors ************************************************************

        #region Constructor

        public
        LocalityBinding(
            IApplication application
            )
            : base(
            application)
        {
            /* PASS */
        }

        #region Constructor ( application, row )

        internal
        LocalityBinding(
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
                // The code alone forms the unique text, so two localities with the same code give
                // the same UniqueText.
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
            return (Tables.Locality.Instance);
        }

        #endregion

        #region Method Validate

        public override DataValidationResult
        Validate()
        {
            // Only the code length is checked here. Contact is stored as given.
            return (ValidateCode(Code));
        }

        #endregion

        #region Static ValidateCode

        public DataValidationResult
        ValidateCode(
            string code
            )
        {
            // Codes are limited to 3 characters, so "ABC" passes and "ABCD" fails.
            return (new StringLengthValidation(code, LanmeRel.Core.Resources.CoreTexts.Code, MaxLengthCode));
        }

        #endregion
    }
}
