/*
 * Shows Installation records from an Installations collection as a grid of ten text columns, by
 * overriding the hooks of the generic DatabaseGrid base. DoCreateColumns fixes the column headers
 * and widths, and GetValues must return one value per column in that same order. Related customer,
 * agreement, technology and equipment objects are shown by name, with empty text when they are
 * missing. GetNewForm wraps an InstallationControl in a FormWindow for a given record.
 * GetNewBusinessObject builds a blank Installation tied to the application.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using LanmeRel.Core.Resources;
using LanmeRel.HelpDesk.Resources;
using LanmeRel.Core.UI;
using ColumnInfo = LanmeRel.Core.UI.GridTextColumn;
using FrmNetwork = LanmeRel.HelpDesk.Forms.InstallationControl;

namespace LanmeRel.HelpDesk.Forms.Lists
{
    /// <summary>
    /// List form for networks.
    /// </summary>
    public class InstallationGrid : DatabaseGrid<LanmeRel.HelpDesk.Business.Installations,
                                                              LanmeRel.HelpDesk.Business.Installation>
    {
        /// <summary>
        /// Container created in InitializeComponent and released in Dispose.
        /// </summary>
        private IContainer components;

        #region Constructors

        /// <summary>
        /// The base constructor gets the uid, the display-only flag and the collection to list;
        /// components are set up only after it returns.
        /// </summary>
        public InstallationGrid(bool displayOnly, LanmeRel.HelpDesk.Business.Installations installations,
            Guid uid)
            : base(uid, displayOnly, installations)
        {
            InitializeComponent();
        }

        #endregion Constructors

        #region Protected Methods and Operators
        /// <summary>
        /// The do create columns.
        /// </summary>
        protected override void DoCreateColumns()
        {
            // The order of these ten columns must match the order of the array built in GetValues,
            // because values are placed by position.
            Columns.Add(new ColumnInfo(CoreTexts.Name, 350));
            Columns.Add(new ColumnInfo(CoreTexts.Code, 150));
            // This third column shows the record's EquipmentString, not the equipment name, which
            // has its own column further on.
            Columns.Add(new ColumnInfo(Texts.String, 250));
            Columns.Add(new ColumnInfo(Texts.Customer, 250));
            Columns.Add(new ColumnInfo(Texts.Pin, 250));
            Columns.Add(new ColumnInfo(Texts.Agreement, 250));
            Columns.Add(new ColumnInfo(Texts.Technology, 250));
            Columns.Add(new ColumnInfo(Texts.Equipment, 250));
            Columns.Add(new ColumnInfo(Texts.Town, 250));
            Columns.Add(new ColumnInfo(Texts.Address, 250));
        }

        /// <summary>
        /// Gets the column values for a network.
        /// </summary>
        /// <param name="persistentObject">Persistent object .</param>
        /// <returns>An array of values according the order of columns</returns>
        protected override object[] GetValues(
            LanmeRel.HelpDesk.Business.Installation persistentObject)
        {
            // The empty strings stay in place for any related object that is null, so each row
            // always has ten cells and no null dereference occurs.
            string customerName = "";
            string agreementName = "";
            string pinString = "";
            string technologyName = "";
            string equipmentName = "";


            if (persistentObject.Customer != null)
                customerName = persistentObject.Customer.Name;

            if (persistentObject.Agreement != null)
            {
                agreementName = persistentObject.Agreement.Name;
                int? pin = persistentObject.Agreement.Pin;
                // A null Pin gives empty text, because Nullable ToString returns an empty string
                // when there is no value.
                pinString = pin.ToString();

            }

            if (persistentObject.Technology != null)
            {
                technologyName = persistentObject.Technology.Name;
                // The equipment name is read only when a technology is set; a record with
                // equipment but no technology shows an empty Equipment cell.
                if (persistentObject.Equipment != null)
                    equipmentName = persistentObject.Equipment.Name;
            }


            // Positions match DoCreateColumns: for example, index 4 is the agreement's Pin under
            // the Pin header, and index 5 is the agreement name.
            return new object[]
                       {
                           persistentObject.Name,
                           persistentObject.Code,
                           persistentObject.EquipmentString,
                           customerName,
                           pinString,
                           agreementName,
                           technologyName,
                           equipmentName,
                           persistentObject.Town,
                           persistentObject.Address
                       };
        }

        /// <summary>
        /// The get new form.
        /// </summary>
        /// <param name="persistentObject">
        /// The persistent object.
        /// </param>
        /// <param name="displayOnly">
        /// The display only.
        /// </param>
        /// <returns>
        /// The get new form.
        /// </returns>
        protected override FormWindow GetNewForm(
            LanmeRel.HelpDesk.Business.Installation persistentObject, bool displayOnly)
        {
            // The displayOnly flag is passed through so the detail control opens read-only or
            // editable as requested.
            var tmpForm = new FrmNetwork(persistentObject, displayOnly);
            return new FormWindow(tmpForm);
        }

        protected override LanmeRel.HelpDesk.Business.Installation GetNewBusinessObject()
        {
            // The new object is created from the application instance held by BusinessObjects.
            return new LanmeRel.HelpDesk.Business.Installation(BusinessObjects.Application);
        }

        /// <summary>
        /// The dispose.
        /// </summary>
        /// <param name="disposing">
        /// The disposing.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit dispose, not when called from a
            // finalizer.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            // The base class still runs its own cleanup in both cases.
            base.Dispose(disposing);
        }

        #endregion Protected Methods and Operators

        #region Methods

        /// <summary>
        /// Initializes the components.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
        }

        #endregion Methods
    }
}
