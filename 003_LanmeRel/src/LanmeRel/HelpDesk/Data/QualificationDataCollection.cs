using PersistentClass = LanmeRel.Core.Business.BusinessType;
using PersistentApplication = LanmeRel.Core.Business.BusinessApplication;
using LanmerelApplication = LanmeRel.HelpDesk.Business.HelpDeskApplication;
using PersistentMemberRow = LanmeRel.Core.Data.DaoRow;
using PersistentTable = LanmeRel.Core.Data.MapTable;
using EmployeeTCData = LanmeRel.HelpDesk.Business.Employee;
using EmployeeTechnologyTable = LanmeRel.HelpDesk.Data.EmployeeTechnologyTable;
using System;
using LanmeRel.HelpDesk.Business;

namespace LanmeRel.HelpDesk.Business
{
    /// <summary>
    /// QualificationDataCollection defines database structure and behavior of the table Qualification.
    /// </summary>
    [PersistentClass("Qualifications", "57811dd6-36d8-4e40-8239-f63f5d141d07")]
    public class QualificationDataCollection : LanmeRel.Core.Business.PersistentObjects<QualificationData>
    {
        /// <summary>
        /// Null when built through the application-only constructor; each loaded row then resolves
        /// its own employee.
        /// </summary>
        private EmployeeTCData employee;


        /// <summary>
        /// Initializes a new instance of the QualificationDataCollection class that is empty.
        /// </summary>
        /// <param name="employee">Parent</param>
        /// <exception cref="System.ArgumentNullException">employee is a null reference.</exception>
        public QualificationDataCollection(EmployeeTCData employee)
            : base(employee.Application)
        {
            // This check runs after the base call has already read employee.Application, so a null
            // argument raises a NullReferenceException rather than this exception.
            if (employee == null)
            {
                throw new ArgumentNullException("employee");
            }
            this.employee = employee;
            this.IsDictionary = false;
        }

        /// <summary>
        /// Used for a collection that spans all employees, such as Employees.EmployeeTechnologies.
        /// </summary>
        internal QualificationDataCollection(PersistentApplication application)
            : base(application)
        {
            this.IsDictionary = false;
        }

        /// <summary>
        /// Gets parent of the objects in the current collection.
        /// </summary>
        public EmployeeTCData Employee
        {
            get { return employee; }
        }

        /// <summary>
        /// Factory method creating a new data object within a collection.
        /// </summary>
        /// <param name="row">Database row</param>
        protected override QualificationData GetNewPersistentObject(PersistentMemberRow row)
        {
            if (employee == null)
            {
                // Reads id_technician as a non-null int; a row with a null technician throws here.
                int idEmployee = (int)row.GetField(GetTable().Name, EmployeeTechnologyTable.ColumnIdTechnician).Value;
                // Looks up the parent in the application's employee list so each qualification
                // gets its real technician.
                EmployeeTCData technician = ((LanmerelApplication)this.Application).Employees.GetById(idEmployee);
                return new QualificationData(row, technician);
            }
            return new QualificationData(row, employee);
        }

        /// <summary>
        /// Gets QualificationData by Technology Id.
        /// </summary>
        /// <param name="idTechnology">Technology Id</param>
        /// <returns>Returns QualificationData or null if data object doesn't exist.</returns>
        public QualificationData GetQualificationByTechnologyId(int idTechnology)
        {
            // This is a linear scan that returns the first match. Qualifications with the same
            // technology after the first are not reached.
            foreach (QualificationData qualification in this)
            {
                // Throws if a qualification has no technology or its Id is null.
                if (qualification.Technology.Id.Value == idTechnology)
                {
                    return qualification;
                }
            }
            return null;
        }

        /// <summary>
        /// Gets the table description associated with this collection object.
        /// </summary>
        protected override PersistentTable GetTable()
        {
            return EmployeeTechnologyTable.Instance;
        }

        /// <summary>
        /// Fill collection from EmployeeTechnologies collection
        /// </summary>
        public void FillFromEmployeeTechnologies()
        {
            // Copies matching items from the application-wide list instead of querying the
            // database again.
            foreach (QualificationData technology in ((LanmerelApplication)this.Application).Employees.EmployeeTechnologies)
            {
                // Needs a parent employee; on a collection built without one, this throws.
                if (technology.Employee.Id == employee.Id)
                {
                    base.Add(technology);
                }
            }
        }
    }
}
