/*
 * Drives the record screens of the main window end to end in a live WinForms session over the demo
 * data. Each test opens a tree node, creates or edits a record through the list's context menu,
 * checks the messages of a refused OK, and then finds the record again through the node's filter
 * and list. Modal dialogs and message boxes block the calling code, so the helpers start a 50 ms
 * WinForms timer before the blocking call; its ticks run inside the modal loop on the UI thread,
 * find the new window and drive or answer it. Controls are reached by their private field names
 * through reflection, so renaming a designer field breaks every test that names it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LanmeRel.Core.Resources;
using LanmeRel.HelpDesk.Resources;
using LanmeRel.HelpDesk;
using LanmeRel.HelpDesk.Business;
using LanmeRel.Core.UI;
using Xunit;

namespace LanmeRel.Tests
{
    /// <summary>
    /// The record screens as the user works them: a node of the main window, its list and filter,
    /// and the edit form that the list's New opens.
    /// </summary>
    public class RecordScreenTests
    {
        [Fact]
        public void EmployeeSavedWithAQualificationIsFoundByTheFilterAndNeedsAName()
        {
            // The using block disposes the main window, and with it its child controls, when the
            // test ends.
            using (MainForm main = Open(DemoDatabase.LogOn(), Texts.Employees))
            {
                List<string> refused = null;
                // Everything in this lambda runs inside the edit dialog opened by the list's New.
                // The nested New on the qualification tab opens a second dialog over it, which
                // Press tells apart because the outer one was already open before the press.
                New(main, form =>
                {
                    Pick(form, "cboLocality", "BRN");
                    Field<IntegerTextBox>(form, "txtPersonalNumber").Text = "2001";
                    Tab(form, "tpgQualification");
                    New(form, qualification =>
                    {
                        Pick(qualification, "cboTechnology", "Kamerové systémy");
                        Field<TextBox>(qualification, "txtEskalLevel").Text = "2";
                        // An empty list means the qualification dialog took its OK without showing
                        // any message box.
                        Assert.Empty(Ok(qualification));
                    });
                    // The name is still empty here, so this OK is refused and the dialog stays
                    // open for the next step; the messages are kept and checked after the dialog
                    // closes.
                    refused = Ok(form);
                    Field<TextBox>(form, "txtName").Text = "Malá Hana";
                    Assert.Empty(Ok(form));
                });
                // All messages of one refusal come in a single message box, each line ended by a
                // newline, so one missing field gives one string with one trailing newline.
                Assert.Equal(new[] { CoreTexts.FieldNotFillFormat(CoreTexts.Name) + "\n" }, refused);

                Control filter = Filter(main);
                Pick(filter, "cboTechnology", "Kamerové systémy");
                // With chkOnlyCurrent ticked, the technology filter lists only the employee
                // already stored with that qualification; the new one appears only once the box is
                // cleared.
                Assert.Equal(new[] { "Dvořák Martin" }, LookUp(main, 2));
                Field<CheckBox>(filter, "chkOnlyCurrent").Checked = false;
                Assert.Equal(new[] { "Dvořák Martin", "Malá Hana" }, LookUp(main, 2));
            }
        }

        [Fact]
        public void CustomerSavedWithAContactIsFoundByTheFilterAndNeedsAnIc()
        {
            HelpDeskApplication application = DemoDatabase.LogOn();
            using (MainForm main = Open(application, Texts.Customers))
            {
                List<string> refused = null;
                New(main, form =>
                {
                    Pick(form, "cboLocality", "OST");
                    Field<TextBox>(form, "txtName").Text = "Delta Doprava";
                    refused = Ok(form);
                    // Without an IC the first OK was refused; once it is filled, a contact is
                    // added on the contacts tab before the final OK.
                    Field<TextBox>(form, "txtIc").Text = "45678901";
                    Tab(form, "tpgContacts");
                    New(form, contact =>
                    {
                        Field<TextBox>(contact, "txtName").Text = "Jan Malý";
                        Assert.Empty(Ok(contact));
                    });
                    Assert.Empty(Ok(form));
                });
                Assert.Equal(new[] { CoreTexts.FieldNotFillFormat(Texts.Ic) + "\n" }, refused);

                Control filter = Filter(main);
                Pick(filter, "cboLocality", "OST");
                // Both customers of the picked locality are listed. The IC filter then matches a
                // part of the IC, here its last four digits, and leaves only the new customer.
                Assert.Equal(new[] { "Nemocnice Gama", "Delta Doprava" }, LookUp(main, 2));
                Field<TextBox>(filter, "txtIc").Text = "8901";
                Assert.Equal(new[] { "Delta Doprava" }, LookUp(main, 2));
                // The contact is read back through application.Customers, which shows it was kept
                // with the customer and not only shown in the dialog.
                Assert.Equal("Jan Malý", application.Customers.Single(customer => customer.Ic == "45678901").Contacts.Single().Name);
            }
        }

        [Fact]
        public void AgreementSavedWithServiceLevelAndContactIsFoundAsExpiredAndNeedsACustomer()
        {
            HelpDeskApplication application = DemoDatabase.LogOn();
            using (MainForm main = Open(application, Texts.Agreements))
            {
                List<string> refused = null;
                New(main, form =>
                {
                    Field<TextBox>(form, "txtName").Text = "Údržba výtahů";
                    Pick(form, "cboAgreementGroup", "Telekomunikace");
                    Pick(form, "cboAgreementType", "Objednávka");
                    // The expiry is typed as eight digits, day first. It lies in the past, which
                    // is why the filter later lists the agreement under rdbInvalid and not under
                    // rdbValid.
                    Field<DateBox>(form, "txtExpireDate").Text = "01012020";
                    // No customer is chosen yet, so this OK is refused with the customer message
                    // only.
                    refused = Ok(form);
                    Pick(form, "cboCustomerLocality", "PRG");
                    // The customer name box is a ComboBoxWithDetail whose inner ComboBox holds the
                    // items, so Pick goes through its ComboBox property.
                    Pick(Field<ComboBoxWithDetail>(form, "cboCustomerName").ComboBox, "Alfa Logistika s.r.o.");
                    Tab(form, "tpgServiceLevels");
                    // On the service-level and contact tabs New opens a picker list, not an edit
                    // form; Choose selects the row by its first cell and the picker's OK takes it
                    // over.
                    New(form, picker => { Choose(picker, "Konzultace"); Assert.Empty(Ok(picker)); });
                    Tab(form, "tpgContacts");
                    New(form, picker => { Choose(picker, "Jana Bílá"); Assert.Empty(Ok(picker)); });
                    Assert.Empty(Ok(form));
                });
                Assert.Equal(new[] { CoreTexts.FieldNotFillFormat(Texts.Customer) + "\n" }, refused);

                Control filter = Filter(main);
                Field<TextBox>(filter, "txtName").Text = "výtah";
                Field<RadioButton>(filter, "rdbValid").Checked = true;
                Assert.Empty(LookUp(main, 1));
                Field<RadioButton>(filter, "rdbInvalid").Checked = true;
                Assert.Equal(new[] { "Údržba výtahů" }, LookUp(main, 1));
                // Reading the agreement back through application.Agreements checks that both child
                // rows were kept with it.
                Agreement saved = application.Agreements.Single(agreement => agreement.Name == "Údržba výtahů");
                Assert.Equal("Konzultace", saved.ServiceLevels.Single().ServiceLevel.Name);
                Assert.Equal("Jana Bílá", saved.AgreementContacts.Single().CustomerContact.Name);
            }
        }

        [Fact]
        public void InstallationSavedUnderAnAgreementTakesItsCustomerIsFoundByTheFilterAndNeedsAName()
        {
            using (MainForm main = Open(DemoDatabase.LogOn(), Texts.Installations))
            {
                List<string> refused = null;
                New(main, form =>
                {
                    Field<TextBox>(form, "txtCode").Text = "BETA-UPS-01";
                    // The agreement is picked by its PIN, and the form sets no customer; even so,
                    // the list later shows the agreement's customer in column 3.
                    Pick(form, "cboAgreementPin", "1002");
                    Pick(Field<ComboBoxWithDetail>(form, "cboTechnology").ComboBox, "Počítačové sítě");
                    Pick(Field<ComboBoxWithDetail>(form, "cboEquipment").ComboBox, "Wi-Fi");
                    // The name is the one field still missing, so the first OK is refused with
                    // exactly that message.
                    refused = Ok(form);
                    Field<TextBox>(form, "txtName").Text = "Záložní zdroj Beta";
                    Assert.Empty(Ok(form));
                });
                Assert.Equal(new[] { CoreTexts.FieldNotFillFormat(CoreTexts.Name) + "\n" }, refused);

                Control filter = Filter(main);
                Pick(filter, "cboAgreementPin", "1002");
                // Column 0 holds the names. They are sorted before comparing, so the check does
                // not depend on the list's row order.
                Assert.Equal(new[] { "Páteřní přepínač Beta", "Záložní zdroj Beta" }, LookUp(main, 0).OrderBy(name => name));
                Field<TextBox>(filter, "txtCode").Text = "UPS";
                // Narrowing by a part of the code leaves only the new installation, and its
                // customer column comes from agreement 1002.
                Assert.Equal(new[] { "Beta Strojírny a.s." }, LookUp(main, 3));
            }
        }

        [Fact]
        public void InstallationGivenAnotherCustomersAgreementByItsPinIsSavedWithIt()
        {
            using (MainForm main = Open(DemoDatabase.LogOn(), Texts.Installations))
            {
                // A look-up fills the list first so that Select can find the row; Edit then opens
                // the selected installation.
                LookUp(main, 0);
                Select(main, 0, "Páteřní přepínač Beta");
                Press(main, CoreTexts.Edit, form =>
                {
                    // PIN 1001 belongs to another customer's agreement. The OK must still pass,
                    // and the list then shows that agreement's customer and PIN for the
                    // installation.
                    Pick(form, "cboAgreementPin", "1001");
                    Assert.Empty(Ok(form));
                });

                Field<TextBox>(Filter(main), "txtCode").Text = "BETA-SW";
                Assert.Equal(new[] { "Alfa Logistika s.r.o." }, LookUp(main, 3));
                Assert.Equal(new[] { "1001" }, LookUp(main, 4));
            }
        }

        [Fact]
        public void ProjectSavedThroughItsFormIsFoundByTheFilterAndNeedsAName()
        {
            using (MainForm main = Open(DemoDatabase.LogOn(), Texts.Projects))
            {
                List<string> refused = null;
                New(main, form =>
                {
                    Pick(form, "cboProjectGroup", "INS");
                    Pick(form, "cboCustomerLocality", "BRN");
                    Pick(Field<ComboBoxWithDetail>(form, "cboCustomerName").ComboBox, "Beta");
                    Pick(form, "cboProjectManagerLocality", "BRN");
                    Pick(Field<ComboBoxWithDetail>(form, "cboProjectManagerName").ComboBox, "Dvořák");
                    refused = Ok(form);
                    Field<TextBox>(form, "txtName").Text = "Wi-Fi v hale B";
                    Assert.Empty(Ok(form));
                });
                Assert.Equal(new[] { CoreTexts.FieldNotFillFormat(CoreTexts.Name) + "\n" }, refused);

                Control filter = Filter(main);
                Pick(filter, "cboCustomerLocality", "BRN");
                Pick(filter, "cboCustomerName", "Beta");
                Assert.Equal(new[] { "Modernizace sítě Beta", "Wi-Fi v hale B" }, LookUp(main, 1).OrderBy(name => name));
                Field<TextBox>(filter, "txtName").Text = "Wi-Fi";
                Assert.Equal(new[] { "Dvořák Martin" }, LookUp(main, 5));
            }
        }

        [Fact]
        public void EmergencyServiceSavedThroughItsFormTakesTheTechniciansPhoneAndNeedsAGroupAndAnOrderedPeriod()
        {
            using (MainForm main = Open(DemoDatabase.LogOn(), Texts.EmergencyService))
            {
                List<string> refused = null;
                New(main, form =>
                {
                    Pick(form, "cboTechnicianLocality", "BRN");
                    Pick(Field<ComboBoxWithDetail>(form, "cboTechnicianName").ComboBox, "Dvořák");
                    // From is set one week after To, so the first OK fails on the order of the
                    // period as well as on the empty agreement group.
                    Field<DateTextBox>(form, "txtEmergencyFrom").Value = new DateTime(2026, 12, 14, 8, 0, 0);
                    Field<DateTextBox>(form, "txtEmergencyTo").Value = new DateTime(2026, 12, 7, 8, 0, 0);
                    refused = Ok(form);
                    Pick(Field<ComboBoxWithDetail>(form, "cboAgreementGroup").ComboBox, "IT");
                    Field<DateTextBox>(form, "txtEmergencyTo").Value = new DateTime(2026, 12, 21, 8, 0, 0);
                    Assert.Empty(Ok(form));
                });
                // Both failures come in one box, the period-order message first and then the
                // missing-group one, each ended by a newline.
                Assert.Equal(new[] { CoreTexts.Field1GreaterThanField2Format(Texts.EmergencyFrom, Texts.EmergencyTo) + "\n"
                    + CoreTexts.FieldNotFillFormat(Texts.AgreementGroup) + "\n" }, refused);

                // This screen is refreshed through the Refresh item of its tool strips; the item
                // text must occur once across all tool strips of the main window.
                Screens.All<ToolStrip>(main).SelectMany(strip => strip.Items.Cast<ToolStripItem>())
                    .Single(item => item.Text == CoreTexts.Refresh).PerformClick();
                // The saved row is found by the technician's name in column 3 and its start time
                // in column 1; the cast needs column 1 to hold a DateTime.
                DataGridViewRow saved = Screens.All<DataGridView>(main).Single().Rows.Cast<DataGridViewRow>()
                    .Single(row => Convert.ToString(row.Cells[3].Value) == "Dvořák Martin" && (DateTime)row.Cells[1].Value == new DateTime(2026, 12, 14, 8, 0, 0));
                // Column 4 shows a phone number although the form never set one, so it is taken
                // from the chosen technician.
                Assert.Equal("+420 602 100 003", saved.Cells[4].Value);
            }
        }

        [Fact]
        public void AgreementEditedThroughItsFormKeepsItsExpiryDate()
        {
            using (MainForm main = Open(DemoDatabase.LogOn(), Texts.Agreements))
            {
                LookUp(main, 1);
                Select(main, 1, "Správa sítě Beta");
                Press(main, CoreTexts.Edit, form =>
                {
                    // Only the phone is changed; the check on column 8 shows that the expiry comes
                    // through the save unchanged.
                    Field<TextBox>(form, "txtPhone").Text = "+420 545 222 399";
                    Assert.Empty(Ok(form));
                });

                Field<TextBox>(Filter(main), "txtName").Text = "Beta";
                LookUp(main, 1);
                // Rows[0] is taken as the edited agreement, which relies on the name filter
                // listing it first.
                DataGridViewRow saved = Screens.All<DataGridView>(main).Single().Rows[0];
                Assert.Equal("+420 545 222 399", saved.Cells[2].Value);
                Assert.Equal(new DateTime(2099, 12, 31), saved.Cells[8].Value);
            }
        }

        [Fact]
        public void DateTypedAsDigitsIsReadDayFirstByTheDateBoxes()
        {
            using (MainForm main = Open(DemoDatabase.LogOn(), Texts.Agreements))
            {
                LookUp(main, 1);
                Select(main, 1, "Správa sítě Beta");
                Press(main, CoreTexts.Edit, form =>
                {
                    // A partial date of day, dot and month takes the current year, so the box
                    // reads day 5 of month 3 of this year.
                    Field<DateBox>(form, "txtExpireDate").Text = "05.3";
                    Assert.Equal(new DateTime(DateTime.Today.Year, 3, 5), Field<DateBox>(form, "txtExpireDate").Value);
                    // Digits without a dot are read the same way: the first two as the day, the
                    // next two as the month.
                    Field<DateBox>(form, "txtExpireDate").Text = "0503";
                    Assert.Empty(Ok(form));
                });
                Field<TextBox>(Filter(main), "txtName").Text = "Beta";
                LookUp(main, 1);
                // The list shows the saved expiry with the current year, so the typed digits
                // reached the save as read.
                Assert.Equal(new DateTime(DateTime.Today.Year, 3, 5), Screens.All<DataGridView>(main).Single().Rows[0].Cells[8].Value);
            }
            using (MainForm main = Open(DemoDatabase.LogOn(), Texts.EmergencyService))
            {
                New(main, form =>
                {
                    DateTextBox from = Field<DateTextBox>(form, "txtEmergencyFrom");
                    // Eight digits add a four-digit year after day and month; the dotted form with
                    // an unpadded day gives the same value.
                    from.Text = "05032027";
                    Assert.Equal(new DateTime(2027, 3, 5), from.Value);
                    from.Text = "5.3.2027";
                    Assert.Equal(new DateTime(2027, 3, 5), from.Value);
                });
            }
        }

        [Fact]
        public void ColumnHiddenInAGridOfTheAgreementFormStaysHiddenWhenTheFormIsOpenedAgain()
        {
            using (MainForm main = Open(DemoDatabase.LogOn(), Texts.Agreements))
            {
                LookUp(main, 1);
                Select(main, 1, "Správa sítě Beta");
                bool[] shown = null;
                // The form is opened twice. The first pass hides column 1 and the second only
                // reads the columns, so shown ends up holding the state after reopening.
                foreach (bool hide in new[] { true, false })
                {
                    Press(main, CoreTexts.Edit, form =>
                    {
                        Tab(form, "tpgContacts");
                        // The contacts grid is a composite control, and its single DataGridView is
                        // searched inside it.
                        DataGridView contacts = Screens.All<DataGridView>(Field<Control>(form, "agreementContactGrid")).Single();
                        if (hide)
                        {
                            HideColumn(contacts, 1);
                        }
                        shown = contacts.Columns.Cast<DataGridViewColumn>().Select(column => column.Visible).ToArray();
                    });
                }
                // Column 1 is still hidden in the reopened form, and the other five columns are
                // visible.
                Assert.Equal(new[] { true, false, true, true, true, true }, shown);
            }
        }

        [Fact]
        public void CustomerViewedFromTheListStepsToTheNextAndPreviousCustomerOfTheList()
        {
            using (MainForm main = Open(DemoDatabase.LogOn(), Texts.Customers))
            {
                string[] names = LookUp(main, 2);
                Select(main, 2, names[0]);
                List<string> shown = new List<string>();
                Press(main, CoreTexts.View, form =>
                {
                    // The Next and Previous buttons belong to the dialog window, not to the edit
                    // control, so they are read through FindForm.
                    Form dialog = form.FindForm();
                    foreach (string button in new[] { "btnNext", "btnNext", "btnPrevious" })
                    {
                        Field<Button>(dialog, button).PerformClick();
                        // Each step records the shown name and marks it when btnNext is disabled,
                        // which is how the dialog shows the end of the list.
                        shown.Add(Field<TextBox>(form, "txtName").Text + (Field<Button>(dialog, "btnNext").Enabled ? "" : " (last)"));
                    }
                });
                // From the first row, two Next steps reach the third row, which is the last, and
                // Previous returns to the second, so the list has exactly three rows.
                Assert.Equal(new[] { names[1], names[2] + " (last)", names[1] }, shown);
            }
        }

        [Theory]
        [InlineData("Customers", 2, "Beta Strojírny a.s.")]
        [InlineData("Agreements", 1, "Správa sítě Beta")]
        public void CustomerAndAgreementTakeOnlyAJobCardTemplateTheServerHas(string node, int column, string name)
        {
            // The application server looks for templates in Templates beside the program's folder.
            string templates = Path.Combine(Path.GetDirectoryName(Path.GetDirectoryName(typeof(RecordScreenTests).Assembly.Location)), "Templates");
            // CreateDirectory does nothing if the folder already exists. An empty file is enough
            // for the OK below to pass.
            Directory.CreateDirectory(templates);
            File.WriteAllBytes(Path.Combine(templates, "Servis.xls"), new byte[0]);
            // The node text is read from the Texts property named by the theory's first argument,
            // so both runs take the same steps on different screens.
            using (MainForm main = Open(DemoDatabase.LogOn(), (string)typeof(Texts).GetProperty(node).GetValue(null, null)))
            {
                LookUp(main, column);
                Select(main, column, name);
                List<string> refused = null;
                Press(main, CoreTexts.Edit, form =>
                {
                    // A template that is not in the folder is refused with a file-not-found
                    // message naming it.
                    Field<TextBox>(form, "txtJobCard").Text = "Chybí.xls";
                    refused = Ok(form);
                    Field<TextBox>(form, "txtJobCard").Text = "Servis.xls";
                    Assert.Empty(Ok(form));
                });
                Assert.Equal(new[] { Texts.FileNotFoundFormat("Chybí.xls") + "\n" }, refused);
            }
        }

        [Fact]
        public void DeletingAnInstallationIsRefusedWhileARequestRefersToIt()
        {
            using (MainForm main = Open(DemoDatabase.LogOn(), Texts.Installations))
            {
                LookUp(main, 0);
                Select(main, 0, "Páteřní přepínač Beta");
                // The first installation is referred to by a request. The delete question is
                // answered Yes, then the refusal box follows, and both texts are collected.
                List<string> refused = Confirming(() => Menu(main, CoreTexts.Delete).PerformClick());
                Select(main, 0, "Kamery pavilon A");
                // An installation with no reference shows only the question and is deleted.
                Assert.Equal(new[] { CoreTexts.DeleteRecordQuestion }, Confirming(() => Menu(main, CoreTexts.Delete).PerformClick()));

                Assert.Equal(CoreTexts.DeleteRecordQuestion, refused[0]);
                // StartsWith lets the error message carry more text after the formatted reference
                // part.
                Assert.StartsWith(CoreTexts.ReferenceConstraintExceptionFormat("Installation", "Páteřní přepínač Beta"), refused[1]);
                // Only the referenced installation and one other remain, so the second delete went
                // through and the first did not.
                Assert.Equal(new[] { "Páteřní přepínač Beta", "Ústředna Alfa Praha" }, LookUp(main, 0).OrderBy(name => name));
            }
        }

        /// <summary>Right-clicks the column's header and unticks the column in the settings dialog that opens.</summary>
        private static void HideColumn(DataGridView grid, int column)
        {
            // The settings dialog opens modally from the mouse-up, so the timer must already be
            // running to work the dialog while it is shown.
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                FormGridSetting settings = Application.OpenForms.OfType<FormGridSetting>().FirstOrDefault(form => form.Visible);
                if (settings != null)
                {
                    timer.Stop();
                    // The item index in lstColumns is taken to be the grid's column index.
                    Field<CheckedListBox>(settings, "lstColumns").SetItemChecked(column, false);
                    Field<Button>(settings, "btnOk").PerformClick();
                }
            };
            timer.Start();
            // Row index -1 gives the header cell's rectangle, and the click lands 3 pixels inside
            // its top-left corner.
            System.Drawing.Rectangle header = grid.GetCellDisplayRectangle(column, -1, false);
            // OnMouseUp is protected, so it is invoked through reflection as a right-button
            // release on the header; it returns once the modal settings dialog has closed.
            typeof(Control).GetMethod("OnMouseUp", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(grid, new object[] { new MouseEventArgs(MouseButtons.Right, 1, header.X + 3, header.Y + 3, 0) });
            // The timer stopped itself when it found the dialog, so disposing it here only frees
            // it.
            timer.Dispose();
        }

        internal static MainForm Open(HelpDeskApplication application, string node)
        {
            MainForm main = new MainForm(application);
            main.Show();
            // DoEvents lets the shown window handle its pending messages before the tree is read.
            Application.DoEvents();
            TreeView tree = Screens.All<TreeView>(main).Single();
            // Descendants walks every level of the tree, and First takes the first node with the
            // text if more than one has it.
            tree.SelectedNode = Screens.Descendants(tree.Nodes).First(item => item.Text == node);
            // A second DoEvents handles the messages raised by the node selection before the
            // caller looks for the node's controls.
            Application.DoEvents();
            return main;
        }

        internal static T Field<T>(Control control, string name)
        {
            // With these flags GetField finds only fields declared on the control's own runtime
            // type, not private fields of its base classes. An unknown name gives null and the
            // call throws NullReferenceException, and a wrong T throws InvalidCastException.
            return (T)control.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(control);
        }

        private static void Pick(Control control, string combo, string text)
        {
            Pick(Field<ComboBox>(control, combo), text);
        }

        private static void Pick(ComboBox box, string text)
        {
            // FindString matches the first item whose text starts with the given text, ignoring
            // case. With no match it returns -1, which clears the selection instead of failing.
            box.SelectedIndex = box.FindString(text);
        }

        /// <summary>Selects the rows of the list in picker whose first cell is one of texts.</summary>
        private static void Choose(Control picker, params string[] texts)
        {
            foreach (DataGridViewRow row in Screens.All<DataGridView>(picker).Single().Rows)
            {
                // Rows not named are deselected, so only the named ones end up selected.
                row.Selected = texts.Contains(Convert.ToString(row.Cells[0].Value));
            }
        }

        internal static Control Filter(MainForm main)
        {
            // The filter is the first control whose direct base type is a FilterControl<> of some
            // type; a class that derives from it through another class does not match.
            return Screens.All<Control>(main).First(control => control.GetType().BaseType.IsGenericType
                && control.GetType().BaseType.GetGenericTypeDefinition() == typeof(FilterControl<>));
        }

        /// <summary>Presses Look up and returns the texts of the list's given column.</summary>
        internal static string[] LookUp(MainForm main, int column)
        {
            // The window must hold exactly one Look up button and one DataGridView, or Single
            // throws.
            Screens.All<Button>(main).Single(button => button.Text == CoreTexts.LookUp).PerformClick();
            // Convert.ToString turns empty cells into empty strings, so rows are never skipped.
            return Screens.All<DataGridView>(main).Single().Rows.Cast<DataGridViewRow>()
                .Select(row => Convert.ToString(row.Cells[column].Value)).ToArray();
        }

        private static void New(Control parent, Action<Control> drive)
        {
            Press(parent, CoreTexts.New, drive);
        }

        /// <summary>
        /// Presses the item of the menu of the list inside parent; the dialog with the edit form that
        /// it opens is handed to drive, then closed.
        /// </summary>
        internal static void Press(Control parent, string action, Action<Control> drive)
        {
            // The forms open before the press are noted so the tick skips them, above all the
            // outer edit dialog when New is pressed inside one.
            List<Form> before = Application.OpenForms.Cast<Form>().ToList();
            Exception error = null;
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                // The first visible FormWindow that was not open before is the dialog opened by
                // the menu item; until it shows, the tick returns and polls again.
                FormWindow dialog = Application.OpenForms.OfType<FormWindow>().FirstOrDefault(form => form.Visible && !before.Contains(form));
                if (dialog == null)
                {
                    return;
                }
                timer.Stop();
                try
                {
                    // An exception from drive is caught so the dialog is still closed and the
                    // error can be rethrown after the menu call returns.
                    drive(dialog.FormControl);
                }
                catch (Exception e)
                {
                    error = e;
                }
                // The dialog is closed whether drive succeeded or failed, which ends the modal
                // loop and lets PerformClick return.
                dialog.Close();
            };
            timer.Start();
            // PerformClick blocks while the modal dialog is shown, and the timer does the work in
            // the meantime.
            Menu(parent, action).PerformClick();
            timer.Dispose();
            if (error != null)
            {
                // The kept exception becomes the inner exception, so the test fails with the
                // form's own stack.
                throw new Exception("in the form", error);
            }
        }

        /// <summary>Selects the row of the list in parent whose given cell shows text.</summary>
        internal static void Select(Control parent, int column, string text)
        {
            DataGridView grid = Screens.All<DataGridView>(parent).Single();
            grid.ClearSelection();
            // Exactly one row must show the text in that column; clearing the selection first
            // leaves it as the only selected row.
            grid.Rows.Cast<DataGridViewRow>().Single(row => Convert.ToString(row.Cells[column].Value) == text).Selected = true;
        }

        /// <summary>The item of the context menu of the list inside parent.</summary>
        internal static ToolStripItem Menu(Control parent, string action)
        {
            // The list is the first control found that exposes a GridContextMenu property, so if
            // parent holds several lists, the first one found is used.
            Control grid = Screens.All<Control>(parent).First(control => control.GetType().GetProperty("GridContextMenu") != null);
            ContextMenuStrip menu = (ContextMenuStrip)grid.GetType().GetProperty("GridContextMenu").GetValue(grid, null);
            // PerformClick on the item runs its action without the menu ever being shown.
            return menu.Items.Cast<ToolStripItem>().Single(item => item.Text == action);
        }

        private static void Tab(Control form, string page)
        {
            // The page's parent is taken to be its TabControl; selecting the page brings forward
            // the grid that New and Menu then search.
            TabPage tab = Field<TabPage>(form, page);
            ((TabControl)tab.Parent).SelectedTab = tab;
        }

        /// <summary>Runs the action answering each message box with its default button, Yes; returns their texts.</summary>
        private static List<string> Confirming(Action action)
        {
            List<string> texts = new List<string>();
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                // Message boxes are recognised by their type name. The list is copied first
                // because pressing a button closes the box and changes OpenForms.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(form => form.Visible && form.GetType().Name == "MessageBoxForm").ToList())
                {
                    // The text is read from the box's private msgbox_text field before the box
                    // closes.
                    texts.Add(Field<string>(box, "msgbox_text"));
                    // The timer keeps polling after this, so a second box opened after the first,
                    // such as an error after a question, is answered as well.
                    box.AcceptButton.PerformClick();
                }
            };
            timer.Start();
            // The action blocks while a box is modal, and texts fills in the order the boxes
            // appeared.
            action();
            timer.Dispose();
            return texts;
        }

        /// <summary>Checks the fields as leaving them does, presses OK, and returns the messages shown.</summary>
        internal static List<string> Ok(Control form)
        {
            Form dialog = form.FindForm();
            // ValidateChildren raises Validating on the dialog's controls as leaving each field
            // would, so field checks run before OK is pressed.
            dialog.ValidateChildren();
            return Screens.AnsweringMessageBoxes(() =>
                Screens.All<Button>(dialog).Single(button => button.Text == CoreTexts.OK).PerformClick());
        }
    }
}
