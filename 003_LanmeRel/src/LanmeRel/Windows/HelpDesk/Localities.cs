using System;
using LanmeRel.HelpDesk.Resources;
using LanmeRel.Core.Resources;

namespace LanmeRel.Windows.HelpDesk
{
	/// <summary>
	/// Summary description for Localities.
	/// </summary>
	public class Localities : LanmeRel.XXXCore.XXXWindows.GridList<BusinessObjects.Localities, BusinessObjects.Locality>
	{
        // Required designer variable.
        private System.ComponentModel.IContainer components;

        #region Windows Form Designer generated code
		public Localities(bool displayOnly, BusinessObjects.Localities localities, Guid uid) : base(uid, displayOnly, localities)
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
        
        /// <summary>
        /// Code then Contact, 80 wide each. Adding or reordering a column needs the same change in
        /// GetValues.
        /// </summary>
        protected override void DoCreateColumns()
		{
            this.Columns.Add(new LanmeRel.XXXCore.XXXWindows.GridListColumnStyle(CoreTexts.Code, 80));
            this.Columns.Add(new LanmeRel.XXXCore.XXXWindows.GridListColumnStyle(Texts.Contact, 80));
        }
        
        /// <summary>
        /// One entry per column, in column order: Code, then Contact.
        /// </summary>
        protected override object[] GetValues(BusinessObjects.Locality persistentObject)
		{
            return new object[] {persistentObject.Code,
                persistentObject.Contact};
		}
        
        /// <summary>
        /// The displayOnly argument is passed straight to the Locality form.
        /// </summary>
        protected override LanmeRel.XXXCore.XXXWindows.Form GetNewForm(BusinessObjects.Locality persistentObject, bool displayOnly)
		{
            return new LanmeRel.XXXCore.XXXWindows.Form(new LanmeRel.Windows.HelpDesk.Locality(persistentObject, displayOnly));
        }

        /// <summary>
        /// New localities are created tied to BusinessObjects.Application.
        /// </summary>
        protected override BusinessObjects.Locality GetNewBusinessObject()
		{
            return new BusinessObjects.Locality(BusinessObjects.Application);
        }
     	
	}
}
