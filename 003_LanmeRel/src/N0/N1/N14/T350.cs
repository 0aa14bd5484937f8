using System;

using LanmeRel.HelpDesk.Resources;

namespace N0.N1.N14
{
	using N0.N1.N12;
	using N0.N3;
	using N0.N3.N9;
	using T10 = LanmeRel.Core.NumberStringFormat;
	
	public class T350 : T124<T283, T282>
	{
		System.ComponentModel.IContainer components;

		public T350(
			bool displayOnly, 
			T283 employeeTechnologies, 
			Guid uid) : base(uid, displayOnly, employeeTechnologies)
		{
			InitializeComponent();

			IsComposite = true;
		}

		protected override void DoCreateColumns()
		{			
			Columns.Add(new T158(Texts.Technology, 350));
			Columns.Add(new T161(Texts.Qualification, 100, T10.NoFormat));
		}
		
		protected override object[] GetValues(T282 persistentObject)
		{
			// Values follow the column order from DoCreateColumns; an entry with no Technology set
			// throws NullReferenceException here.
			return new object[] { persistentObject.Technology.Name, persistentObject.EskalLevel };
		}

		protected override T138 GetNewForm(T282 persistentObject, bool displayOnly)
		{	
			T327 form = new T327(persistentObject, displayOnly);
			return new T138(form);
		}

		protected override T282 GetNewBusinessObject()
		{
			// New entries are tied to the employee held by BusinessObjects.
			return new T282(BusinessObjects.Employee);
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
