/*
 * Drives the help-desk main window through its WinForms screens against the demo database, then
 * checks both what the screens show and what is stored. Each test logs on, opens the main window
 * at a tree path with Open, and acts through the grid context menu items that Menu reaches by
 * reflection. Actions that open modal dialogs or message boxes run inside InDialogs or Answering.
 * Their timers tick while those dialogs pump messages, fill each dialog, press OK or the first
 * button, and collect the message texts. Field reads private fields of forms and controls by name,
 * so renaming such a field breaks these tests. Stored results are checked by filling fresh
 * business collections instead of reading the grids.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using LanmeRel.Core;
using LanmeRel.Core.Resources;
using LanmeRel.Framework.Business;
using LanmeRel.HelpDesk.Resources;
using LanmeRel.HelpDesk;
using LanmeRel.HelpDesk.Business;
using LanmeRel.HelpDesk.Forms;
using LanmeRel.HelpDesk.Forms.CodeLists;
using LanmeRel.Core.Business;
using LanmeRel.Core.Data.Remoting;
using LanmeRel.Core.UI;
using Xunit;

namespace LanmeRel.Tests
{
    public class AdministrationScreenTests
    {
        [Fact]
        public void BankHolidayIsAddedEditedAndDeletedThroughItsList()
        {
            HelpDeskApplication application = DemoDatabase.LogOn();
            using (MainForm main = Open(application, Texts.CodeLists, Texts.BankHolidays))
            {
                BankHolidayGrid grid = Screens.All<BankHolidayGrid>(main).Single();
                // Counted first, so the grid can be checked for one more row after New and the
                // same count again after Delete.
                int rows = grid.CountRows;
                // Item 0 is New; an empty list of texts means saving the dialog showed no message
                // box.
                Assert.Empty(InDialogs(() => Menu(grid, 0).PerformClick(), dialog => Type(dialog, "txtDate", "24.12.2031 00:00")));
                Assert.Equal(rows + 1, grid.CountRows);

                // Edit (item 1) and later Delete (item 3) act on the grid's current row, and the
                // test expects that row to be the holiday just added; if it were another row, a
                // 2031 holiday would still be stored at the final check.
                Assert.Empty(InDialogs(() => Menu(grid, 1).PerformClick(), dialog => Type(dialog, "txtDate", "31.12.2031 00:00")));
                BankHolidays stored = new BankHolidays(application);
                stored.Fill();
                Assert.Contains(stored, holiday => holiday.Date == new DateTime(2031, 12, 31));

                // Answering presses the first button of the delete confirmation, and Single
                // asserts that this was the only message shown.
                Assert.Single(Answering(() => Menu(grid, 3).PerformClick()));
                stored.Fill();
                Assert.DoesNotContain(stored, holiday => holiday.Date.Year == 2031);
                Assert.Equal(rows, grid.CountRows);
            }
        }

        [Fact]
        public void RolePermissionGrantedInTheRoleFormTakesEffectForItsUser()
        {
            HelpDeskApplication application = DemoDatabase.LogOn();
            using (MainForm main = Open(application, Texts.Administration, CoreTexts.Roles))
            {
                RolesGrid roles = Screens.All<RolesGrid>(main).Single();
                Select(roles, role => ((Role)role).Id == 2);
                InDialogs(() => Menu(roles, 1).PerformClick(), dialog =>
                {
                    Field<TabControl>(dialog.FormControl, "tabRole").SelectedIndex = 1;
                    DataGridView permissions = Screens.All<DataGridView>(Field<Control>(dialog.FormControl, "permissionGrid")).First();
                    // The row is found by Locality's display name and action number 0, and Single
                    // throws if there is none or more than one. The test sees the effect of cell 2
                    // later, through the Locality list's New item.
                    permissions.Rows.Cast<DataGridViewRow>().Single(row => ((Permission)row.Tag).ObjectName == PersistentClassInfo.GetDisplayName(typeof(Locality), application)
                        && ((Permission)row.Tag).ActionNumber == 0).Cells[2].Value = true;
                });
            }

            EmployeeUser demo = application.UserEmployee;
            // The user's only role is marked for deletion (Single throws on any other count) and
            // role 2 is added, so after Save role 2 alone gives the user's permissions.
            demo.Roles.Single().IsForDelete = true;
            demo.Roles.Add(new UserRole(application, demo, application.Roles.GetById(2)));
            demo.Roles.Save();
            // Logging on again as user 1, the same employee, has the application read the changed
            // roles; the windows opened below build their menus after that.
            application.LogonUser(new AuthenticationResult { IdUser = 1 });
            using (MainForm main = Open(application, Texts.CodeLists, Texts.Localities))
            {
                Assert.True(Menu(Screens.All<LocalityGrid>(main).Single(), 0).Enabled);
            }
            using (MainForm main = Open(application, Texts.CodeLists, Texts.ProjectGroups))
            {
                // Project groups keep New disabled, so the enabled item above comes from the
                // granted Locality permission and not from role 2 allowing every list.
                Assert.False(Menu(Screens.All<ProjectGroupGrid>(main).Single(), 0).Enabled);
            }
        }

        [Fact]
        public void NewEmployeeLoginWithItsRoleIsNotSavedWithoutTheLicencesUserCount()
        {
            HelpDeskApplication application = DemoDatabase.LogOn();
            using (MainForm main = Open(application, Texts.Administration, Texts.Users, Texts.Employees))
            {
                EmployeeUserGrid logins = Screens.All<EmployeeUserGrid>(main).Single();
                // There are two user actions. The first fills the login dialog; the second runs in
                // the role picker, which New (item 0) of the dialog's role grid opens inside it.
                List<string> shown = InDialogs(() => Menu(logins, 0).PerformClick(), dialog =>
                {
                    Field<ComboBox>(dialog.FormControl, "cboEmployee").SelectedIndex = 1;
                    Type(dialog, "txtUserName", "novak");
                    Type(dialog, "txtPassword", "tajne");
                    Field<TabControl>(dialog.FormControl, "tabLogin").SelectedIndex = 1;
                    ApplicationUserControl roles = Field<ApplicationUserControl>(dialog.FormControl, "roleGrid");
                    Menu(roles, 0).PerformClick();
                    // This runs after the picker has closed with OK, so the grid's first row
                    // already holds the chosen role.
                    Assert.Equal("Operátor", ((UserRole)Screens.All<DataGridView>(roles).First().Rows[0].Tag).Role.Name);
                }, picker => Select(Screens.All<RolesGrid>(picker).Single(), role => ((Role)role).Id == 2));

                // Save asks the licence for its user count; with no licence loaded that read fails.
                Assert.Equal(new[] { Record.Exception(() => T110.Instance.GetKeyCount()).Message }, shown);
                Assert.Equal(1, logins.CountRows);
                EmployeeUsers stored = new EmployeeUsers(application);
                stored.Fill();
                Assert.DoesNotContain(stored, login => login.LoginName == "novak");
            }
        }

        [Fact]
        public void CustomerLoginGivenItsAgreementByPinFirstKeepsItAndTakesItsCustomer()
        {
            using (MainForm main = Open(DemoDatabase.LogOn(), Texts.Administration, Texts.Users, Texts.Customers))
            {
                string pin = null, customer = null;
                InDialogs(() => Menu(Screens.All<LanmeRel.HelpDesk.Forms.Lists.UserGrid>(main).Single(), 0).PerformClick(), dialog =>
                {
                    ComboBox pins = Field<ComboBox>(dialog.FormControl, "cboAgreementPin");
                    // FindIndex gives -1 when no item reads 1002, which selects nothing; the check
                    // on pin below is what then fails.
                    pins.SelectedIndex = pins.Items.Cast<object>().ToList().FindIndex(item => item.ToString() == "1002");
                    pin = pins.Text;
                    customer = Field<ComboBox>(dialog.FormControl, "cboCustomerIc").Text;
                });
                Assert.Equal("1002", pin);
                Assert.Equal("23456789", customer);
            }
        }

        [Fact]
        public void PasswordChangeRefusesAWrongOldPassword()
        {
            HelpDeskApplication application = DemoDatabase.LogOn();
            string hash = application.UserEmployee.PasswordHash;
            using (MainForm main = Open(application, Texts.Requests))
            {
                List<string> shown = InDialogs(() => Field<ToolStripMenuItem>(main, "mniChangePassword").PerformClick(), dialog =>
                {
                    Type(dialog, "txtOriginalPassword", "spatne");
                    Type(dialog, "txtNewPassword", "nove");
                    Type(dialog, "txtConfirmNewPassword", "nove");
                });

                Assert.Equal(new[] { CoreTexts.WrongOriginalPassword }, shown);
                EmployeeUsers stored = new EmployeeUsers(application);
                stored.Fill();
                Assert.Equal(hash, stored.GetById(1).PasswordHash);
            }
        }

        [Fact]
        public void ListExportedToExcelHoldsItsRows()
        {
            HelpDeskApplication application = DemoDatabase.LogOn();
            string folder = CoreConstants.CreateTemporaryFileDirectory(application.ProductName);
            // Existing files are noted so that the export's file is the single new one found
            // below.
            string[] before = Directory.GetFiles(folder, "*.csv");
            using (MainForm main = Open(application, Texts.CodeLists, Texts.Localities))
            {
                // The file is written, then opened in its program: Mono here has no program for it.
                Exception opening = Record.Exception(() => Menu(Screens.All<LocalityGrid>(main).Single(), 4).DropDownItems[0].PerformClick());
                Assert.True(opening == null || opening is Win32Exception);
            }

            // Single throws unless the export added exactly one csv file.
            string[] lines = File.ReadAllLines(Directory.GetFiles(folder, "*.csv").Except(before).Single(), Encoding.Default);
            Assert.Equal(CoreTexts.Code + ";" + Texts.Contact, lines[0]);
            Assert.Equal(4, lines.Length);
            Assert.Contains("BRN;Brno - pobočka, tel. 543 210 987", lines);
        }

        /// <summary>The main window, shown, with the node of the given path selected.</summary>
        private static MainForm Open(HelpDeskApplication application, params string[] path)
        {
            MainForm main = new MainForm(application);
            // Show followed by DoEvents lets the window finish loading before its tree is
            // searched.
            main.Show();
            Application.DoEvents();
            TreeNodeCollection nodes = Screens.All<TreeView>(main).Single().Nodes;
            TreeNode node = null;
            // Each title must match exactly one child of the previous node, or Single throws; an
            // empty path leaves node null, so the selection below throws.
            foreach (string title in path)
            {
                node = nodes.Cast<TreeNode>().Single(n => n.Text == title);
                nodes = node.Nodes;
            }
            node.TreeView.SelectedNode = node;
            Application.DoEvents();
            return main;
        }

        /// <summary>The grid's context menu item: 0 New, 1 Edit, 2 View, 3 Delete, 4 Export.</summary>
        private static ToolStripMenuItem Menu(ApplicationUserControl grid, int index)
        {
            // The property is looked up on the grid's runtime type, so a grid without a public
            // GridContextMenu fails here with a NullReferenceException.
            return (ToolStripMenuItem)((ContextMenuStrip)grid.GetType().GetProperty("GridContextMenu").GetValue(grid)).Items[index];
        }

        /// <summary>Selects the grid's row whose object answers the test, as a click on it does.</summary>
        private static void Select(ApplicationUserControl grid, Func<object, bool> row)
        {
            DataGridView view = Screens.All<DataGridView>(grid).First();
            // Cleared first so that only the matching row stays selected; First throws if no row's
            // Tag passes the test.
            view.ClearSelection();
            view.Rows.Cast<DataGridViewRow>().First(r => row(r.Tag)).Selected = true;
        }

        /// <summary>Types the text into the edit control's box as a user does: focus, then text.</summary>
        private static void Type(FormWindow dialog, string box, string text)
        {
            Control control = Field<Control>(dialog.FormControl, box);
            control.Focus();
            control.Text = text;
        }

        private static T Field<T>(object owner, string name)
        {
            // GetField does not return private fields declared on base classes, so the loop walks
            // up the chain. A name that no class declares ends in a NullReferenceException once
            // the walk passes object.
            for (Type type = owner.GetType(); ; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
                if (field != null)
                {
                    return (T)field.GetValue(owner);
                }
            }
        }

        /// <summary>Runs the action; each message box it shows is answered with its first button (Yes, OK).</summary>
        private static List<string> Answering(Action action)
        {
            List<string> texts = new List<string>();
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                // Boxes are matched by type name. ToList copies the open forms before any click,
                // because a click closes the box and changes Application.OpenForms.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.GetType().Name == "MessageBoxForm").ToList())
                {
                    texts.Add(Field<string>(box, "msgbox_text"));
                    Field<Button[]>(box, "buttons")[0].PerformClick();
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                // Disposed in finally so that a throwing action leaves no timer clicking boxes in
                // later tests.
                timer.Dispose();
            }
            return texts;
        }

        /// <summary>
        /// Runs the action; each form dialog it opens (one inside another too) is handed to the next
        /// user action and confirmed with OK, then closed if OK leaves it open. Returns the texts of
        /// the message boxes shown. Mono fires no timer inside its own tick: one timer a dialog.
        /// </summary>
        private static List<string> InDialogs(Action open, params Action<FormWindow>[] users)
        {
            List<FormWindow> handled = new List<FormWindow>();
            // Timer i serves users[i]. All of these timers run before open is called and share the
            // handled list.
            List<Timer> timers = users.Select((user, index) =>
            {
                Timer timer = new Timer();
                timer.Interval = 50;
                timer.Tick += delegate
                {
                    // The newest visible unhandled FormWindow is the innermost dialog; outer
                    // dialogs stay in handled while a nested one is open, so they are not picked
                    // again.
                    FormWindow dialog = Application.OpenForms.OfType<FormWindow>().LastOrDefault(form => form.Visible && !handled.Contains(form));
                    // Acting only when handled.Count equals the index hands dialogs to the users
                    // in the order they open. In the login test, timer 0 is still inside its tick
                    // when the picker opens, so timer 1 takes the picker.
                    if (dialog != null && handled.Count == index)
                    {
                        handled.Add(dialog);
                        user(dialog);
                        Button ok = Field<Button>(dialog, "btnOk");
                        ok.Focus();
                        ok.PerformClick();
                        // When a save is refused, OK leaves the dialog open; closing it ends its
                        // modal loop so that open can return.
                        if (dialog.Visible)
                        {
                            dialog.Close();
                        }
                    }
                };
                timer.Start();
                return timer;
            }).ToList();
            try
            {
                return Answering(open);
            }
            finally
            {
                timers.ForEach(timer => timer.Dispose());
            }
        }
    }
}
