/*
 * Drives the request screens of the main window over the demo data. It creates, edits, solves,
 * closes and refuses requests through RequestControl dialogs, narrows the list with the request
 * filter, turns delivered messages into requests and stores attachments through the server. Each
 * test opens a tree node with a first look-up, opens a dialog from a grid's context menu and
 * drives it with WithDialog, whose timer ticks inside the modal loop. Message boxes are answered
 * by Answering or Screens.AnsweringMessageBoxes and file dialogs by PickingFile. Results are
 * checked on the grid and again on requests loaded anew through Stored, which reads what was saved
 * rather than what the dialog held.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LanmeRel.Core.Resources;
using LanmeRel.HelpDesk.Application;
using LanmeRel.HelpDesk.Controls.RequestEscalation;
using LanmeRel.HelpDesk.Resources;
using LanmeRel.HelpDesk.Win;
using LanmeRel.HelpDesk;
using LanmeRel.HelpDesk.Business;
using LanmeRel.HelpDesk.Forms;
using LanmeRel.HelpDesk.Forms.Lists;
using LanmeRel.Core.UI;
using Xunit;

namespace LanmeRel.Tests
{
    public class RequestScreenTests
    {
        [Fact]
        public void RequestSavedThroughItsFormIsUnclosedUntilClosedFromTheGrid()
        {
            HelpDeskApplication application = DemoDatabase.LogOn();
            using (MainForm main = Open(application, Texts.Unclosed))
            {
                RequestGrid grid = Screens.All<RequestGrid>(main).Single();
                // New opens a RequestControl dialog; the OK that passes closes it, which
                // WithDialog relies on since it closes the dialog itself only on a failure.
                WithDialog<RequestControl>(() => Menu(grid, CoreTexts.New), dialog =>
                {
                    RequestControl form = (RequestControl)dialog.FormControl;
                    Field<TextBox>(form, "txtFailureDescription").Text = "Tiskárna v recepci netiskne";
                    // The technician box keeps the chosen employee in its Tag, so setting Tag
                    // picks the technician without the look-up.
                    Field<TextBoxWithDetail>(form, "txtTechnicianName").Tag = application.Employees.GetById(2);
                    // A handle time one minute back and an action end time now make the saved
                    // request Solved, as checked below.
                    Field<DateTextBox>(form, "txtHandleTime").Value = DateTime.Now.AddMinutes(-1);
                    Field<DateTextBox>(form, "txtActionEndTime").Value = DateTime.Now;
                    Field<Button>(dialog, "btnOk").PerformClick();
                });
                LookUp(main);
                // The node listed four requests before, and the new one makes five.
                Assert.Equal(5, grid.CountRows);
                Select(grid, "Tiskárna v recepci netiskne");
                Assert.Equal(Request.TRequestStatus.Solved, grid.SelectedItem.RequestStatus);

                // Closing asks for confirmation, which is answered Yes; a closed request leaves
                // the Unclosed list, so the count falls back to four.
                Answering(DialogResult.Yes, () => Menu(grid, Texts.MniCloseRequest));
                LookUp(main);
                Assert.Equal(4, grid.CountRows);
            }
        }

        [Fact]
        public void ClosedRequestIsOpenedForEditingOnlyWithTheRightToOpenClosedRequests()
        {
            HelpDeskApplication application = DemoDatabase.LogOn();
            LanmeRel.Core.Business.EmployeeUser demo = application.UserEmployee;
            // The user's single role is marked for deletion and role 2 is added, so after the save
            // the user holds role 2 only.
            demo.Roles.Single().IsForDelete = true;
            demo.Roles.Add(new LanmeRel.Core.Business.UserRole(application, demo, application.Roles.GetById(2)));
            demo.Roles.Save();
            // The second logon by id comes after the save, so the main window opens for the user
            // with the changed roles.
            application.LogonUser(new LanmeRel.Core.Data.Remoting.AuthenticationResult { IdUser = 1 });
            using (MainForm main = Open(application, Texts.All))
            {
                RequestGrid grid = Screens.All<RequestGrid>(main).Single();
                Select(grid, "V hale B nefungují síťové zásuvky 12 až 24.");
                // With role 2 alone, Edit is enabled for the first request and disabled for the
                // second.
                Assert.True(GridContextMenu(grid).Items.Cast<ToolStripItem>().Single(i => i.Text == CoreTexts.Edit).Enabled);
                Select(grid, "Od rána nefunguje linka 214 v účtárně.");
                Assert.False(GridContextMenu(grid).Items.Cast<ToolStripItem>().Single(i => i.Text == CoreTexts.Edit).Enabled);
            }
        }

        [Fact]
        public void RequestFilterNarrowsTheGrid()
        {
            using (MainForm main = Open(DemoDatabase.LogOn(), Texts.Unclosed))
            {
                RequestGrid grid = Screens.All<RequestGrid>(main).Single();
                RequestFilter filter = Screens.All<RequestFilter>(main).Single();
                // chkClosed is disabled on the Unclosed node.
                Assert.False(Field<CheckBox>(filter, "chkClosed").Enabled);
                Field<TextBox>(filter, "txtDescription").Text = "Wi-Fi";
                LookUp(main);
                // A part of the description narrows the list to request 5 alone.
                Assert.Equal(new int?[] { 5 }, Rows(grid).Select(request => request.Id));

                // Clear resets the filter; unticking chkOpened then leaves requests 3 and 2, which
                // are sorted before comparing so the grid's order does not matter.
                filter.Clear();
                Field<CheckBox>(filter, "chkOpened").Checked = false;
                LookUp(main);
                Assert.Equal(new int?[] { 3, 2 }, Rows(grid).Select(request => request.Id).OrderByDescending(id => id));
            }
        }

        [Fact]
        public void MessageTurnedIntoARequestIsMarkedProcessed()
        {
            HelpDeskApplication application = DemoDatabase.LogOn();
            using (MainForm main = Open(application, Texts.Delivered2))
            {
                MessengerGrid grid = Screens.All<MessengerGrid>(main).Single();
                Select(grid, "Dotaz na nastavení VLAN");
                // With no row selected, CreateRequest is disabled; the row is selected again
                // before the item is used.
                Screens.All<DataGridView>(grid).Single().ClearSelection();
                Assert.False(GridContextMenu(grid).Items.Cast<ToolStripItem>().Single(i => i.Text == Texts.CreateRequest).Enabled);
                Select(grid, "Dotaz na nastavení VLAN");
                WithDialog<RequestControl>(() => Menu(grid, Texts.CreateRequest), dialog => Field<Button>(dialog, "btnOk").PerformClick());

                // The message row is marked processed. The new request, read as id 6, takes
                // agreement 1002 and a customer communication that carries the message text.
                Assert.True(grid.SelectedItem.Processed);
                Request request = Stored(application, 6);
                Assert.Equal(1002, request.Agreement.Pin);
                Assert.Contains("VLAN", request.CustomerCommunications.Cast<CustomerCommunication>().Single().Description);
            }
        }

        [Fact]
        public void EmptyRequestTimeStopsTheSaveWithItsMessage()
        {
            using (MainForm main = Open(DemoDatabase.LogOn(), Texts.Unclosed))
            {
                RequestGrid grid = Screens.All<RequestGrid>(main).Single();
                WithDialog<RequestControl>(() => Menu(grid, CoreTexts.New), dialog =>
                {
                    // Type empties the request time and runs its validation as leaving the box
                    // would.
                    Type(Field<DateTextBox>(dialog.FormControl, "txtRequestTime"), "");
                    string message = Screens.AnsweringMessageBoxes(() => Field<Button>(dialog, "btnOk").PerformClick()).Single();
                    Assert.Contains(Texts.FoundationTime, message);
                    // State Storno shows the OK was refused and the dialog is still open, so it is
                    // closed here; WithDialog closes it only when drive throws.
                    Assert.Equal(OperationResult.Storno, dialog.State);
                    dialog.Close();
                });
                // The refused request was not saved, so the list still has four rows.
                Assert.Equal(4, grid.CountRows);
            }
        }

        [Fact]
        public void TechniciansXButtonEmptiesTheBoxAndATechnicianWithoutHandleTimeIsRefused()
        {
            HelpDeskApplication application = DemoDatabase.LogOn();
            using (MainForm main = Open(application, Texts.Unclosed))
            {
                RequestGrid grid = Screens.All<RequestGrid>(main).Single();
                WithDialog<RequestControl>(() => Menu(grid, CoreTexts.New), dialog =>
                {
                    TextBoxWithDetail technician = Field<TextBoxWithDetail>(dialog.FormControl, "txtTechnicianName");
                    ((TabControl)technician.Parent.Parent).SelectedTab = (TabPage)technician.Parent;
                    technician.Text = application.Employees.GetById(2).UniqueText;
                    technician.Tag = application.Employees.GetById(2);
                    // deleteButton1 is the box's X button, and it clears both the shown text and
                    // the employee kept in Tag.
                    Field<Button>(technician, "deleteButton1").PerformClick();
                    Assert.Equal("", technician.Text);
                    Assert.Null(technician.Tag);

                    Field<TextBox>(dialog.FormControl, "txtFailureDescription").Text = "Technik bez času převzetí";
                    // A technician set without any handle time is refused with a message naming
                    // the handle time.
                    technician.Tag = application.Employees.GetById(2);
                    string message = Screens.AnsweringMessageBoxes(() => Field<Button>(dialog, "btnOk").PerformClick()).Single();
                    Assert.Contains(Texts.HandleTime, message);
                    Assert.Equal(OperationResult.Storno, dialog.State);
                    dialog.Close();
                });
                Assert.Equal(4, grid.CountRows);
            }
        }

        [Fact]
        public void AgreementChosenOnANewRequestStaysAndBringsItsCustomer()
        {
            HelpDeskApplication application = DemoDatabase.LogOn();
            using (MainForm main = Open(application, Texts.Unclosed))
            {
                RequestGrid grid = Screens.All<RequestGrid>(main).Single();
                WithDialog<RequestControl>(() => Menu(grid, CoreTexts.New), dialog =>
                {
                    ComboBox pin = Field<ComboBox>(dialog.FormControl, "cboAgreementPin");
                    // The agreement is picked by its PIN alone; after OK the stored request
                    // carries both the agreement's name and its customer.
                    pin.SelectedIndex = pin.FindString("1002");
                    Field<Button>(dialog, "btnOk").PerformClick();
                });
                Request request = Stored(application, 6);
                Assert.Equal(new[] { "Správa sítě Beta", "Beta Strojírny a.s." }, new[] { request.AgreementName, request.CustomerName });
            }
        }

        [Fact]
        public void TechniciansEvaluationIsSavedWithItsOwnTechnologysEquipmentAndFailure()
        {
            HelpDeskApplication application = DemoDatabase.LogOn();
            using (MainForm main = Open(application, Texts.Unclosed))
            {
                RequestGrid grid = Screens.All<RequestGrid>(main).Single();
                WithDialog<RequestControl>(() => Menu(grid, CoreTexts.New), dialog =>
                {
                    // Each pair is a combo field name and the start of the item text to pick,
                    // worked in the order technology, equipment, failure.
                    foreach (string[] pick in new[] { new[] { "cboTechnologyTechnician", "Telefonní" }, new[] { "cboEquipmentTechnician", "Ústředna" }, new[] { "cboFailureTechnician", "Výpadek ústředny" } })
                    {
                        ComboBox box = Field<ComboBox>(dialog.FormControl, pick[0]);
                        box.SelectedIndex = box.FindString(pick[1]);
                    }
                    Field<Button>(dialog, "btnOk").PerformClick();
                });
                Request request = Stored(application, 6);
                // The stored names are full item texts that start with the picked text. The ?.
                // keeps a missing object as null, so the assert shows which one is absent.
                Assert.Equal(new[] { "Ústředna OmniPCX", "Výpadek ústředny" }, new[] { request.EquipmentTechnician?.Name, request.FailureTechnician?.Name });
            }
        }

        [Fact]
        public void ProjectsXButtonTakesTheProjectAndItsNameOffTheRequestsRow()
        {
            HelpDeskApplication application = DemoDatabase.LogOn();
            using (MainForm main = Open(application, Texts.Unclosed))
            {
                RequestGrid grid = Screens.All<RequestGrid>(main).Single();
                Select(grid, "V hale B nefungují síťové zásuvky 12 až 24.");
                WithDialog<RequestControl>(() => Menu(grid, CoreTexts.Edit), dialog =>
                {
                    // The X button of the project box takes the project off the edited request
                    // before OK.
                    Field<Button>(Field<TextBoxWithDetail>(dialog.FormControl, "txtProjectName"), "deleteButton1").PerformClick();
                    Field<Button>(dialog, "btnOk").PerformClick();
                });
                DataGridViewRow row = Screens.All<DataGridView>(grid).Single().SelectedRows[0];
                // Columns 5 and 6 of the selected row now read empty, and the request loaded anew
                // has no project id.
                Assert.Equal(new[] { "", "" }, new[] { Convert.ToString(row.Cells[5].Value), Convert.ToString(row.Cells[6].Value) });
                Assert.Null(Stored(application, 3).IdProject);
            }
        }

        [Fact]
        public void DeliveredMessagesAreFoundByTheDayTypedInTheFilter()
        {
            using (MainForm main = Open(DemoDatabase.LogOn(), Texts.Delivered2))
            {
                // The day is typed as digits, day first; the look-up then lists only the message
                // delivered that day, with its text in column 4.
                Field<DateTextBox>(Screens.All<DeliveredMessageFilter>(main).Single(), "txtDeliveredTime").Text = "18112025";
                LookUp(main);
                Assert.Equal(new object[] { "Dotaz na nastavení VLAN" },
                    Screens.All<DataGridView>(main).Single().Rows.Cast<DataGridViewRow>().Select(row => row.Cells[4].Value));
            }
        }

        [Fact]
        public void AlarmMessageRequestTakesTheInstallationsCustomerAndAgreement()
        {
            HelpDeskApplication application = DemoDatabase.LogOn();
            // A new delivered message of request type 3 names an installation code; the request
            // created from it takes that installation's customer, agreement and technology.
            new DeliveredMessage(application, application.RequestTypes.Cast<RequestType>().Single(t => t.Id == 3), DateTime.Now, "BETA-SW-01", "ALARM: port", "Port 12").Save();
            using (MainForm main = Open(application, Texts.Delivered2))
            {
                MessengerGrid grid = Screens.All<MessengerGrid>(main).Single();
                Select(grid, "ALARM: port");
                WithDialog<RequestControl>(() => Menu(grid, Texts.CreateRequest), dialog => Field<Button>(dialog, "btnOk").PerformClick());

                Request request = Stored(application, 6);
                Assert.Equal(new object[] { "Páteřní přepínač Beta", 2, 1002, 2 },
                    new object[] { request.InstallationName, request.Customer.Id, request.Agreement.Pin, request.Technology.Id });
            }
        }

        [Fact]
        public void SolvingARequestWithAnOpenEscalationIsRefusedWithItsMessage()
        {
            HelpDeskApplication application = DemoDatabase.LogOn();
            using (MainForm main = Open(application, Texts.Unclosed))
            {
                RequestGrid grid = Screens.All<RequestGrid>(main).Single();
                Select(grid, "V hale B nefungují síťové zásuvky 12 až 24.");
                WithDialog<RequestControl>(() => Menu(grid, CoreTexts.Edit), dialog =>
                {
                    // The end time would solve the request, but an escalation is still open, so OK
                    // shows a single message about it and the state is Storno.
                    Field<DateTextBox>(dialog.FormControl, "txtActionEndTime").Value = DateTime.Now;
                    Assert.Contains("eskalace", Screens.AnsweringMessageBoxes(() => Field<Button>(dialog, "btnOk").PerformClick()).Single());
                    Assert.Equal(OperationResult.Storno, dialog.State);
                    dialog.Close();
                });
                // The stored request keeps status Forwarded, so nothing was saved.
                Assert.Equal(Request.TRequestStatus.Forwarded, Stored(application, 3).RequestStatus);
            }
        }

        [Fact]
        public void EscalationAndCustomerCommunicationAreSavedWithTheRequest()
        {
            HelpDeskApplication application = DemoDatabase.LogOn();
            using (MainForm main = Open(application, Texts.Unclosed))
            {
                RequestGrid grid = Screens.All<RequestGrid>(main).Single();
                Select(grid, "V hale B nefungují síťové zásuvky 12 až 24.");
                WithDialog<RequestControl>(() => Menu(grid, CoreTexts.Edit), dialog =>
                {
                    // Tab selects the page, lets it load and returns the grid whose context menu
                    // opens the nested dialog.
                    Control escalations = Tab(dialog, "tpgEscalation", "requestEscalationGrid");
                    // The nested WithDialog finds its dialog by control type, so the outer
                    // RequestControl dialog, still open, is not taken for it.
                    WithDialog<RequestEscalationControl>(() => Menu(escalations, CoreTexts.New), escalation =>
                    {
                        Field<ComboBox>(escalation.FormControl, "cboTechnicianLocality").SelectedIndex = 1;
                        Field<ComboBoxWithDetail>(escalation.FormControl, "cboTechnicianName").ComboBox.SelectedIndex = 1;
                        Field<Button>(escalation, "btnOk").PerformClick();
                    });
                    Control communications = Tab(dialog, "tpgCustomerCommunication", "requestCustomerCommunicationGrid");
                    WithDialog<RequestCommunicationControl>(() => Menu(communications, CoreTexts.New), communication =>
                    {
                        Field<ComboBox>(communication.FormControl, "cboCommunicationType").SelectedIndex = 1;
                        // Type runs each box's validation as leaving it would, before the OK is
                        // pressed.
                        Type(Field<TextBox>(communication.FormControl, "txtPerson"), "Tomáš Veselý");
                        Type(Field<TextBox>(communication.FormControl, "txtDescription"), "Zásuvky stále nefungují");
                        Field<Button>(communication, "btnOk").PerformClick();
                    });
                    Field<Button>(dialog, "btnOk").PerformClick();
                });
                Request request = Stored(application, 3);
                // Adding one escalation gives a count of two, so the stored request had one
                // before.
                Assert.Equal(2, request.Escalations.Count);
                Assert.Contains(request.CustomerCommunications.Cast<CustomerCommunication>(), c => c.Description == "Zásuvky stále nefungují");
            }
        }

        [Fact]
        public void AttachmentIsStoredAndAFileOfTheSameNameReplacesIt()
        {
            HelpDeskApplication application = DemoDatabase.LogOn();
            // The temp file name is unique, and the second pass writes different content under the
            // same name.
            string file = Path.Combine(Path.GetTempPath(), "protokol-" + Guid.NewGuid().ToString("N") + ".txt");
            using (MainForm main = Open(application, Texts.Unclosed))
            {
                RequestGrid grid = Screens.All<RequestGrid>(main).Single();
                Select(grid, "V hale B nefungují síťové zásuvky 12 až 24.");
                List<string> questions = null;
                // Both passes attach the same file name: the first adds it, and the second asks
                // whether to replace it, which is answered Yes.
                foreach (string content in new[] { "první", "druhá" })
                {
                    File.WriteAllText(file, content);
                    WithDialog<RequestControl>(() => Menu(grid, CoreTexts.Edit), dialog =>
                    {
                        Control attachments = Tab(dialog, "tpgAttachments", "attachmentGrid");
                        // PickingFile confirms the file dialog that New opens, and Answering
                        // answers any message box with Yes. questions is reassigned on each pass,
                        // so it ends with the second pass's boxes.
                        questions = Answering(DialogResult.Yes, () => PickingFile(file, () => Menu(attachments, CoreTexts.New)));
                        Field<Button>(dialog, "btnOk").PerformClick();
                    });
                }
                // Only the replace question of the second pass is shown, and it names the file.
                Assert.Contains(Path.GetFileName(file), questions.Single());
                Attachment attachment = Stored(application, 3).Attachments.Cast<Attachment>().Single(a => a.Name == Path.GetFileName(file));
                // The stored content is the second pass's text, and Single would fail on two
                // attachments of that name, so the old one was replaced.
                Assert.Equal("druhá", System.Text.Encoding.UTF8.GetString(attachment.Content));
                attachment.Delete();
            }
            File.Delete(file);
        }

        [Fact]
        public void AttachmentWhoseWriteFailedIsWrittenWhenSavedAgain()
        {
            Request request = Stored(DemoDatabase.LogOn(), 3);
            string name = "zapis-" + Guid.NewGuid().ToString("N") + ".txt";
            // A folder standing where the file goes makes the server's write fail.
            string path = Path.Combine(Path.GetDirectoryName(Path.GetDirectoryName(typeof(DemoDatabase).Assembly.Location)), "Attachments", "Requests\\3", name);
            // A directory at the file's path makes the server's write throw, and Save passes that
            // failure to the caller.
            Directory.CreateDirectory(path);
            Attachment attachment = new Attachment(name, DateTime.Now, System.Text.Encoding.UTF8.GetBytes("zápis"), request.Attachments);
            Assert.ThrowsAny<Exception>(() => attachment.Save());
            // With the folder gone, saving the same attachment object again writes the file to
            // that path.
            Directory.Delete(path);
            attachment.Save();
            Assert.Equal("zápis", File.ReadAllText(path));
            File.Delete(path);
        }

        private static MainForm Open(HelpDeskApplication application, string node)
        {
            MainForm main = new MainForm(application);
            main.Show();
            Application.DoEvents();
            TreeView tree = Screens.All<TreeView>(main).Single();
            // Single requires the node text to occur once in the whole tree.
            tree.SelectedNode = Screens.Descendants(tree.Nodes).Single(n => n.Text == node);
            Application.DoEvents();
            // This Open also presses Look up, so the grid is already filled when a test starts.
            LookUp(main);
            return main;
        }

        private static void LookUp(Control main)
        {
            Screens.All<Button>(main).Single(button => button.Text == CoreTexts.LookUp).PerformClick();
        }

        private static void Menu(Control grid, string item)
        {
            // The item text must occur once in the menu. PerformClick runs the item without
            // showing the menu and blocks while any dialog it opens is modal.
            GridContextMenu(grid).Items.Cast<ToolStripItem>().Single(i => i.Text == item).PerformClick();
        }

        private static ContextMenuStrip GridContextMenu(Control grid)
        {
            return (ContextMenuStrip)grid.GetType().GetProperty("GridContextMenu").GetValue(grid);
        }

        private static void Select(Control grid, string text)
        {
            DataGridView view = Screens.All<DataGridView>(grid).Single();
            view.ClearSelection();
            // A row is taken when any of its cells equals the text; string Equals matches only
            // string cell values, and First takes the first such row.
            view.Rows.Cast<DataGridViewRow>().First(row => row.Cells.Cast<DataGridViewCell>().Any(c => text.Equals(c.Value))).Selected = true;
        }

        private static Request[] Rows(Control grid)
        {
            // Each grid row carries its Request object in Tag.
            return Screens.All<DataGridView>(grid).Single().Rows.Cast<DataGridViewRow>().Select(row => (Request)row.Tag).ToArray();
        }

        private static Request Stored(HelpDeskApplication application, int id)
        {
            // A new Requests collection filled from storage, so the check reads saved data and not
            // objects held by the grid or the dialog.
            Requests requests = new Requests(application);
            requests.Fill();
            return requests.Cast<Request>().Single(request => request.Id == id);
        }

        private static Control Tab(FormWindow dialog, string page, string grid)
        {
            // DoEvents lets the tab change be handled before the grid field is returned.
            Field<TabControl>(dialog.FormControl, "tabRequest").SelectedTab = Field<TabPage>(dialog.FormControl, page);
            Application.DoEvents();
            return Field<Control>(dialog.FormControl, grid);
        }

        /// <summary>
        /// Types the text and leaves the box, as the user does before pressing OK.
        /// </summary>
        private static void Type(Control box, string text)
        {
            box.Text = text;
            // OnValidating is protected; invoking it raises Validating on the box, so its
            // validation handlers run as when the user leaves it.
            typeof(Control).GetMethod("OnValidating", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { new CancelEventArgs() });
        }

        /// <summary>
        /// Runs the action; the file dialog it opens is given the path and confirmed.
        /// </summary>
        private static void PickingFile(string path, Action action)
        {
            using (Timer timer = new Timer())
            {
                timer.Interval = 50;
                timer.Tick += delegate
                {
                    // The file dialog runs as a form of type DialogForm, and its private owner
                    // field holds the FileDialog.
                    Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "DialogForm");
                    if (form == null)
                    {
                        return;
                    }
                    timer.Stop();
                    // The path goes into the file name combo, and the open/save button is pressed,
                    // as a user types and confirms.
                    object dialog = form.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                    ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog)).Text = path;
                    ((Button)typeof(FileDialog).GetField("openSaveButton", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog)).PerformClick();
                };
                timer.Start();
                action();
            }
        }

        private static T Field<T>(object owner, string name)
        {
            // Only non-public instance fields declared on the runtime type are found; an unknown
            // name throws NullReferenceException.
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>
        /// Runs the action that opens a modal FormWindow dialog, and drives the dialog once it shows.
        /// </summary>
        private static void WithDialog<TControl>(Action open, Action<FormWindow> drive)
        {
            Exception failure = null;
            using (Timer timer = new Timer())
            {
                timer.Interval = 50;
                timer.Tick += delegate
                {
                    // The dialog is found by the type of its form control, so a dialog already
                    // open with another control type is not mistaken for it.
                    FormWindow dialog = Application.OpenForms.OfType<FormWindow>().FirstOrDefault(form => form.Visible && form.FormControl is TControl);
                    if (dialog == null)
                    {
                        return;
                    }
                    timer.Stop();
                    try
                    {
                        // On success drive must close the dialog itself, by an OK that passes or
                        // by Close; otherwise the modal loop goes on and open does not return.
                        drive(dialog);
                    }
                    catch (Exception e)
                    {
                        failure = e;
                        // On failure the dialog is closed here so that open returns and the
                        // failure can be rethrown.
                        dialog.Close();
                    }
                };
                timer.Start();
                open();
            }
            if (failure != null)
            {
                // The inner message is copied into the outer one, so the test output shows it
                // directly.
                throw new Exception("In the dialog: " + failure.Message, failure);
            }
        }

        /// <summary>
        /// Runs the action; each message box it opens is answered with the given result. Returns
        /// their texts.
        /// </summary>
        private static List<string> Answering(DialogResult answer, Action action)
        {
            List<string> texts = new List<string>();
            using (Timer timer = new Timer())
            {
                timer.Interval = 50;
                timer.Tick += delegate
                {
                    // The open forms are copied before the loop, since answering closes a box and
                    // changes OpenForms.
                    foreach (Form box in Application.OpenForms.Cast<Form>().ToList())
                    {
                        // Message boxes are recognised by their private msgbox_text field rather
                        // than by type name.
                        FieldInfo text = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                        if (text != null && box.Visible)
                        {
                            texts.Add((string)text.GetValue(box));
                            // Setting DialogResult on a modal form closes it; the timer keeps
                            // running, so boxes opened later are answered too.
                            box.DialogResult = answer;
                        }
                    }
                };
                timer.Start();
                action();
            }
            return texts;
        }
    }
}
