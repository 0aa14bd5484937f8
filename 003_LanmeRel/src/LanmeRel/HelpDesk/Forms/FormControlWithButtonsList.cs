namespace LanmeRel.HelpDesk.Forms
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    using LanmeRel.Core.Resources;
    using LanmeRel.HelpDesk.Resources;
    using LanmeRel.Apl.Common;
    using LanmeRel.Apl.Common.ControlFilter;
    using LanmeRel.Apl.Common.Exceptions;
    using LanmeRel.Apl.Common.Utils;


    public class FormControlWithButtonsList<TBusinessObject, TPersistentObject> : FormControlWithButtons<TBusinessObject, TPersistentObject>
          where TBusinessObject : BusinessObjects<TPersistentObject>
          where TPersistentObject : PersistentRecord
    {
        private System.ComponentModel.IContainer components = null;

        private FormControlWithButtonsList()
        {
            InitializeComponent();
        }

        protected FormControlWithButtonsList(Guid uid, bool displayOnly, TBusinessObject businessObjects)
            : this(uid, displayOnly, businessObjects, EditModeEnum.EditMode) { }

        protected FormControlWithButtonsList(Guid uid, bool displayOnly, TBusinessObject businessObjects, EditModeEnum mode)
            : base(uid, displayOnly, businessObjects, mode)
        {
            InitializeComponent();
        }

        public override void CreateRows(Filter<TPersistentObject> filter)
        {
            TBusinessObject bol = this.BusinessObjects;

            bol.Fill();
            
            base.CreateRows(filter);
        }

        /// <summary>
        /// Vytvoří řádky
        /// </summary>
        /// <param name="filter">filtr</param>
        public override void CreateRows(DataFilter filter)
        {
            NewWaitCursor();
            
            TBusinessObject bol = this.BusinessObjects;
            TBusinessObject bolNew = (TBusinessObject)((BusinessObjectsBase<TPersistentObject>)bol).GetNewBusinessObjects();

            try
            {
                bolNew.Fill(filter);
            }
            finally
            {
                RestoreCursor(bolNew);
                
                RestoreWaitCursor();
            }
        }

        /// <summary>
        /// Vykoná akci
        /// </summary>
        protected override void ViewRow()
        {
            DataGridViewRow row = DataGridView.SelectedRows[0];
            TPersistentObject persistentObject = (TPersistentObject)row.Tag;

            FormWindow form = GetNewForm(persistentObject, true);
            ((FormControl<TPersistentObject>)form.FormControl).DataGridView = DataGridView;
            form.HeaderText = CoreTexts.ViewRecord + " - " + PersistentBase.GetEvidence(typeof(TPersistentObject), this.BusinessObjects.Application);

            form.ShowDialog();

            form.Dispose();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion
    }
}
