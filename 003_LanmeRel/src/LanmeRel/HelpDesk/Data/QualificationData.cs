using PersistentClass = LanmeRel.Core.Business.BusinessType;
using PersistentApplication = LanmeRel.Core.Business.BusinessApplication;
using LanmerelApplication = LanmeRel.HelpDesk.Business.HelpDeskApplication;
using PersistentMemberRow = LanmeRel.Core.Data.DaoRow;
using PersistentTable = LanmeRel.Core.Data.MapTable;
using PersistentObject = LanmeRel.Core.Business.PersistentObject;
using EmployeeTCData = LanmeRel.HelpDesk.Business.Employee;
using TechnologyData = LanmeRel.HelpDesk.Business.Technology;
using EmployeeTechnologyTable = LanmeRel.HelpDesk.Data.EmployeeTechnologyTable;
using PersistentObjectValidateResult = LanmeRel.Core.Business.IValidation;
using PersistentObjectValidateResultCollection = LanmeRel.Core.Business.ValidationCollection;
using NotEmptyValidateResult = LanmeRel.Core.Business.RequiredValidation;
using System;
using LanmeRel.HelpDesk.Business;

namespace LanmeRel.HelpDesk.Business
{

    /// <summary>
    /// QualificationData defines database structure and behavior of the table Qualification.
    /// </summary>
    [PersistentClass("Qualification", "6d16b226-639c-4491-b807-70f9384ba5f6")]
    public class QualificationData : PersistentObject
    {

        /// <summary>
        /// Parent employee; Save copies its Id into the technician column, so it must be set before
        /// saving.
        /// </summary>
        private EmployeeTCData employee;
        /// <summary>
        /// Initializes a new instance of the QualificationData class. Used when a new object is created.
        /// </summary>
        /// <param name="employee">Parent</param>
        public QualificationData(EmployeeTCData employee) :
            base(employee.Application)
        {
            // The parent's Application is passed to the base, so a null employee fails with a
            // NullReferenceException before this line runs.
            this.employee = employee;
        }

        /// <summary>
        /// Initializes a new instance of the QualificationData class. Used when an existing object is retrieved from the database.
        /// </summary>
        /// <param name="row">Database row</param>
        /// <param name="employee">Parent</param>
        internal QualificationData(PersistentMemberRow row, EmployeeTCData employee)
            : base(employee.Application, row)
        {
            this.employee = employee;
        }

        /// <summary>
        /// Gets the unique text of the object.
        /// </summary>
        public override string UniqueText
        {
            get
            {
                // Every qualification returns the same empty unique text, so it gives no way to
                // tell rows apart.
                return "";
            }
        }

        /// <summary>
        /// Gets parent of the current object.
        /// </summary>
        public EmployeeTCData Employee
        {
            get { return employee; }
        }

        /// <summary>
        /// Gets or sets Technology.
        /// </summary>
        public TechnologyData Technology
        {
            // Resolves the stored technology id through the application's Technologies list, which
            // requires Application to be a LanmerelApplication.
            get { return GetReference<TechnologyData>(EmployeeTechnologyTable.ColumnIdTechnology, ((LanmerelApplication)Application).Technologies); }
            set { SetReference(EmployeeTechnologyTable.ColumnIdTechnology, value); }
        }

        /// <summary>
        /// Gets or sets EskalLevel.
        /// </summary>
        public Nullable<short> EskalLevel
        {
            // Maps the Int16 eskal_level column; null when no escalation level is stored.
            get { return GetNullableShort(EmployeeTechnologyTable.ColumnEskalLevel); }
            set { SetValue(EmployeeTechnologyTable.ColumnEskalLevel, value); }
        }

        /// <summary>
        /// Saves the object to the database.
        /// </summary>
        public override void Save()
        {
            // The technician id is written on every save, so a qualification always follows its
            // current parent employee.
            SetValue(EmployeeTechnologyTable.ColumnIdTechnician, employee.Id);
            base.Save();
        }

        /// <summary>
        /// Gets the table description associated with this data object.
        /// </summary>
        protected override PersistentTable GetTable()
        {
            return EmployeeTechnologyTable.Instance;
        }

        /// <summary>
        /// Only the technology is required; the escalation level may stay empty.
        /// </summary>
        public override PersistentObjectValidateResult Validate()
        {
            PersistentObjectValidateResultCollection vres = new PersistentObjectValidateResultCollection();

            vres.Add(NotEmptyValidate(Technology));

            return vres;
        }
        /// <summary>
        /// Reports an empty technology under the localized Technology caption.
        /// </summary>
        public PersistentObjectValidateResult NotEmptyValidate(TechnologyData technology)
        {
            return new NotEmptyValidateResult(technology, LanmeRel.HelpDesk.Resources.Texts.Technology);
        }
    }
}
