/*
 * Shows localities as a two-column grid of code and contact over a Localities collection. The
 * headers come from two resource sets: Code from CoreTexts and Contact from the HelpDesk Texts. A
 * row opens LocalityControl in a FormWindow, and new localities are built with
 * BusinessObjects.Application.
 */
using System;
using LanmeRel.HelpDesk.Business;
using LanmeRel.Core.UI;
using LanmeRel.HelpDesk.Resources;
using LanmeRel.Core.Resources;

namespace LanmeRel.HelpDesk.Forms.CodeLists
{
	/// <summary>
	/// Summary description for Localities.
	/// </summary>
	public class LocalityGrid : GridBase<Localities, Locality>
	{
        // Required designer variable.
        private System.ComponentModel.IContainer components;

        #region Windows Form Designer generated code
		public LocalityGrid(bool displayOnly, Localities localities, Guid uid) : base(uid, displayOnly, localities)
		{
            components = new System.ComponentModel.Container();
		}
		#endregion

		// Clean up any resources being used.
		protected override void Dispose( bool disposing )
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
        
        protected override void DoCreateColumns()
		{
            // Both columns are 80 wide, far narrower than the 350 used for the name and code
            // columns in the other lists.
            this.Columns.Add(new GridTextColumn(CoreTexts.Code, 80));
            this.Columns.Add(new GridTextColumn(Texts.Contact, 80));
        }
        
        protected override object[] GetValues(Locality persistentObject)
		{
            // Code, then contact, in the order DoCreateColumns adds the columns.
            return new object[] {persistentObject.Code,
                persistentObject.Contact};
		}
        
        protected override FormWindow GetNewForm(Locality persistentObject, bool displayOnly)
		{
            return new FormWindow(new LocalityControl(persistentObject, displayOnly));
        }

        protected override Locality GetNewBusinessObject()
		{
            return new Locality(BusinessObjects.Application);
        }
     	
	}
}
