/*
 * Lists employee user accounts in a grid showing employee name, user name, role,
 * domain-authentication flag, domain and blocked flag. Opening a row shows an EmployeeUserControl
 * inside a FormWindow. A new row starts as an EmployeeUser created for the grid's application.
 */
using System;

using LanmeRel.Core.Resources;

using LanmeRel.HelpDesk.Resources;

namespace LanmeRel.HelpDesk.Forms
{
	using LanmeRel.HelpDesk.Business;
	using LanmeRel.Core.Business;
	using LanmeRel.Core.UI;
	
	public class EmployeeUserGrid : DatabaseGrid<EmployeeUsers, EmployeeUser>
	{
		System.ComponentModel.IContainer components;

		public EmployeeUserGrid(
			bool displayOnly, 
			EmployeeUsers logins, 
			Guid uid) : base(uid, displayOnly, logins)
		{
			InitializeComponent();
		}

		protected override void DoCreateColumns()
		{			
			// The column widths add up to 1750. Domain authentication and account blocked are
			// shown as check-box columns.
			Columns.Add(new GridTextColumn(Texts.Employee, 350));
			Columns.Add(new GridTextColumn(CoreTexts.UserName, 350));
			Columns.Add(new GridTextColumn(CoreTexts.Role, 400));			
			Columns.Add(new GridCheckBoxColumn(CoreTexts.DomainAuthentication, 150));
			Columns.Add(new GridTextColumn(CoreTexts.Domain, 350));
			Columns.Add(new GridCheckBoxColumn(CoreTexts.AccountIsBlocked, 150));
		}
		
		protected override object[] GetValues(EmployeeUser persistentObject)
		{
			// A user without an employee id shows an empty name. Otherwise the name is looked up
			// by id in the application's employee list each time a row's values are built.
			string employeeName = "";
		
			if (persistentObject.IdEmployee.HasValue)
			{
				// Casting through object lets this compile whatever the declared type of
				// Application is; an application that is not a HelpDeskApplication throws InvalidCastException
				// here.
				Employees employees = ((HelpDeskApplication)(object)BusinessObjects.Application).Employees;
				employeeName = employees.GetById(persistentObject.IdEmployee.Value).Name;
			}
			
			// The six values follow the column order of DoCreateColumns, and the two booleans fill
			// the check-box columns.
			return new object[] 
			{ 
				employeeName,
				persistentObject.LoginName, 
				persistentObject.RoleName, 
				persistentObject.AdAuthentication, 
				persistentObject.AdDomain, 
				persistentObject.Disabled 
			};
		}

		protected override FormWindow GetNewForm(EmployeeUser persistentObject, bool displayOnly)
		{	
			EmployeeUserControl form = new EmployeeUserControl(persistentObject, displayOnly);
			return new FormWindow(form);
		}

		protected override EmployeeUser GetNewBusinessObject()
		{
			return new EmployeeUser(BusinessObjects.Application);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
	}
}
