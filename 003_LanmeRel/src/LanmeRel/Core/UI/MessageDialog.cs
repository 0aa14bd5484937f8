namespace LanmeRel.Core.UI
{
    using System;
    using System.Windows.Forms;
    using LanmeRel.Core.Business;
    using LanmeRel.Core.Resources;

    /// <summary>
    /// Message boxes of the four kinds (information, question, error, warning) and the dialogs
    /// that show a control in a FormWindow window.
    /// </summary>
    public static class MessageDialog
    {
        // Methods
        public static DialogResult ShowInformation(string text)
        {
            return MessageBox.Show(text, CoreTexts.Information, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static DialogResult ShowQuestion(string text, MessageBoxButtons buttons)
        {
            return MessageBox.Show(text, CoreTexts.Question, buttons, MessageBoxIcon.Question);
        }

        public static DialogResult ShowError(string text, MessageBoxButtons buttons)
        {
            return MessageBox.Show(text, CoreTexts.Error, buttons, MessageBoxIcon.Error);
        }

        public static DialogResult ShowWarning(string text, MessageBoxButtons buttons)
        {
            return MessageBox.Show(text, CoreTexts.Warning, buttons, MessageBoxIcon.Exclamation);
        }

        /// <summary>
        /// Shows the control with OK and Cancel; the result is Ok when OK saved it.
        /// </summary>
        public static OperationResult ShowEditDialog(ApplicationUserControl control)
        {
            return ShowControlDialog(control, "", FormButtons.OkStorno);
        }

        /// <summary>
        /// Shows the control for the given object, headed with the object's kind; only closes.
        /// </summary>
        public static void ShowDetailDisplay(ApplicationUserControl control, BusinessObject persistentObject)
        {
            ShowControlDialog(control, CoreTexts.ViewRecord + " - " + PersistentClassInfo.GetDisplayName(persistentObject.GetType(), persistentObject.Application), FormButtons.Ok);
        }

        public static OperationResult ShowControlDialog(ApplicationUserControl control, string headerText, FormButtons mode)
        {
            OperationResult state;
            FormWindow form = new FormWindow(control, mode);
            form.HeaderText = headerText;
            form.ShowDialog();
            state = form.State;
            // Under Mono, disposing the window disposes the control with it and empties its grid,
            // whose selection the caller reads next; the control is taken out of the window first.
            control.Parent.Controls.Remove(control);
            form.Dispose();
            return state;
        }

        /// <summary>
        /// Shows a grid panel as a dialog for choosing its selected item.
        /// </summary>
        public static DialogResult ShowForm<T>(GridPanel<T> control) where T : BusinessObject
        {
            if (ShowControlDialog(control, "", FormButtons.OkStorno) == OperationResult.Ok)
            {
                return DialogResult.OK;
            }
            return DialogResult.Cancel;
        }
    }
}
