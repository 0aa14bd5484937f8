/*
 * Lists the employees who hold a qualification in one technology. The constructor gets them by
 * casting the technology's Application to HelpDeskApplication and calling
 * Employees.GetByTechnology, then hands that list to GridBase. It then keeps the technology so
 * that GetValues can look up each employee's qualification level for it. Rows show locality code,
 * personal number, name and that level. Opening a row wraps an EmployeeControl in a FormWindow.
 */
using System; 
using System.Windows.Forms;
using LanmeRel.Core.Resources; 
using LanmeRel.HelpDesk.Resources; 
using LanmeRel.Core;
using LanmeRel.Core.UI;
using Employees = LanmeRel.HelpDesk.Business.Employees;
using Employee = LanmeRel.HelpDesk.Business.Employee;
using Technology = LanmeRel.HelpDesk.Business.Technology;
using HelpDeskApplication = LanmeRel.HelpDesk.Business.HelpDeskApplication;
using NumberFormats = LanmeRel.Core.NumberStringFormat;
using FormEmployee = LanmeRel.HelpDesk.Forms.EmployeeControl;

namespace LanmeRel.HelpDesk.Forms { 
	/// <summary>
	/// Summary description for FormEmployeesOfTechnology.
	/// </summary>
	public class FormEmployeesOfTechnology : GridBase<Employees,Employee> {
		private System.ComponentModel.IContainer components;
		private Technology technology;

		/// <summary>
		/// The base call runs before this body, so the employee list is fetched before the
		/// technology field is assigned.
		/// </summary>
		public FormEmployeesOfTechnology (bool displayOnly, Technology technology, System.Guid uid) : base(uid, displayOnly, ((HelpDeskApplication)technology.Application).Employees.GetByTechnology(technology)) { 

			InitializeComponent();
			// GetValues reads this field for every row, so it must be set before any rows are
			// filled.
			this.technology = technology;
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Designer code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
		}
		#endregion

		protected override void DoCreateColumns () { 
			Columns.Add(new GridTextColumn(Texts.Locality, 80));
			Columns.Add(new FormattedIntegerColumn(Texts.PersonalNumber, 100, NumberFormats.NoFormat));
			Columns.Add(new GridTextColumn(CoreTexts.Name1, 250));
			// The qualification column holds short values and sorts ascending.
			Columns.Add(new DataGridViewColumnShort(Texts.Qualification, 100, SortOrder.Ascending, 0, NumberFormats.NoFormat));
		}
		protected override object[] GetValues (Employee persistentObject)
		{
			// technology.Id is read through .Value, which throws if the Id has no value. The
			// fourth entry, EskalLevel, fills the Qualification column.
			return new object[] { persistentObject.Locality.Code, persistentObject.PersonalNumber, persistentObject.Name, persistentObject.EmployeeTechnologies.GetQualificationByTechnologyId(technology.Id.Value).EskalLevel };
		}
		protected override FormWindow GetNewForm (Employee persistentObject, bool displayOnly)
		{
			FormEmployee employeeForm = new FormEmployee(persistentObject, displayOnly);
			return new FormWindow(employeeForm);
		}
	}
}
