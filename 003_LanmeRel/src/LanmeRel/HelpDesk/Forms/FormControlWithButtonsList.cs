/*
 * A grid over a collection of persistent objects loaded from the database. Each CreateRows
 * overload loads the objects first and then builds the rows. Viewing a row opens a form for the
 * object held in the selected row's Tag and gives that form the grid, so it can step through
 * neighbouring rows.
 */
namespace LanmeRel.Core.UI
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    using LanmeRel.Core.Resources;
    using LanmeRel.HelpDesk.Resources;
    using LanmeRel.Core.Business;
    using EditModeEnum = LanmeRel.Core.UI.GridOperationMode;
    using DataFilter = LanmeRel.Core.Data.IDataFilter;
    using PersistentBase = LanmeRel.Core.Business.PersistentClassInfo;


    public class DatabaseGrid<TBusinessObject, TPersistentObject> : GridBase<TBusinessObject, TPersistentObject>
          where TBusinessObject : PersistentObjects<TPersistentObject>
          where TPersistentObject : PersistentObject
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The parameterless constructor is private, so a derived grid has to use a constructor
        /// that takes a uid, a display mode and a collection.
        /// </summary>
        private DatabaseGrid()
        {
            InitializeComponent();
        }

        /// <summary>
        /// When no mode is given, the grid defaults to EditMode.
        /// </summary>
        protected DatabaseGrid(Guid uid, bool displayOnly, TBusinessObject businessObjects)
            : this(uid, displayOnly, businessObjects, EditModeEnum.EditMode) { }

        protected DatabaseGrid(Guid uid, bool displayOnly, TBusinessObject businessObjects, EditModeEnum mode)
            : base(uid, displayOnly, businessObjects, mode)
        {
            InitializeComponent();
        }

        public override void CreateRows(IBusinessFilter<TPersistentObject> filter)
        {
            TBusinessObject bol = this.BusinessObjects;

            // The existing collection is reloaded in full and unfiltered before the business
            // filter is passed to the base implementation.
            bol.Fill();
            
            base.CreateRows(filter);
        }

        /// <summary>
        /// Vytvoří řádky
        /// </summary>
        /// <param name="filter">filtr</param>
        public override void CreateRows(DataFilter filter)
        {
            StartCreateRows();
            
            TBusinessObject bol = this.BusinessObjects;
            // A fresh collection of the same kind is filled with the query result, so the current
            // BusinessObjects collection is not refilled.
            TBusinessObject bolNew = (TBusinessObject)((BusinessObjects<TPersistentObject>)bol).GetNewBusinessObjects();

            try
            {
                bolNew.Fill(filter);
            }
            finally
            {
                // The finally block builds rows from the new collection and calls EndCreateRows
                // even when Fill throws, pairing it with StartCreateRows; the exception still
                // propagates afterwards.
                CreateRows(bolNew);
                
                EndCreateRows();
            }
        }

        /// <summary>
        /// Vykoná akci
        /// </summary>
        protected override void ViewRow()
        {
            // Only the first selected row is used, and its Tag must hold an object of type
            // TPersistentObject.
            DataGridViewRow row = DataGridView.SelectedRows[0];
            TPersistentObject persistentObject = (TPersistentObject)row.Tag;

            // The cast on the next line requires the form's control to be a FormControl of the
            // same object type; giving it the grid enables its previous and next actions.
            FormWindow form = GetNewForm(persistentObject, true);
            ((FormControl<TPersistentObject>)form.FormControl).DataGridView = DataGridView;
            form.HeaderText = CoreTexts.ViewRecord + " - " + PersistentBase.GetDisplayName(typeof(TPersistentObject), this.BusinessObjects.Application);

            form.ShowDialog();

            // ShowDialog does not dispose the form when it closes, so the form is disposed here
            // after the modal dialog returns.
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
