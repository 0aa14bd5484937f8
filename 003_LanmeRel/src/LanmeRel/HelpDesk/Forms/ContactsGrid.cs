/*
 * Shows the contacts of one customer as rows of a DatabaseGrid, with six text columns and an edit
 * form for each contact. The base grid gets its column layout from DoCreateColumns and each row's
 * cell values from GetValues, which must list them in the same order. GetNewForm wraps a contact
 * in a FormWindow for viewing or editing, and GetNewBusinessObject supplies the object for a new
 * row.
 */
using LanmeRel.HelpDesk.Business;
using LanmeRel.HelpDesk.Resources;
using LanmeRel.Core.Resources;
using LanmeRel.Core;
using LanmeRel.Core.UI;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace LanmeRel.HelpDesk.Forms
{
    public class CustomerContactGrid : DatabaseGrid<CustomerContacts, CustomerContact>
    {
        private System.ComponentModel.IContainer components;

        public CustomerContactGrid(bool displayOnly, CustomerContacts contacts, Guid uid) : base (uid, displayOnly, contacts)
        {
            this.InitializeComponent();

            // Set after InitializeComponent in the constructor, so every instance of this grid
            // starts out composite.
            IsComposite = true;
        }



        protected override void DoCreateColumns()
        {
            Columns.Add(new GridTextColumn(CoreTexts.Name1, 350));
            Columns.Add(new GridTextColumn(CoreTexts.Description, 350));
            Columns.Add(new GridTextColumn(Texts.Phone, 350));
            Columns.Add(new GridTextColumn(Texts.Mobile, 350));
            Columns.Add(new GridTextColumn(Texts.Fax, 350));
            Columns.Add(new GridTextColumn(Texts.Email, 350));
        }

        /// <summary>
        /// Index order must match DoCreateColumns: Name goes under CoreTexts.Name1 and Email under
        /// Texts.Email, so a new column needs a value at the same index here.
        /// </summary>
        protected override object[] GetValues(CustomerContact persistentObject)
        {
            return new object[] { 
            persistentObject.Name, 
            persistentObject.Description,
            persistentObject.Phone,
            persistentObject.Mobile,
            persistentObject.Fax,
            persistentObject.Email};
        }


        protected override FormWindow GetNewForm(CustomerContact persistentObject, bool displayOnly)
        {
            CustomerContactControl form = new CustomerContactControl(persistentObject, displayOnly);
            return new FormWindow(form);
        }


        /// <summary>
        /// New contacts are built from BusinessObjects.Customer, tying a contact added here to that
        /// customer, while the agreement and sent-message grids build theirs from
        /// BusinessObjects.Application.
        /// </summary>
        protected override CustomerContact GetNewBusinessObject()
        {
            return new CustomerContact(BusinessObjects.Customer);
        }


        /// <summary>
        /// The components container is released only on an explicit dispose (disposing true), then
        /// the base grid disposes its own resources.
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
