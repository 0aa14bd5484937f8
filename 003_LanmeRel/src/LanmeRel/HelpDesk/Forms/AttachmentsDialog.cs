/*
 * Shows a collection of attachments in a grid and lets the user add files from disk or open one
 * with its associated program. GridBase calls the overrides here to build columns, fill rows and
 * handle the new and view actions. Adding a file writes into the shared Attachments collection, or
 * replaces an existing entry of the same name if the user agrees.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;

using LanmeRel.HelpDesk.Business;
using LanmeRel.Core.UI;
using LanmeRel.Core;

using LanmeRel.HelpDesk.Resources;
using LanmeRel.Core.Resources;

namespace LanmeRel.HelpDesk.Forms
{

    public class AttachmentsDialog : GridBase<Attachments, Attachment>
    {
        private System.ComponentModel.IContainer components;
        public AttachmentsDialog(bool displayOnly, Attachments attachments, Guid uid)
            : base(uid, displayOnly, attachments)
        {
            InitializeComponent();
            IsComposite = true;
        }

        protected override void DoRefreshContextMenu()
        {
            // Editing is always disabled, so content can change only by adding a file with the
            // same name.
            mniEdit.Enabled = false;
        }

        protected override void DoCreateColumns()
        {
            Columns.Add(new GridTextColumn(CoreTexts.Name, 350));
            Columns.Add(new DataGridViewColumnLong(CoreTexts.Size, 150, NumberStringFormat.NumericFormat));
            Columns.Add(new DateTimeColumn(CoreTexts.Date, 250, DateTimeFormat.DayMonthYearHourMinuteFormat));
        }

        protected override object[] GetValues(Attachment businessObject)
        {
            // The order must match the columns created in DoCreateColumns: name, size, then time.
            return new object[] { 
                            businessObject.Name,
                            businessObject.Size,
                            businessObject.CreationTime };
        }

        protected override void NewRow()
        {
            // In display-only mode the new-row action does nothing, so the collection stays
            // unchanged.
            if(DisplayOnly)
                return;

            OpenFileDialog dlg = new OpenFileDialog();
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                FileInfo info = new FileInfo(dlg.FileName);
                Byte[] content = File.ReadAllBytes(dlg.FileName);

                // The file's last write time becomes the attachment's time, not the moment it was
                // attached.
                Attachment attachment = new Attachment(info.Name, info.LastWriteTime, content, BusinessObjects);
                if (BusinessObjects.Contains(attachment.Name)) // in case file already exists user is asked whether replace or nor.
                {
                    if (MessageDialog.ShowQuestion(Texts.FileAlreadyExistsFormat(attachment.Name), MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        // The existing object is updated in place and its row refreshed, so no
                        // duplicate row appears; answering No drops the new attachment.
                        Attachment existing = BusinessObjects.GetByName(attachment.Name);
                        existing.SetContent(content, info.LastWriteTime);
                        RefreshRow(existing);
                    }                    
                }
                else
                {
                    AddNewRow(attachment);
                }
            }

            dlg.Dispose();
        }

        protected override void ViewRow()
        {
            string path = CoreConstants.CreateTemporaryFileDirectory("HELP DESK");
            // GetFileName strips any directory part of the stored name, keeping the copy inside
            // the temporary directory; a same-named file there is overwritten.
            string file = Path.Combine(path, Path.GetFileName(SelectedItem.Name));
            File.WriteAllBytes(file, SelectedItem.Content);

            ProcessStartInfo info = new ProcessStartInfo();
            info.ErrorDialog = true;
            info.FileName = file;

            // Starting the file itself opens it with the program associated with its extension;
            // ErrorDialog lets the system show a message if that fails.
            Process.Start(info);
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
