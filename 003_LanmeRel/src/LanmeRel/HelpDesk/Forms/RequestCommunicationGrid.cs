using LanmeRel.HelpDesk.Resources;
using LanmeRel.Core.Resources;
using LanmeRel.HelpDesk.Business;
using LanmeRel.Core.UI;
using System;
using System.Windows.Forms;
using DateTimeFormat = LanmeRel.Core.DateTimeFormat;

namespace LanmeRel.HelpDesk.Forms
{
    /// <summary>
    /// Grid of a request's communication with the customer (time, type, person, description). Like
    /// the escalation grid it works on the request's own list: changes are saved with the request.
    /// </summary>
    public class RequestCommunicationGrid : GridBase<CustomerCommunications, CustomerCommunication>
    {
        private System.ComponentModel.IContainer components;

        public RequestCommunicationGrid(bool displayOnly, CustomerCommunications customerCommunications, Guid uid) : base (uid, displayOnly, customerCommunications)
        {
            this.InitializeComponent();
            IsComposite = true;
        }

        protected override void DoCreateColumns()
        {
            // The column order must match GetValues.
            Columns.Add(new DateTimeColumn(CoreTexts.Date, 200, DateTimeFormat.DayMonthYearHourMinuteFormat));
            Columns.Add(new GridTextColumn(CoreTexts.Type, 200));
            Columns.Add(new GridTextColumn(Texts.Person, 250));
            Columns.Add(new GridTextColumn(CoreTexts.Description, 450));
        }

        protected override object[] GetValues(CustomerCommunication persistentObject)
        {
            return new object[]
            {
                persistentObject.CommunicationTime,
                persistentObject.CommunicationType == null ? "" : persistentObject.CommunicationType.Name,
                persistentObject.Person,
                persistentObject.Description
            };
        }

        protected override FormWindow GetNewForm(CustomerCommunication persistentObject, bool displayOnly)
        {
            RequestCommunicationControl form = new RequestCommunicationControl(persistentObject, displayOnly);
            return new FormWindow(form);
        }

        /// <summary>
        /// New entries belong to the request of the list.
        /// </summary>
        protected override CustomerCommunication GetNewBusinessObject()
        {
            return new CustomerCommunication(BusinessObjects.Request);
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
    }
}
