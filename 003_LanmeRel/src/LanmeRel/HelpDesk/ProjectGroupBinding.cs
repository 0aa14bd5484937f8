/*
 * Defines the project group business object, which Project.ProjectGroup points to: a name and a
 * code, each in a same-named column of the THdProjectGroup table. Its unique text joins the code
 * and the name. Validate checks the name against 64 characters and the code against 10 and returns
 * both results in one collection. The aliases at the top map local names onto Core business and
 * data types.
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
    using LanmeRel.Core.Resources;
    using LanmeRel.HelpDesk.Resources;

    /// <summary>
    /// Registers the type under the name "ProjectGroup" with a fixed identifier string.
    /// </summary>
    [DataBinding("ProjectGroup", "fcad6561-471a-4c28-82cd-93ac3d76d509")]
    public class ProjectGroupBinding : HelpDeskDataBinding
    {
        //*** Constants ***************************************************************

        #region MaxLengthName

        public const int MaxLengthName = 64;

        #endregion

        #region MaxLengthCode

        public const int MaxLengthCode = 10;

        #endregion

        //*** Constructors ************************************************************

        #region Constructor

        public
        ProjectGroupBinding(
            IApplication application
            )
            : base(
            application)
        {
            /* PASS */
        }

        #region Constructor ( application, row )

        /// <summary>
        /// Wraps an existing row; the public constructor creates a new group.
        /// </summary>
        internal
        ProjectGroupBinding(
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
                // Joins code and name with " - ", so Code "ABC" and Name "Support" give "ABC -
                // Support"; C# treats a null part as empty, so a null Code gives " - Support".
                return (Code + " - " + Name);
            }
        }

        #endregion

        #region Property Name

        public string
        Name
        {
            get
            {
                // Stored in column "name"; the setter writes the same column.
                return (GetString("name"));
            }
            set
            {
                SetValue("name", value);
            }
        }

        #endregion

        #region Property Code

        public string
        Code
        {
            get
            {
                // Stored in column "code"; the setter writes the same column.
                return (GetString("code"));
            }
            set
            {
                SetValue("code", value);
            }
        }

        #endregion

        //*** Methods *****************************************************************


        #region Method GetTable

        protected override DataTable
        GetTable()
        {
            // Binds every group to the shared THdProjectGroup table instance.
            return (LanmeRel.HelpDesk.Data.THdProjectGroup.Instance);
        }

        #endregion

        #region Method Validate

        public override DataValidationResult
        Validate()
        {
            // Both checks go into one collection so the caller sees the name and code results
            // together.
            LanmeRel.Core.Business.ValidationCollection
                result = new LanmeRel.Core.Business.ValidationCollection();

            result.Add(ValidateName(Name));
            result.Add(ValidateCode(Code));

            return (result);
        }

        #endregion

        #region Static ValidateName

        public DataValidationResult
        ValidateName(
            string name
            )
        {
            // Limits the name to MaxLengthName (64) characters, labelled with the core "Name"
            // text.
            return (new StringLengthValidation(name, CoreTexts.Name, MaxLengthName));
        }

        #endregion

        #region Static ValidateCode

        public DataValidationResult
        ValidateCode(
            string code
            )
        {
            // Limits the code to MaxLengthCode (10) characters, labelled with the core "Code"
            // text.
            return (new StringLengthValidation(code, CoreTexts.Code, MaxLengthCode));
        }

        #endregion
    }
}
