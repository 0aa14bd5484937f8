/*
 * Lists failures by name in a GridBase grid over an EquipmentFailures collection, with
 * FailureControl hosted in a FormWindow for viewing or editing. It has the same shape as the
 * Equipments grid: the constructor marks the grid composite, and new Failure objects are built
 * with BusinessObjects.Equipment.
 */
using System;
using LanmeRel.HelpDesk.Business;
using LanmeRel.Core.UI;
using RenreZa.Controls;
using System.Data.SqlClient;
using System.Windows.Forms;

using LanmeRel.Core.Resources;

namespace LanmeRel.Windows.HelpDesk
{
	/// <summary>
	/// Summary description for Failures.
	/// </summary>
	public class Failures : GridBase<EquipmentFailures, Failure>
	{
        // Required designer variable.
        private System.ComponentModel.IContainer components;

        #region Windows Form Designer generated code
		public Failures(bool displayOnly, EquipmentFailures failures, Guid uid) : base(uid, displayOnly, failures)
		{
            components = new System.ComponentModel.Container();
            IsComposite = true;
		}
		#endregion

		// Clean up any resources being used.
		protected override void Dispose( bool disposing )
		{
			// The container is disposed only when disposing is true, and before base.Dispose runs.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
        
        protected override void DoCreateColumns()
		{
            this.Columns.Add(new GridTextColumn(CoreTexts.Name,          350));
        }
        
        protected override object[] GetValues(Failure persistentObject)
		{
            // Returns only the name, matching the one 350-wide column.
            return new object[] {persistentObject.Name};
		}
        
        protected override FormWindow GetNewForm(Failure persistentObject, bool displayOnly)
		{
            return new FormWindow(new FailureControl(persistentObject, displayOnly));
        }

        protected override Failure GetNewBusinessObject()
		{
            return new Failure(BusinessObjects.Equipment);
        }
    }
}
