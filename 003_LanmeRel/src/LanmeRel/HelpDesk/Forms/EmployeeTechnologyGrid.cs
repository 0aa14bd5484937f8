/*
 * Shows an employee's technology qualifications in a grid with two columns, the technology name
 * and its EskalLevel. Each entry opens for editing or viewing in a window that wraps an
 * EmployeeTechnologyControl. New entries are created for the employee held by the grid's
 * collection. The overrides give the base DatabaseGrid its columns, its row values, its edit
 * window and its new entries.
 */
using System;

using LanmeRel.HelpDesk.Resources;

namespace LanmeRel.HelpDesk.Forms
{
	using LanmeRel.HelpDesk.Business;
	using LanmeRel.Core;
	using LanmeRel.Core.UI;
	
	public class EmployeeTechnologyGrid : DatabaseGrid<QualificationDataCollection, QualificationData>
	{
		System.ComponentModel.IContainer components;

		public EmployeeTechnologyGrid(
			bool displayOnly, 
			QualificationDataCollection employeeTechnologies, 
			Guid uid) : base(uid, displayOnly, employeeTechnologies)
		{
			InitializeComponent();

			IsComposite = true;
		}

		protected override void DoCreateColumns()
		{			
			Columns.Add(new GridTextColumn(Texts.Technology, 350));
			// NoFormat shows the short number without number formatting.
			Columns.Add(new DataGridViewColumnShort(Texts.Qualification, 100, NumberStringFormat.NoFormat));
		}
		
		protected override object[] GetValues(QualificationData persistentObject)
		{
			// Values follow the column order from DoCreateColumns; an entry with no Technology set
			// throws NullReferenceException here.
			return new object[] { persistentObject.Technology.Name, persistentObject.EskalLevel };
		}

		protected override FormWindow GetNewForm(QualificationData persistentObject, bool displayOnly)
		{	
			// The grid's displayOnly value is passed on to the edit control as given.
			EmployeeTechnologyControl form = new EmployeeTechnologyControl(persistentObject, displayOnly);
			return new FormWindow(form);
		}

		protected override QualificationData GetNewBusinessObject()
		{
			// New entries are tied to the employee held by BusinessObjects.
			return new QualificationData(BusinessObjects.Employee);
		}

		protected override void Dispose(bool disposing)
		{
			// The container is disposed only on an explicit Dispose, and only when
			// InitializeComponent has already created it.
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
