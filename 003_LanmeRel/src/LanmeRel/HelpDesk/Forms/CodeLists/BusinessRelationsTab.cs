/*
 * Presents business relations in a grid on the same DatabaseGrid pattern, with three columns and
 * one row of values per BusinessRelation. The detail view is a BusinessRelationControl inside a
 * FormWindow, and new rows start as a BusinessRelation tied to BusinessObjects.Application.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using LanmeRel.Core.Resources;
using LanmeRel.HelpDesk.Resources;
using LanmeRel.HelpDesk.Business;
using LanmeRel.Core.UI;

namespace LanmeRel.HelpDesk.Forms.CodeLists
{
    public class BusinessRelationsTab : DatabaseGrid<BusinessRelations,BusinessRelation>
    {
        private System.ComponentModel.IContainer components;

        public BusinessRelationsTab(bool displayOnly, BusinessRelations businessRelations, Guid uid) : base(uid, displayOnly, businessRelations) 
        {
			InitializeComponent();
		}

        /// <summary>
        /// Releases the designer container only when disposing is true and the container exists,
        /// then always lets the base grid dispose its own resources.
        /// </summary>
        protected override void Dispose( bool disposing ) 
        {
            if( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() 
        {
            components = new System.ComponentModel.Container();
        }
        #endregion

        protected override void DoCreateColumns() 
        {
            Columns.Add(new GridTextColumn(CoreTexts.Name, 350));
            Columns.Add(new GridCheckBoxColumn(CoreTexts.IsSystem, 90));
            // The two check-box columns receive the IsSystem and IsAgreementType flags, in this
            // order, from GetValues.
            Columns.Add(new GridCheckBoxColumn(Texts.AgreementType, 90));
        }

        protected override object[] GetValues(BusinessRelation persistentObject) 
        {
            // Value order follows the column order above: name, system flag, then agreement-type
            // flag. Swapping them would put a value under the wrong header.
            return new object[] {persistentObject.Name, persistentObject.IsSystem, persistentObject.IsAgreementType};
        }

        protected override FormWindow GetNewForm(BusinessRelation persistentObject, bool displayOnly) 
        {
            BusinessRelationControl detailForm = new BusinessRelationControl(persistentObject, displayOnly);
            return new FormWindow(detailForm);
        }

        protected override BusinessRelation GetNewBusinessObject() 
        {
            return new BusinessRelation(BusinessObjects.Application);
        }


    }
}
