/*
 * Defines the project business object: a name, a creation time, and references to a project group,
 * a project manager (an employee) and a customer. Each reference is stored as an id column and
 * resolved through the matching collection on the HelpDeskApplication, so Application must really
 * be that type or the getters fail their cast. New projects are stamped with the local time at
 * construction. Save first saves the row through the base class, then, only for a project that was
 * newly added, sends the group, manager, customer and project ids together with the name and
 * creation time to the help desk application server. Validate gathers a name-length check and
 * three required-reference checks into one collection.
 */
using DataBinding = LanmeRel.Core.Business.BusinessType;
using HelpDeskDataBinding = LanmeRel.Core.Business.PersistentObject;
using IApplication = LanmeRel.Core.Business.BusinessApplication;
using HelpDeskEngine = LanmeRel.HelpDesk.Business.HelpDeskApplication;
using DataRow = LanmeRel.Core.Data.DaoRow;
using DataTable = LanmeRel.Core.Data.MapTable;
using DataValidationResult = LanmeRel.Core.Business.IValidation;
using StringLengthValidation = LanmeRel.Core.Business.StringLengthValidation;
using BindingValidation = LanmeRel.Core.Business.RequiredValidation;
using CommittingState = LanmeRel.Core.Data.RowState;
using IHelpDeskServer = LanmeRel.HelpDesk.Business.IHelpDeskApplicationServer;
using EmployeeBinding = LanmeRel.HelpDesk.Business.Employee;
using CustomerBinding = LanmeRel.HelpDesk.Business.Customer;
namespace LanmeRel.HelpDesk.Business
{
    using System;
    using LanmeRel.Core;
    using LanmeRel.Core.Data;
    using LanmeRel.Core.Resources;
    using LanmeRel.HelpDesk.Resources;

    /// <summary>
    /// Registers the type under the name "Project" with a fixed identifier string.
    /// </summary>
    [DataBinding("Project", "83c9acc5-f0c0-4a5b-b078-b03c1d9e5675")]
    public class Project : HelpDeskDataBinding
    {
        //*** Constants ***************************************************************

        #region MaxLengthId

        public const int MaxLengthId = 8;

        #endregion
        #region MaxLengthName

        /// <summary>
        /// Upper length for the name; ValidateName applies it.
        /// </summary>
        public const int MaxLengthName = 50;

        #endregion

        //*** Constructors ************************************************************

        #region Constructor

        public
        Project(
            IApplication application
            )
            : base(
            application)
        {
            // Only new projects get the current local time; the row constructor keeps whatever the
            // loaded row holds.
            Created = DateTime.Now;
        }

        #region Constructor ( application, row )

        /// <summary>
        /// Wraps an already-loaded row and leaves Created as stored.
        /// </summary>
        internal
        Project(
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
                return (Name);
            }
        }

        #endregion

        #region Property ProjectGroup

        public ProjectGroupBinding
        ProjectGroup
        {
            get
            {
                // Resolves the id in column "id_project_group" to an object from the application's
                // ProjectGroups collection; the cast to HelpDeskEngine throws InvalidCastException
                // if Application is some other type.
                return (GetReference<ProjectGroupBinding>("id_project_group", ((HelpDeskEngine)this.Application).ProjectGroups));
            }
            set
            {
                // Stores the given group's reference in column "id_project_group".
                SetReference("id_project_group", value);
            }
        }

        #endregion
        #region Property ProjectManager

        public EmployeeBinding
        ProjectManager
        {
            get
            {
                // Same lookup pattern as ProjectGroup, through column "id_project_manager" and the
                // Employees collection.
                return (GetReference<EmployeeBinding>("id_project_manager", ((HelpDeskEngine)this.Application).Employees));
            }
            set
            {
                SetReference("id_project_manager", value);
            }
        }

        #endregion
        #region Property Customer

        public CustomerBinding
        Customer
        {
            get
            {
                // Same lookup pattern, through column "id_customer" and the Customers collection.
                return (GetReference<CustomerBinding>("id_customer", ((HelpDeskEngine)this.Application).Customers));
            }
            set
            {
                SetReference("id_customer", value);
            }
        }

        #endregion

        #region Property Name

        public string
        Name
        {
            get
            {
                // The name is also UniqueText and is limited to MaxLengthName (50) by Validate.
                return (GetString("name"));
            }
            set
            {
                SetValue("name", value);
            }
        }

        #endregion
        #region Property Created

        public DateTime
        Created
        {
            get
            {
                // Read as a non-nullable DateTime from column "created".
                return (GetDateTime("created"));
            }
            set
            {
                SetValue("created", value);
            }
        }

        #endregion

        //*** Methods *****************************************************************

        #region Save

        public override void
        Save()
        {
            // State is captured before base.Save so the test below sees the state the project had
            // before this save, whatever base.Save does to it.
            CommittingState
                saveState = State;

            base.Save();

            // The server is told only when the earlier state was CommittingState.AddedRow. The project
            // group, manager, customer and this project's Id must all have values here, or reading
            // Value fails before the call is made.
            if (saveState == CommittingState.AddedRow)
            {
                ((IHelpDeskServer)Application.ApplicationServer).SaveProject(
                    ProjectGroup.Id.Value,
                    ProjectManager.Id.Value,
                    Customer.Id.Value,
                    Id.Value,
                    Name,
                    Created);
            }
        }

        #endregion

        #region Method GetTable

        protected override DataTable
        GetTable()
        {
            return (LanmeRel.HelpDesk.Data.ProjectTable.Instance);
        }

        #endregion

        #region Method Validate

        public override DataValidationResult
        Validate()
        {
            // Gathers every check, so one call reports all failing fields together rather than
            // stopping at the first.
            LanmeRel.Core.Business.ValidationCollection
                result = new LanmeRel.Core.Business.ValidationCollection();

            // Checks run in this order: name, project group, customer, project manager.
            result.Add(ValidateName(Name));
            result.Add(ValidateProjectGroup(ProjectGroup));
            result.Add(ValidateCustomer(Customer));
            result.Add(ValidateProjectManager(ProjectManager));

            return (result);
        }

        #endregion
        #region Static ValidateName

        public DataValidationResult
        ValidateName(
            string name
            )
        {
            // Limits the name to MaxLengthName (50) characters, labelled with the core "Name"
            // text.
            return (new StringLengthValidation(name, CoreTexts.Name, MaxLengthName));
        }

        #endregion
        #region Static ValidateProjectGroup

        public DataValidationResult
        ValidateProjectGroup(
            ProjectGroupBinding projectGroup
            )
        {
            // A required check: it is built on the group reference itself and labelled with the
            // help desk "ProjectGroup" text.
            return (new BindingValidation(projectGroup, LanmeRel.HelpDesk.Resources.Texts.ProjectGroup));
        }

        #endregion
        #region Static ValidateCustomer

        public DataValidationResult
        ValidateCustomer(
            CustomerBinding customer
            )
        {
            // Same required check for the customer reference.
            return (new BindingValidation(customer, LanmeRel.HelpDesk.Resources.Texts.Customer));
        }

        #endregion
        #region Static ValidateProjectManager

        public DataValidationResult
        ValidateProjectManager(
            EmployeeBinding projectManager
            )
        {
            // Same required check for the project manager reference.
            return (new BindingValidation(projectManager, LanmeRel.HelpDesk.Resources.Texts.ProjectManager));
        }

        #endregion

    }
}
