/*
 * Lists technologies by name in a GridBase grid over a TechnologyCollection, opening
 * TechnologyControl in a FormWindow to view or edit a row. New technologies come from
 * GetNewBusinessObject. Unlike the Equipments and Failures grids, the constructor only creates the
 * designer container and does not set IsComposite.
 */
using System;
using LanmeRel.HelpDesk.Business;
using LanmeRel.Core.UI;
using RenreZa.Controls;
using System.Data.SqlClient;
using System.Windows.Forms;

using LanmeRel.Core.Resources;
using LanmeRel.HelpDesk.Resources;

namespace LanmeRel.Windows.HelpDesk
{
	/// <summary>
	/// Summary description for Technologies.
	/// </summary>
	public class Technologies : GridBase<TechnologyCollection, Technology>
	{
        // Required designer variable.
        private System.ComponentModel.IContainer components;

        #region Windows Form Designer generated code
		public Technologies(bool displayOnly, TechnologyCollection technologies, Guid uid) : base(uid, displayOnly, technologies)
		{
            components = new System.ComponentModel.Container();
		}
		#endregion

		// Clean up any resources being used.
		protected override void Dispose( bool disposing )
		{
			// Managed cleanup happens only when disposing is true; base.Dispose always follows.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
        
        protected override void DoCreateColumns()
		{
            // One 350-wide name column; GetValues returns the matching single value.
            Columns.Add(new GridTextColumn(CoreTexts.Name, 350));
        }
        
        protected override object[] GetValues(Technology persistentObject)
		{
            return new object[] {persistentObject.Name};
		}
        
        protected override FormWindow GetNewForm(Technology persistentObject, bool displayOnly)
		{
            return new FormWindow(new TechnologyControl(persistentObject, displayOnly));
        }

        /// <summary>
        /// New technologies are tied to BusinessObjects.Application. Equipment records in turn take
        /// Technology as their owner.
        /// </summary>
        protected override Technology GetNewBusinessObject()
		{
            return new Technology(BusinessObjects.Application);
        }	
	}
}
