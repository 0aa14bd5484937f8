using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LanmeRel.HelpDesk.Resources;
using N0.N1;
using N0.N1.N12;
using N0.N1.N14.N16;
using N0.N3.N9;
using Xunit;

namespace LanmeRel.Tests
{
    public class AdministrationScreenTests
    {
        [Fact]
        public void BankHolidayIsAddedEditedAndDeletedThroughItsList()
        {
            T237 application = DemoDatabase.LogOn();
            using (T0 main = Open(application, Texts.CodeLists, Texts.BankHolidays))
            {
                T365 grid = Screens.All<T365>(main).Single();
                int rows = grid.CountRows;
                Assert.Empty(InDialogs(() => Menu(grid, 0).PerformClick(), dialog => Type(dialog, "txtDate", "24.12.2031 00:00")));
                Assert.Equal(rows + 1, grid.CountRows);

                Assert.Empty(InDialogs(() => Menu(grid, 1).PerformClick(), dialog => Type(dialog, "txtDate", "31.12.2031 00:00")));
                T254 stored = new T254(application);
                stored.Fill();
                Assert.Contains(stored, holiday => holiday.Date == new DateTime(2031, 12, 31));

                Assert.Single(Answering(() => Menu(grid, 3).PerformClick()));
                stored.Fill();
                Assert.DoesNotContain(stored, holiday => holiday.Date.Year == 2031);
                Assert.Equal(rows, grid.CountRows);
            }
        }

        /// <summary>The main window, shown, with the node of the given path selected.</summary>
        private static T0 Open(T237 application, params string[] path)
        {
            T0 main = new T0(application);
            main.Show();
            Application.DoEvents();
            TreeNodeCollection nodes = Screens.All<TreeView>(main).Single().Nodes;
            TreeNode node = null;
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
        private static ToolStripMenuItem Menu(T122 grid, int index)
        {
            return (ToolStripMenuItem)((ContextMenuStrip)grid.GetType().GetProperty("GridContextMenu").GetValue(grid)).Items[index];
        }

        /// <summary>Selects the grid's row whose object answers the test, as a click on it does.</summary>
        private static void Select(T122 grid, Func<object, bool> row)
        {
            DataGridView view = Screens.All<DataGridView>(grid).First();
            view.ClearSelection();
            view.Rows.Cast<DataGridViewRow>().First(r => row(r.Tag)).Selected = true;
        }

        /// <summary>Types the text into the edit control's box as a user does: focus, then text.</summary>
        private static void Type(T138 dialog, string box, string text)
        {
            Control control = Field<Control>(dialog.FormControl, box);
            control.Focus();
            control.Text = text;
        }

        private static T Field<T>(object owner, string name)
        {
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
                timer.Dispose();
            }
            return texts;
        }

        /// <summary>
        /// Runs the action; each form dialog it opens (one inside another too) is handed to the next
        /// user action and confirmed with OK, then closed if OK leaves it open. Returns the texts of
        /// the message boxes shown.
        /// </summary>
        private static List<string> InDialogs(Action open, params Action<T138>[] users)
        {
            List<T138> handled = new List<T138>();
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                T138 dialog = Application.OpenForms.OfType<T138>().LastOrDefault(form => form.Visible && !handled.Contains(form));
                if (dialog != null && handled.Count < users.Length)
                {
                    handled.Add(dialog);
                    users[handled.Count - 1](dialog);
                    Button ok = Field<Button>(dialog, "btnOk");
                    ok.Focus();
                    ok.PerformClick();
                    if (dialog.Visible)
                    {
                        dialog.Close();
                    }
                }
            };
            timer.Start();
            try
            {
                return Answering(open);
            }
            finally
            {
                timer.Dispose();
            }
        }
    }
}
