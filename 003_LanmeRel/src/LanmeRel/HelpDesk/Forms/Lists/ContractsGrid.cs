/*
 * Lists agreements in a DatabaseGrid with thirteen columns: text columns, a date column for the
 * expiry date and a check box column for the notification flag. DoCreateColumns and GetValues must
 * stay index-aligned, since each value in the returned array lands in the column at the same
 * position. GetNewForm wraps an AgreementControl in a FormWindow to show or edit one agreement.
 * GetNewBusinessObject supplies a fresh Agreement bound to BusinessObjects.Application when a row
 * is added.
 */
using LanmeRel.HelpDesk.Business;
using LanmeRel.HelpDesk.Resources;
using LanmeRel.Core.Resources;
using LanmeRel.Core;
using LanmeRel.Core.UI;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace LanmeRel.HelpDesk.Forms.Lists
{
    public class AgreementGrid : DatabaseGrid<Agreements, Agreement>
    {
        private System.ComponentModel.IContainer components;

        public AgreementGrid(bool displayOnly, Agreements agreements, Guid uid) : base (uid, displayOnly, agreements)
        {
            this.InitializeComponent();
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion

        protected override void DoCreateColumns()
        {
            Columns.Add(new GridTextColumn(Texts.Pin, 150));
            Columns.Add(new GridTextColumn(CoreTexts.Name, 350));
            Columns.Add(new GridTextColumn(Texts.Phone, 250));
            Columns.Add(new GridTextColumn(Texts.RequiredContact, 250));
            Columns.Add(new GridTextColumn(Texts.AgreementGroup, 250));
            Columns.Add(new GridTextColumn(Texts.Customer, 350));
            Columns.Add(new GridTextColumn(Texts.ProjectManager, 350));
            Columns.Add(new GridTextColumn(Texts.AgreementType, 350));
            // The ninth value, ExpireDate, feeds this column and is formatted with
            // DateTimeFormat.DayMonthYearFormat.
            Columns.Add(new DateTimeColumn(Texts.ExpireDate, 350, DateTimeFormat.DayMonthYearFormat));
            Columns.Add(new GridTextColumn(Texts.ProjectNumber, 350));
            Columns.Add(new GridTextColumn(Texts.Email, 250));
            Columns.Add(new GridTextColumn(Texts.JobCard, 250));
            // The thirteenth and last value, SendNotification, is shown as a check box rather than
            // as text.
            Columns.Add(new GridCheckBoxColumn(Texts.SendNotification, 250));
        }

        protected override object[] GetValues(Agreement persistentObject)
        {
            // Customer and ProjectManager may be null; their columns then show an empty string
            // rather than failing on the Name access.
            string customerName = "";
            string projectManagerName = "";

            if (persistentObject.Customer != null)
            {
                customerName = persistentObject.Customer.Name;
            }
            if (persistentObject.ProjectManager != null)
            {
                projectManagerName = persistentObject.ProjectManager.Name;
            }

            // Values follow the column order of DoCreateColumns exactly; for example the fifth
            // entry, AgreementGroup.Name, fills the Texts.AgreementGroup column and the sixth,
            // customerName, fills Texts.Customer.
            return new Object[] { 
            persistentObject.Pin, 
            persistentObject.Name,
            persistentObject.Phone,
            persistentObject.RequiredContact,
            persistentObject.AgreementGroup.Name,
            customerName,
            projectManagerName,
            persistentObject.AgreementType.Name,
            persistentObject.ExpireDate,
            persistentObject.ProjectNumber,
            persistentObject.Email,
            persistentObject.JobCard,
            persistentObject.SendNotification};
        }


        /// <summary>
        /// displayOnly is passed straight to the control, so the same form serves both viewing and
        /// editing.
        /// </summary>
        protected override FormWindow GetNewForm(Agreement persistentObject, bool displayOnly)
        {
            AgreementControl form = new AgreementControl(persistentObject, displayOnly);
            return new FormWindow(form);
        }

        /// <summary>
        /// Unlike customer contacts, agreements are created against BusinessObjects.Application
        /// rather than against a customer.
        /// </summary>
        protected override Agreement GetNewBusinessObject()
        {
            return new Agreement(BusinessObjects.Application);
        }
    }
}
