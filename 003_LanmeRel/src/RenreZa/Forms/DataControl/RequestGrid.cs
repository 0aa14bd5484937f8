/*
 * Shows Request objects as rows of a DatabaseGrid and adds two context menu actions. The first
 * action fills a spreadsheet job card for the selected request and opens it. The second closes the
 * selected request. DoCreateColumns defines 31 columns, and GetValues returns 31 values in the
 * same order, so a change to one must be made at the same position in the other.
 * RequestControl.RemainingTimeAsNumber is used in two places: GetValues uses it for the
 * remaining-time column, and GetFormatRowStyle uses it to colour overdue open requests red.
 * DoRefreshContextMenu enables or disables the menu items from the current SelectedItem.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using LanmeRel.HelpDesk.Resources;
using LanmeRel.HelpDesk.Business;
using LanmeRel.Core.UI;
using ColumnInteger = LanmeRel.Core.UI.FormattedIntegerColumn;
using ColumnString = LanmeRel.Core.UI.GridTextColumn;
using ColumnDateTime = LanmeRel.Core.UI.DateTimeColumn;
using ColumnBoolean = LanmeRel.Core.UI.GridCheckBoxColumn;
using ColumnDouble = LanmeRel.Core.UI.DataGridViewColumnDouble;
using FormatType = LanmeRel.Core.NumberStringFormat;
using DateTimeFormatType = LanmeRel.Core.DateTimeFormat;
using Globals = LanmeRel.Core.CoreConstants;
using ExcelCommander = LanmeRel.Core.Data.ExcelCommander;

namespace LanmeRel.HelpDesk.Forms.Lists
{
    /// <summary>
    /// The base class is given the Requests collection, the uid and the displayOnly flag. The
    /// overrides below supply its columns, its row values and styles, its edit forms and new
    /// Request objects.
    /// </summary>
    public class RequestGrid : DatabaseGrid<Requests, Request>
    {
        #region Fields

        /// <summary>
        /// This container is created in InitializeComponent and released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// This item and mniCloseRequest are built in the constructor rather than in
        /// InitializeComponent, and their captions come from DoUseResources.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem mniCreateJobCard;
        private System.Windows.Forms.ToolStripMenuItem mniCloseRequest;

        #endregion

        #region Constructors

        /// <summary>
        /// The base constructor takes the arguments in the order uid, displayOnly, requests, which
        /// differs from this constructor's parameter order.
        /// </summary>
        public RequestGrid(
            bool displayOnly,
            Requests requests,
            Guid uid)
            : base(uid, displayOnly, requests)
        {
            // This runs first so that components exists before anything else is set up.
            InitializeComponent();
            
            // Ties F1 help for this grid to the Requests help page.
            hlpProvider.SetHelpKeyword(this, @"ApplicationDescription/Requests.htm");

            // create JobCard meni item
            this.mniCreateJobCard = new System.Windows.Forms.ToolStripMenuItem();
            // Both menu items start enabled, and DoRefreshContextMenu then sets them from the
            // current selection.
            this.mniCreateJobCard.Enabled = true;
            // ToolStripMenuItem.Image needs an Image, so the resource icon is converted with
            // ToBitmap.
            this.mniCreateJobCard.Image = LanmeRel.HelpDesk.Resources.Icons.JobCard.ToBitmap();
            // The item is appended after the items the base context menu already holds.
            this.GridContextMenu.Items.Add(mniCreateJobCard);
            this.mniCreateJobCard.Click += this.mniCreateJobCard_Click;

            // create close request meni item
            this.mniCloseRequest = new System.Windows.Forms.ToolStripMenuItem();
            this.mniCloseRequest.Enabled = true;
            // The close item has no image.
            this.GridContextMenu.Items.Add(mniCloseRequest);
            this.mniCloseRequest.Click += this.mniCloseRequest_Click;
        }

        #endregion

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        /// <summary>
        /// Reads SelectedItem without a null check. DoRefreshContextMenu enables this item only
        /// while a row is selected.
        /// </summary>
        private void mniCreateJobCard_Click(object sender, System.EventArgs e)
        {
            Request request = SelectedItem;
            // Gets a temporary path from CreateTemporaryFile, passing the "xls" extension and the
            // product name.
            string documentPath = Globals.CreateTemporaryFile("xls", Application.ProductName);

            // The server template has to be on disk before SetText runs, because that call
            // works on the file at this path.
            File.WriteAllBytes(
                documentPath,
                ((HelpDeskApplication)Application).HelpDeskApplicationServer.GetTemplate(request.JobCard));

            // Writes the request's text fields into the template file in place, before the file is
            // opened.
            ExcelCommander.SetText(
                request.GetTextFields(),
                documentPath);

            // FileName is a document rather than a program, so starting it opens the filled job
            // card in the application associated with its extension.
            ProcessStartInfo psi = new ProcessStartInfo();
            // If the file cannot be launched, Windows shows its own error dialog.
            psi.ErrorDialog = true;
            psi.FileName = documentPath;

            Process.Start(psi);
        }

        /// <summary>
        /// Nothing changes unless the user answers Yes to the confirmation question.
        /// </summary>
        private void mniCloseRequest_Click(object sender, System.EventArgs e)
        {
            if (MessageDialog.ShowQuestion(
                Texts.ReallyCloseRequest,
                MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // CloseRequest sets the end time and saves the request; its row is then refreshed
                // and the success message follows.
                SelectedItem.CloseRequest();
                // Once the request is closed, GetValues reports 0 remaining hours for it and
                // GetFormatRowStyle no longer colours it red.
                RefreshRow(SelectedItem);

                MessageDialog.ShowInformation(
                    Texts.RequestSuccessfullyClosed);
            }
        }

        /// <summary>
        /// Refresh langueage specific window resources
        /// </summary>
        protected override void DoUseResources()
        {
            // The menu items are created without captions, so their texts are set here from the
            // language resources.
            this.mniCreateJobCard.Text = Texts.MniCreateJobCard;
            this.mniCloseRequest.Text = Texts.MniCloseRequest;
        }

        /// <summary>
        /// Do grid context menu
        /// </summary>
        protected override void DoRefreshContextMenu()
        {
            // With no selection, both added items are disabled so their handlers never run against
            // a null SelectedItem.
            if (SelectedItem != null)
            {                
                // For a closed request, editing stays possible only for users authorized in the
                // application, and deletion is disabled. For other statuses, this method leaves
                // mniEdit and mniDelete as they were.
                if (SelectedItem.RequestStatus == Request.TRequestStatus.Closed)
                {
                    this.mniEdit.Enabled = 
                        Request.IsUserAuthorized(
                            BusinessObjects.Application);

                    this.mniDelete.Enabled = false;
                }

                // The request itself decides whether it can be closed.
                this.mniCloseRequest.Enabled = SelectedItem.CanCloseRequest();
                // A job card can be created for any selected request, closed ones included.
                this.mniCreateJobCard.Enabled = true;
            }
            else
            {
                this.mniCreateJobCard.Enabled = false;
                this.mniCloseRequest.Enabled = false;
            }
        }

        /// <summary>
        /// Do initialize data grid columns
        /// </summary>
        protected override void DoCreateColumns()
        {
            // Each column's position must match the index of its value in the GetValues array. For
            // example, index 0 is Id here and persistentObject.Id there.
            Columns.Add(
                new ColumnInteger(
                    LanmeRel.Core.Resources.CoreTexts.Id,
                    240f,
                    FormatType.NumericFormat));

            // The Established column shows Operator.Name, the second entry in GetValues.
            Columns.Add(
                new ColumnString(
                    Texts.Established,
                    340f));

            Columns.Add(
                new ColumnDateTime(
                    Texts.FoundationTime,
                    DateTimeFormatType.DayMonthYearHourMinuteFormat,
                    false));

            Columns.Add(
                new ColumnString(
                    Texts.DeliverType,
                    false));

            Columns.Add(
                new ColumnBoolean(
                    Texts.ProjectCreated,
                    false));

            Columns.Add(
                new ColumnInteger(
                    Texts.ProjectNumber,
                    250f,
                    FormatType.NoFormat));

            Columns.Add(
                new ColumnString(
                    Texts.ProjectName,
                    250f));

            Columns.Add(
                new ColumnString(
                    Texts.Customer,
                    false));

            // The Pin column receives a nullable int, which is null when the request has no
            // Agreement.
            Columns.Add(
                new ColumnInteger(
                    Texts.Pin,
                    FormatType.NoFormat,
                    false));

            Columns.Add(
                new ColumnString(
                    Texts.BusinessRelation,
                    false));

            Columns.Add(
                new ColumnString(
                    Texts.ServiceLevelType,
                    false));

            Columns.Add(
                new ColumnString(
                    Texts.Technology,
                    false));

            Columns.Add(
                new ColumnString(
                    Texts.Equipment,
                    false));

            Columns.Add(
                new ColumnString(
                    Texts.Failure,
                    false));

            // The Deadline column shows ServiceLevelLimit.
            Columns.Add(
                new ColumnDouble(
                    Texts.Deadline,
                    false));

            Columns.Add(
                new ColumnDateTime(
                    Texts.EstimatedTime,
                    DateTimeFormatType.DayMonthYearHourMinuteFormat));

            Columns.Add(
                new ColumnDateTime(
                    Texts.PutOffTime,
                    DateTimeFormatType.DayMonthYearHourMinuteFormat));

            // The remaining-time column shows 0 for closed requests, because GetValues skips the
            // calculation for them.
            Columns.Add(
                new ColumnDouble(
                    Texts.RemainingTimeInHour,
                    250f));

            Columns.Add(
                new ColumnString(
                    LanmeRel.Core.Resources.CoreTexts.State,
                    false));

            Columns.Add(
                new ColumnString(
                    Texts.Technician,
                    false));

            Columns.Add(
                new ColumnString(
                    Texts.CallingPerson,
                    false));

            Columns.Add(
                new ColumnString(
                    Texts.BackwardContact,
                    false));

            Columns.Add(
                new ColumnString(
                    Texts.Installation,
                    false));

            Columns.Add(
                new ColumnString(
                    LanmeRel.Core.Resources.CoreTexts.Description,
                    false));

            Columns.Add(
                new ColumnString(
                    Texts.InternalDescription,
                    false));

            Columns.Add(
                new ColumnDateTime(
                    Texts.HandleTime,
                    DateTimeFormatType.DayMonthYearHourMinuteFormat,
                    false));

            Columns.Add(
                new ColumnDateTime(
                    Texts.ServiceActionEndTime,
                    DateTimeFormatType.DayMonthYearHourMinuteFormat,
                    false));

            Columns.Add(
                new ColumnDateTime(
                    Texts.FinishedTime,
                    DateTimeFormatType.DayMonthYearHourMinuteFormat,
                    false));

            // The header is built from State, a space and the lowercased Info text.
            Columns.Add(
                new ColumnString(
                    LanmeRel.Core.Resources.CoreTexts.State + " " + Texts.Info.ToLower(),
                    false));

            // The Changed column shows the name of the last changing user, or an empty string when
            // there is none.
            Columns.Add(
               new ColumnString(
                   Texts.Changed,
                   false));

            Columns.Add(
               new ColumnDateTime(
                   Texts.LastChange,
                   DateTimeFormatType.DayMonthYearHourMinuteFormat,
                   false));
        }

        /// <summary>
        /// Return object column values
        /// </summary>
        /// <param name="persistentObject">Request</param>
        /// <returns>column values</returns>
        protected override object[] GetValues(Request persistentObject)
        {
            // These defaults stand whenever the checks below do not apply: pin stays null with no
            // Agreement, the remaining time stays 0 for a closed request, and changedUser stays
            // empty with no LastChangeUser.
            int? pin = null;
            double remainingTimeInHour = 0d;
            string changedUser = "";

            if (persistentObject.Agreement != null)
            {
                pin = persistentObject.Agreement.Pin;
            }

            // Same calculation as GetFormatRowStyle. For example, a closed request shows 0
            // whatever its LevelEstimatedTime and PutOffTime are.
            if (persistentObject.RequestStatus != Request.TRequestStatus.Closed)
            {
                remainingTimeInHour = RequestControl.RemainingTimeAsNumber(
                    persistentObject.LevelEstimatedTime,
                    persistentObject.PutOffTime);
            }

            if (persistentObject.LastChangeUser != null)
            {
                changedUser = persistentObject.LastChangeUser.Name;
            }

            // The order here must match DoCreateColumns. Operator is dereferenced without a check,
            // so every request listed must have one.
            return new object[]
            {
                persistentObject.Id,
                persistentObject.Operator.Name,
                persistentObject.RequestTime,
                persistentObject.RequestTypeName,
                persistentObject.ProjectCreated,
                persistentObject.IdProject,
                persistentObject.ProjectName,
                persistentObject.CustomerName,
                pin,                
                persistentObject.BusinessRelationName,
                persistentObject.ServiceLevelTypeName,
                persistentObject.TechnologyName,
                persistentObject.EquipmentName,
                persistentObject.FailureName,
                persistentObject.ServiceLevelLimit,
                persistentObject.LevelEstimatedTime,
                persistentObject.PutOffTime,
                remainingTimeInHour,
                persistentObject.RequestStatusString,
                persistentObject.TechnicianName,
                persistentObject.CallingPerson,
                persistentObject.BackwardContact,
                persistentObject.InstallationName,
                persistentObject.CustomerDescription,
                persistentObject.InternalDescription,
                persistentObject.HandleTime,
                persistentObject.ActionEndTime,                
                persistentObject.RequestEndTime,
                persistentObject.StatusInfo,
                changedUser,
                persistentObject.LastChangeDate
            };
       }

        /// <summary>
        /// Do form format for object
        /// </summary>
        /// <param name="persistentObject">Reqest</param>
        /// <returns>Format Style</returns>
        protected override DataGridViewCellStyle GetFormatRowStyle(Request persistentObject)
        {
            // A fresh, empty style leaves the grid's default colours for rows that are not
            // overdue.
            DataGridViewCellStyle result = new DataGridViewCellStyle();

            // The row turns red only when the request is open and its remaining time is negative.
            // For example, an open request at -1.5 hours is red, while a closed one is never red.
            if (persistentObject.RequestStatus != Request.TRequestStatus.Closed
                && RequestControl.RemainingTimeAsNumber(persistentObject.LevelEstimatedTime, persistentObject.PutOffTime) < 0)
            {
                result.BackColor = System.Drawing.Color.Red;
            }

            return result;
        }

        /// <summary>
        /// Get object form
        /// </summary>
        /// <param name="persistentObject">Request</param>
        /// <param name="displayOnly">Display only mode on</param>
        /// <returns>new object form</returns>
        protected override FormWindow GetNewForm(
            Request persistentObject,
            bool displayOnly)
        {
            // The edit control receives the request and the displayOnly flag.
            RequestControl form = new RequestControl(
                persistentObject,
                displayOnly);

            // The control is wrapped in a window that has OK and Storno buttons.
            return new FormWindow(
                form,
                FormButtons.OkStorno);
        }

        /// <summary>
        /// Get new persistent object
        /// </summary>
        /// <returns>new Request object</returns>
        protected override Request GetNewBusinessObject()
        {
            // Each new request is created against BusinessObjects.Application.
            return new Request(BusinessObjects.Application);
        }
    }
}
