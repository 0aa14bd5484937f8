/*
 * Drives the help-desk logon dialog and main window as a user would, after logging on to the demo
 * database. A logon without a key file must throw and leave the dialog open. The tree's top nodes
 * and the row counts of two demo lists are pinned. Every tree node must open its panel and run its
 * look-up without an exception.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LanmeRel.Core.Resources;
using LanmeRel.HelpDesk.Resources;
using LanmeRel.HelpDesk;
using LanmeRel.HelpDesk.Business;
using LanmeRel.Core.UI;
using Xunit;

namespace LanmeRel.Tests
{
    public class StartTests
    {
        [Fact]
        public void LogonDialogWithoutKeyFileRefusesTheLogonAndStaysOpen()
        {
            DemoDatabase.LogOn();
            using (HelpDeskLogonForm dialog = new HelpDeskLogonForm(""))
            {
                // Showing the dialog makes its accept button visible, which PerformClick needs
                // before it raises Click.
                dialog.Show();
                // The exception escapes PerformClick, yet the dialog must stay visible with State
                // Storno and no User.
                FileNotFoundException error = Assert.Throws<FileNotFoundException>(() => dialog.AcceptButton.PerformClick());

                Assert.EndsWith("HelpDesk.key", error.FileName);
                Assert.Equal(OperationResult.Storno, dialog.State);
                Assert.Null(dialog.User);
                Assert.True(dialog.Visible);
            }
        }
    
        [Fact]
        public void MainWindowBuildsTheTreeAndShowsTheSelectedNodesPanel()
        {
            HelpDeskApplication application = DemoDatabase.LogOn();
            using (MainForm main = new MainForm(application))
            {
                main.Show();
                // DoEvents runs the messages queued by Show, so the window's handlers have run
                // before its controls are searched.
                Application.DoEvents();
                TreeView tree = Screens.All<TreeView>(main).Single();

                Assert.Equal(new[] { Texts.Requests, Texts.Messages, Texts.Calls, Texts.Employees, Texts.Customers, Texts.Agreements,
                    Texts.Installations, Texts.Projects, Texts.EmergencyService, Texts.CodeLists, Texts.Administration },
                    tree.Nodes.Cast<TreeNode>().Select(node => node.Text).ToArray());
                // The window selects the Unclosed node on its own, so the first look-up lists that
                // node's rows, which are 4 in the demo data.
                Assert.Equal(Texts.Unclosed, tree.SelectedNode.Text);
                Screens.All<Button>(main).Single(button => button.Text == CoreTexts.LookUp).PerformClick();
                Assert.Equal(4, Screens.All<DataGridView>(main).Single().Rows.Count);

                // The button is searched again after the switch because Screens.All yields only
                // visible controls, and these follow the selected node.
                tree.SelectedNode = tree.Nodes.Cast<TreeNode>().Single(node => node.Text == Texts.Customers);
                Application.DoEvents();
                Screens.All<Button>(main).Single(button => button.Text == CoreTexts.LookUp).PerformClick();
                Assert.Equal(3, Screens.All<DataGridView>(main).Single().Rows.Count);
            }
        }

        [Fact]
        public void EveryNodeOpensItsPanelAndFillsItsList()
        {
            HelpDeskApplication application = DemoDatabase.LogOn();
            using (MainForm main = new MainForm(application))
            {
                main.Show();
                Application.DoEvents();
                TreeView tree = Screens.All<TreeView>(main).Single();
                List<string> failed = new List<string>();
                // Descendants walks depth first, each parent before its children, so nested nodes
                // are visited too.
                foreach (TreeNode node in Screens.Descendants(tree.Nodes))
                {
                    try
                    {
                        tree.SelectedNode = node;
                        Application.DoEvents();
                        // FirstOrDefault allows panels without a look-up button; such nodes are
                        // only selected.
                        Button lookUp = Screens.All<Button>(main).FirstOrDefault(button => button.Text == CoreTexts.LookUp);
                        if (lookUp != null)
                        {
                            lookUp.PerformClick();
                        }
                    }
                    catch (System.Exception e)
                    {
                        // Failures are collected with the node text, so one run reports every
                        // failing node instead of stopping at the first.
                        failed.Add(node.Text + ": " + e);
                    }
                }
                Assert.Empty(failed);
            }
        }
    }
}
