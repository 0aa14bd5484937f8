using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace LanmeRel.Tests
{
    /// <summary>
    /// Finds the visible controls of a window, and answers the message boxes a screen shows, so a
    /// test can drive the screens as a user would.
    /// </summary>
    internal static class Screens
    {
        internal static IEnumerable<T> All<T>(Control parent) where T : Control
        {
            foreach (Control child in parent.Controls)
            {
                if (child is T && child.Visible)
                {
                    yield return (T)child;
                }
                foreach (T inner in All<T>(child))
                {
                    yield return inner;
                }
            }
        }

        internal static IEnumerable<TreeNode> Descendants(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                yield return node;
                foreach (TreeNode inner in Descendants(node.Nodes))
                {
                    yield return inner;
                }
            }
        }

        /// <summary>
        /// Runs the action; each message box it opens is read and closed with its default answer.
        /// Returns the texts of the message boxes in order.
        /// </summary>
        internal static List<string> AnsweringMessageBoxes(Action action)
        {
            List<string> texts = new List<string>();
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    AnswerMessageBox(form, texts);
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            return texts;
        }

        private static void AnswerMessageBox(Form form, List<string> texts)
        {
            FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            if (text != null && form.Visible)
            {
                texts.Add((string)text.GetValue(form));
                form.Close();
            }
        }
    }
}
