using System;
using System.Data.SqlClient;
using System.Windows.Forms;

using LanmeRel.Core.Resources;

namespace LanmeRel.Windows.HelpDesk
{
	/// <summary>
	/// Summary description for Failures.
	/// </summary>
	public class Failures : LanmeRel.XXXCore.XXXWindows.GridList<BusinessObjects.Failures, BusinessObjects.Failure>
	{
        // Required designer variable.
        private System.ComponentModel.IContainer components;

        #region Windows Form Designer generated code
		public Failures(bool displayOnly, BusinessObjects.Failures failures, Guid uid) : base(uid, displayOnly, failures)
		{
            components = new System.ComponentModel.Container();
            // Only this list and Equipments set IsComposite among these grids.
            IsComposite = true;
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
            // One Name column. GetValues returns a single value to match.
            this.Columns.Add(new LanmeRel.XXXCore.XXXWindows.GridListColumnStyle(CoreTexts.Name,          350));
        }
        
        protected override object[] GetValues(BusinessObjects.Failure persistentObject)
		{
            return new object[] {persistentObject.Name};
		}
        
        protected override LanmeRel.XXXCore.XXXWindows.Form GetNewForm(BusinessObjects.Failure persistentObject, bool displayOnly)
		{
            return new LanmeRel.XXXCore.XXXWindows.Form(new LanmeRel.Windows.HelpDesk.Failure(persistentObject, displayOnly));
        }

        /// <summary>
        /// New failures are created tied to BusinessObjects.Equipment, not to the application as
        /// the administration lists do.
        /// </summary>
        protected override BusinessObjects.Failure GetNewBusinessObject()
		{
            return new BusinessObjects.Failure(BusinessObjects.Equipment);
        }
    }
}
