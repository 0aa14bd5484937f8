/*
 * Shows customers in a DatabaseGrid over the Customers collection passed to the constructor.
 * DoCreateColumns defines ten text columns, and GetValues returns one customer's ten cells in that
 * same order. GetNewForm wraps a CustomerControl in a FormWindow for opening a row, and
 * GetNewBusinessObject supplies the blank customer for a new one.
 */
namespace LanmeRel.HelpDesk.Forms.Lists
{
    using System;
    using System.Windows.Forms;
    using System.ComponentModel;
    using LanmeRel.HelpDesk.Resources;
    using LanmeRel.HelpDesk.Business;
    using LanmeRel.Core.UI;
    using LanmeRel.Core;

    /// <summary>
    /// Grid of customers over the collection it is given (the application's shared Customers in
    /// the navigation and in the request's customer picker).
    /// </summary>
    public class CustomerGrid : DatabaseGrid<Customers, Customer>
    {
        /// <summary>
        /// Assigned in InitializeComponent and disposed together with the grid.
        /// </summary>
        private System.ComponentModel.IContainer components;

        public CustomerGrid(bool displayOnly, Customers customers, System.Guid uid) :
            base(uid, displayOnly, customers)
        {
            InitializeComponent();
        }

        /// <summary>
        /// The order of columns here fixes the cell index each value takes in GetValues.
        /// </summary>
        protected override void DoCreateColumns()
        {
            this.Columns.Add(new GridTextColumn(Texts.Locality, 140));
            this.Columns.Add(new GridTextColumn(Texts.Ic, 100));
            this.Columns.Add(new GridTextColumn(LanmeRel.Core.Resources.CoreTexts.Name1, 350));
            this.Columns.Add(new GridTextColumn(Texts.Address + " 1", 350));
            this.Columns.Add(new GridTextColumn(Texts.Address + " 2", 350));
            this.Columns.Add(new GridTextColumn(Texts.Town, 250));
            this.Columns.Add(new GridTextColumn(Texts.ContactPerson, 250));
            this.Columns.Add(new GridTextColumn(Texts.Phone, 200));
            this.Columns.Add(new GridTextColumn(Texts.Fax, 200));
            this.Columns.Add(new GridTextColumn(Texts.Email, 250));
        }

        protected override object[] GetValues(Customer persistentObject)
        {
            // The locality cell shows the locality's Code and stays empty when the customer has no
            // locality, instead of throwing; every other cell is the customer property as it is.
            return new object[] {
                persistentObject.Locality != null ? persistentObject.Locality.Code : null,
                persistentObject.Ic,
                persistentObject.Name,
                persistentObject.Address1,
                persistentObject.Address2,
                persistentObject.Town,
                persistentObject.ContactPerson,
                persistentObject.Phone,
                persistentObject.Fax,
                persistentObject.Email };
        }

        protected override FormWindow GetNewForm(Customer persistentObject, bool displayOnly)
        {
            // displayOnly is passed straight through, so the form is read-only or editable as the
            // caller asks.
            CustomerControl form = new CustomerControl(persistentObject, displayOnly);
            return new FormWindow(form);
        }

        protected override Customer GetNewBusinessObject()
        {
            // The new customer is created with the application taken from the grid's collection.
            return new Customer(BusinessObjects.Application);
        }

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
        /// Creates the container that Dispose releases.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
