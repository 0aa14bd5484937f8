/*
 * Shows agreement groups in an editable grid by overriding the hooks of DatabaseGrid.
 * DoCreateColumns defines a name column and a chief column, and GetValues turns each
 * AgreementGroup into a row. GetNewForm wraps an AgreementGroupControl for viewing or editing one
 * group, and GetNewBusinessObject supplies a blank group bound to BusinessObjects.Application.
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
    public class AgreementGroupsTab : DatabaseGrid<AgreementGroupDataCollection, AgreementGroup>
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The constructor reorders its arguments for the base call, passing uid first, then
        /// displayOnly and the collection.
        /// </summary>
        public AgreementGroupsTab(bool displayOnly, AgreementGroupDataCollection agreementGroups, Guid uid) : base(uid, displayOnly, agreementGroups) 
        {
			InitializeComponent();
		}

        protected override void DoCreateColumns() 
        {
            Columns.Add(new GridTextColumn(CoreTexts.Name, 150));
            Columns.Add(new GridTextColumn(Texts.GroupChief, 150));
        }

        protected override object[] GetValues(AgreementGroup persistentObject) 
        {
            // A group without a chief shows an empty string in the chief column rather than a null
            // cell.
            string chief = "";
            if (persistentObject.Chief != null) 
            {
                chief = persistentObject.Chief.Name;
            }
            // The array lines up with the two columns added in DoCreateColumns: name first, chief
            // second.
            return new object[] {persistentObject.Name, chief};
        }

        protected override FormWindow GetNewForm(AgreementGroup persistentObject, bool displayOnly) 
        {
            AgreementGroupControl detailForm = new AgreementGroupControl(persistentObject, displayOnly);
            return new FormWindow(detailForm);
        }

        protected override AgreementGroup GetNewBusinessObject() 
        {
            return new AgreementGroup(BusinessObjects.Application);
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


        protected override void Dispose( bool disposing ) 
        {
            if( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

    }
}
