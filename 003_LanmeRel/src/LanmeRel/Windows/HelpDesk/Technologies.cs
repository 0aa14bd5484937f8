using System;
using System.Data.SqlClient;
using System.Windows.Forms;

using LanmeRel.Core.Resources;
using LanmeRel.HelpDesk.Resources;

namespace LanmeRel.Windows.HelpDesk
{
	/// <summary>
	/// Summary description for Technologies.
	/// </summary>
	public class Technologies : LanmeRel.XXXCore.XXXWindows.GridList<BusinessObjects.Technologies, BusinessObjects.Technology>
	{
        // Required designer variable.
        private System.ComponentModel.IContainer components;

        #region Windows Form Designer generated code
		public Technologies(bool displayOnly, BusinessObjects.Technologies technologies, Guid uid) : base(uid, displayOnly, technologies)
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
        /// A single Name column, 350 wide, so GetValues returns a one-element array to match.
        /// </summary>
        protected override void DoCreateColumns()
		{
            Columns.Add(new LanmeRel.XXXCore.XXXWindows.GridListColumnStyle(CoreTexts.Name, 350));
        }
        
        protected override object[] GetValues(BusinessObjects.Technology persistentObject)
		{
            return new object[] {persistentObject.Name};
		}
        
        /// <summary>
        /// The form is built read-only when displayOnly is true.
        /// </summary>
        protected override LanmeRel.XXXCore.XXXWindows.Form GetNewForm(BusinessObjects.Technology persistentObject, bool displayOnly)
		{
            return new LanmeRel.XXXCore.XXXWindows.Form(new LanmeRel.Windows.HelpDesk.Technology(persistentObject, displayOnly));
        }

        /// <summary>
        /// New technologies are tied to BusinessObjects.Application. Equipment records in turn take
        /// BusinessObjects.Technology as their owner.
        /// </summary>
        protected override BusinessObjects.Technology GetNewBusinessObject()
		{
            return new BusinessObjects.Technology(BusinessObjects.Application);
        }	
	}
}
