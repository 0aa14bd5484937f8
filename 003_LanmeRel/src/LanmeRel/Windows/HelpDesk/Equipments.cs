/*
 * Lists equipment items by name in a GridBase grid over a TechnologyEquipments collection, opening
 * EquipmentControl in a FormWindow to view or edit a row. New rows get an Equipment built with
 * BusinessObjects.Technology, whereas most other lists here pass BusinessObjects.Application.
 */
using System;
using LanmeRel.HelpDesk.Business;
using LanmeRel.Core.UI;
using LanmeRel.HelpDesk.Forms.CodeLists;
using LanmeRel.Core.Resources;

namespace LanmeRel.Windows.HelpDesk
{
	/// <summary>
	/// Summary description for Equipments.
	/// </summary>
	public class Equipments : GridBase<TechnologyEquipments, Equipment>
	{
        // Required designer variable.
        private System.ComponentModel.IContainer components;

        #region Windows Form Designer generated code
		public Equipments(bool displayOnly, TechnologyEquipments equipments, Guid uid) : base(uid, displayOnly, equipments)
		{
            components = new System.ComponentModel.Container();
            // Set after the base constructor has run; the bank holiday, locality, project group,
            // request type and technology grids leave it unset.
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
            this.Columns.Add(new GridTextColumn(CoreTexts.Name, 350));
        }
        
        protected override object[] GetValues(Equipment persistentObject)
		{
            // A single value, in step with the single Name column.
            return new object[] {persistentObject.Name};
        }
        
        protected override FormWindow GetNewForm(Equipment persistentObject, bool displayOnly)
		{
            return new FormWindow(new EquipmentControl(persistentObject, displayOnly));
        }

        protected override Equipment GetNewBusinessObject()
		{
            return new Equipment(BusinessObjects.Technology);
        }
	}
}
