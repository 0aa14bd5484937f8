using System;
using LanmeRel.Core.Resources;

namespace LanmeRel.Windows.HelpDesk
{
	/// <summary>
	/// Summary description for Equipments.
	/// </summary>
	public class Equipments : LanmeRel.XXXCore.XXXWindows.GridList<BusinessObjects.Equipments, BusinessObjects.Equipment>
	{
        // Required designer variable.
        private System.ComponentModel.IContainer components;

        #region Windows Form Designer generated code
		public Equipments(bool displayOnly, BusinessObjects.Equipments equipments, Guid uid) : base(uid, displayOnly, equipments)
		{
            components = new System.ComponentModel.Container();
            // IsComposite is set here as in Failures, whose new records are created with
            // BusinessObjects.Equipment.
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

        /// <summary>
        /// A single Name column. Keep GetValues returning exactly one value per column.
        /// </summary>
        protected override void DoCreateColumns()
		{
            this.Columns.Add(new LanmeRel.XXXCore.XXXWindows.GridListColumnStyle(CoreTexts.Name, 350));
        }
        
        protected override object[] GetValues(BusinessObjects.Equipment persistentObject)
		{
            return new object[] {persistentObject.Name};
        }
        
        protected override LanmeRel.XXXCore.XXXWindows.Form GetNewForm(BusinessObjects.Equipment persistentObject, bool displayOnly)
		{
            return new LanmeRel.XXXCore.XXXWindows.Form(new LanmeRel.Windows.HelpDesk.Equipment(persistentObject, displayOnly));
        }

        protected override BusinessObjects.Equipment GetNewBusinessObject()
		{
            // New equipment is created tied to BusinessObjects.Technology rather than to the
            // application.
            return new BusinessObjects.Equipment(BusinessObjects.Technology);
        }
	}
}
