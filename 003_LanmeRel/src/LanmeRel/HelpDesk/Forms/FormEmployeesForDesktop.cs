using System; 
using System.Windows.Forms;
using LanmeRel.Core.Resources; 
using LanmeRel.HelpDesk.Resources; 
using LanmeRel.Core;
using LanmeRel.Core.UI;
using Employees = LanmeRel.HelpDesk.Business.Employees;
using Employee = LanmeRel.HelpDesk.Business.Employee;
using FormEmployee = LanmeRel.HelpDesk.Forms.EmployeeControl;

namespace LanmeRel.HelpDesk.Forms { 
	/// <summary>
	/// Summary description for FormEmployeesForDesktop.
	/// </summary>
	public class FormEmployeesForDesktop : GridBase<Employees,Employee> {
		private System.ComponentModel.IContainer components;

		public FormEmployeesForDesktop (bool displayOnly, Employees employees, System.Guid uid) : base(uid, displayOnly, employees) { 

			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			// Components are released only on an explicit dispose. The base cleanup runs in both
			// cases.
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

		/// <summary>
		/// New and Delete are always switched off, so this list only opens existing employees and
		/// nothing is added or removed from here.
		/// </summary>
		protected override void DoRefreshContextMenu () {
			mniNew.Enabled = false;
			mniDelete.Enabled = false;
		}
		protected override FormWindow GetNewForm (Employee persistentObject, bool displayOnly)
		{
			// Employees open in the same detail form that the technology list uses.
			FormEmployee form = new FormEmployee(persistentObject, displayOnly);
			return new FormWindow(form);
		}

		protected override Employee GetNewBusinessObject ()
		{
			return new Employee(BusinessObjects.Application);
		}
	}
}
