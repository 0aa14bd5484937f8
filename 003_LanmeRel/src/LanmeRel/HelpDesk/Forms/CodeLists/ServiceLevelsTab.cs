/*
 * Lists service levels in a grid, following the DatabaseGrid pattern used by the other code-list
 * tabs, with name, priority and type columns. The name and priority columns are created with an
 * ascending sort order. Each row comes from GetValues, details open in a ServiceLevelControl
 * hosted by a FormWindow, and new rows start as a ServiceLevel on BusinessObjects.Application.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using LanmeRel.Core.Resources;
using LanmeRel.HelpDesk.Resources;
using LanmeRel.HelpDesk.Business;
using LanmeRel.Core;
using LanmeRel.Core.UI;

namespace LanmeRel.HelpDesk.Forms.CodeLists
{
    public class ServiceLevelsTab : DatabaseGrid<ServiceLevelCollection, ServiceLevel>
    {
        private System.ComponentModel.IContainer components;

        public ServiceLevelsTab(bool displayOnly, ServiceLevelCollection serviceLevels, Guid uid) : base(uid, displayOnly, serviceLevels) 
        {
			InitializeComponent();
		}

        protected override void DoCreateColumns() 
        {
            Columns.Add(new GridTextColumn(CoreTexts.Name, 30, SortOrder.Ascending, 1));
            // The priority column is a short-valued column, which is why GetValues casts LevelType
            // to short for it.
            Columns.Add(new DataGridViewColumnShort(Texts.Priority, 20, SortOrder.Ascending, 0, NumberStringFormat.NumericFormat));
            Columns.Add(new GridTextColumn(CoreTexts.Type, 60));
        }

        protected override object[] GetValues(ServiceLevel persistentObject) 
        {
            // LevelType appears twice: once cast to short for the priority column, and once
            // through LevelTypeObject.UniqueText as the type text.
            return new object[] {persistentObject.Name, (short)persistentObject.LevelType,
                                 persistentObject.LevelTypeObject.UniqueText};
        }

        protected override FormWindow GetNewForm(ServiceLevel persistentObject, bool displayOnly) 
        {
            ServiceLevelControl detailForm = new ServiceLevelControl(persistentObject, displayOnly);
            return new FormWindow(detailForm);
        }

        protected override ServiceLevel GetNewBusinessObject() 
        {
            return new ServiceLevel(BusinessObjects.Application);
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
