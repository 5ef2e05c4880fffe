using System.Collections.Generic;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Garvanex.Infrastructure.Bindings
{
    /// <summary>
    /// Shows the program's dialogs: messages and questions (MessageDialog) and hosted views
    /// (ViewDialog). Every dialog goes through ShowDialog, which raises DialogShowing first (a
    /// handler may answer in the dialog's place by setting its DialogResult and Cancel) and
    /// DialogProcessed after.
    /// </summary>
    public static class DialogUtils
    {
        public class DialogShowingEventArgs : CancelEventArgs
        {
            public DialogShowingEventArgs(Form form)
            {
                Form = form;
            }

            public Form Form { get; private set; }
        }

        public class DialogProcessedEventArgs : EventArgs
        {
            public DialogProcessedEventArgs(Form form)
            {
                Form = form;
            }

            public Form Form { get; private set; }
        }

        public static event EventHandler<DialogShowingEventArgs> DialogShowing;

        public static event EventHandler<DialogProcessedEventArgs> DialogProcessed;

        /// <summary>
        /// The caption of messages shown without one.
        /// </summary>
        public static string DefaultCaption
        {
            get { return Application.ProductName; }
        }

        /// <summary>An error; with a title, the title is the header line and the text goes below it.</summary>
        public static DialogResult ShowError(string text, string information = null, string caption = null, string title = null)
        {
            if (title != null)
                return ShowMessage(title, information == null ? text : text + System.Environment.NewLine + information, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return ShowMessage(text, information, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static DialogResult ShowWarning(string text, string information = null, string caption = null)
        {
            return ShowMessage(text, information, caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public static DialogResult ShowInformation(string text, string information = null, string caption = null)
        {
            return ShowMessage(text, information, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>An OK message with the given icon (a finished check that may have failed).</summary>
        public static DialogResult ShowInformation(string text, string information, string caption, MessageBoxIcon icon)
        {
            return ShowMessage(text, information, caption, MessageBoxButtons.OK, icon);
        }

        /// <summary>
        /// A Yes/No question; returns Yes or No.
        /// </summary>
        public static DialogResult ShowQuestion(string question, string information = null, string caption = null)
        {
            return ShowMessage(question, information, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        /// <summary>
        /// A question answered Yes or No (or Cancel, when <paramref name="isCancellable"/>). <paramref name="dialogId"/>
        /// names the question among the program's dialogs; it is asked every time.
        /// </summary>
        public static DialogResult ShowQuestion(string question, string information, string caption, bool isCancellable, string dialogId)
        {
            return ShowMessage(question, information, caption, isCancellable ? MessageBoxButtons.YesNoCancel : MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        /// <summary>
        /// A Yes/No confirmation of an action; closing the window counts as No.
        /// </summary>
        /// <remarks>
        /// <paramref name="dialogId"/> names the question among the program's dialogs (a GUID); the question is
        /// asked every time, as this dialog offers no "do not ask again" answer to remember under it.
        /// </remarks>
        public static DialogResult ShowConfirmation(string question, string information, string caption,
            MessageBoxIcon icon = MessageBoxIcon.Question, string dialogId = null)
        {
            var result = ShowMessage(question, information, caption, MessageBoxButtons.YesNo, icon, null);
            return result == DialogResult.Yes ? DialogResult.Yes : DialogResult.No;
        }

        /// <summary>
        /// Asks whether changes are saved before going on: Yes, No or Cancel.
        /// </summary>
        public static DialogResult ShowApplyChanges()
        {
            return ShowMessage("Do you want to apply the changes?", null, null, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
        }

        public static DialogResult ShowMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return ShowMessage(text, null, caption, buttons, icon);
        }

        /// <summary>
        /// A message with a caption, a header line and a text below it; buttonTexts renames buttons by their result.
        /// </summary>
        public static DialogResult ShowMessageBox(string caption, string header, string text,
            MessageBoxButtons buttons = MessageBoxButtons.OK, MessageBoxIcon icon = MessageBoxIcon.None,
            MessageBoxDefaultButton defaultButton = MessageBoxDefaultButton.Button1,
            IDictionary<DialogResult, string> buttonTexts = null)
        {
            using (var dialog = new MessageDialog(header, text, caption ?? DefaultCaption, buttons, icon))
            {
                dialog.SetButtonTexts(buttonTexts);
                dialog.SetDefaultButton(defaultButton);
                return ShowDialog(dialog);
            }
        }

        /// <summary>
        /// As above, over <paramref name="owner"/>, in the given mode and with the buttons renamed
        /// by <paramref name="buttonTexts"/> (by the result each gives).
        /// </summary>
        public static DialogResult ShowMessageBox(string caption, string header, string text, MessageBoxButtons buttons, MessageBoxIcon icon,
            MessageBoxDefaultButton defaultButton, IWin32Window owner, Garvanex.Controls.GarvanexMessageBoxViewModel.MessageBoxMode mode,
            IDictionary<DialogResult, string> buttonTexts, bool showInTaskbar)
        {
            using (var dialog = new MessageDialog(header, text, caption ?? DefaultCaption, buttons, icon))
            {
                dialog.SetButtonTexts(buttonTexts);
                dialog.SetDefaultButton(defaultButton);
                dialog.ShowInTaskbar = showInTaskbar;
                return ShowDialog(dialog, owner);
            }
        }

        /// <summary>
        /// A question explained by an info (its caption titles the dialog, its heading and text stand under the
        /// question): Yes or No, and Cancel too when <paramref name="isCancellable"/>.
        /// </summary>
        public static DialogResult ShowQuestion(string question, bool isCancellable, Garvanex.Views.GarvanexSimpleInfoViewModel info)
        {
            var text = info == null ? null : string.IsNullOrEmpty(info.Heading) ? info.Text : info.Heading + System.Environment.NewLine + info.Text;
            return ShowMessage(question, text, info != null ? info.Caption : null,
                isCancellable ? MessageBoxButtons.YesNoCancel : MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        /// <summary>A message with a caption, a header line and a text below it.</summary>
        public static DialogResult ShowMessageBox2(string caption, string header, string text,
            MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return ShowMessageBox(caption, header, text, buttons, icon);
        }

        /// <summary>
        /// Reports an unexpected error with its details; Abort asks to end the program, Ignore to
        /// go on.
        /// </summary>
        public static DialogResult ShowExceptionDialog(this Exception exception, string caption)
        {
            var text = exception == null ? string.Empty : exception.Message;
            var details = exception == null ? null : exception.ToString();
            return ShowMessage(text, details, caption, MessageBoxButtons.AbortRetryIgnore, MessageBoxIcon.Error);
        }

        public static DialogResult ShowMessage(string text, string information, string caption,
            MessageBoxButtons buttons, MessageBoxIcon icon, IWin32Window owner = null)
        {
            using (var dialog = new MessageDialog(text, information, caption ?? DefaultCaption, buttons, icon))
            {
                return ShowDialog(dialog, owner);
            }
        }

        /// <summary>
        /// A dialog window hosting <paramref name="view"/> (its window made, not shown yet).
        /// </summary>
        public static ViewDialog CreateDialog(Control view, bool showInTaskbar = false,
            FormStartPosition startPosition = FormStartPosition.CenterParent)
        {
            var dialog = new ViewDialog
            {
                Control = view,
                ShowInTaskbar = showInTaskbar,
                StartPosition = startPosition,
            };
            // Reading Handle makes the window (not shown), so work started before it shows can already close it
            // (BeginInvoke); ViewDialog holds such a close until it has shown.
            var window = dialog.Handle;
            return dialog;
        }

        /// <summary>
        /// Shows <paramref name="view"/> in a dialog window and returns how it ended.
        /// </summary>
        /// <summary>Shows a view (a control, or an IView that is one) in a dialog window and returns how it ended.</summary>
        public static ViewDialogResult ShowDialogView(object view, bool showInTaskbar = false,
            FormStartPosition startPosition = FormStartPosition.CenterParent, Screen screen = null,
            FormWindowState windowState = FormWindowState.Normal, bool parentOwned = false)
        {
            using (var dialog = CreateDialog((Control)view, showInTaskbar, startPosition))
            {
                dialog.TargetScreen = screen;
                dialog.WindowState = windowState;
                // A parent-owned dialog stays above the window it was opened from.
                ShowDialog(dialog, parentOwned ? Form.ActiveForm : null);
                return dialog.Result ?? new ViewDialogResult(dialog.DialogResult == DialogResult.OK);
            }
        }

        public static DialogResult ShowDialog(Form form)
        {
            return ShowDialog(form, null);
        }

        public static DialogResult ShowDialog(Form form, IWin32Window owner)
        {
            var showing = new DialogShowingEventArgs(form);
            var handler = DialogShowing;
            if (handler != null) handler(null, showing);

            DialogResult result;
            if (showing.Cancel)
            {
                result = form.DialogResult;
            }
            else
            {
                if (owner == null && form.StartPosition == FormStartPosition.CenterParent && Form.ActiveForm == null)
                    form.StartPosition = FormStartPosition.CenterScreen;
                result = owner == null ? form.ShowDialog() : form.ShowDialog(owner);
            }

            var processed = DialogProcessed;
            if (processed != null) processed(null, new DialogProcessedEventArgs(form));
            return result;
        }

        /// <summary>
        /// The handle of the program's active window (zero when none).
        /// </summary>
        public static IntPtr GetActiveFormHandle()
        {
            var form = Form.ActiveForm;
            return form == null ? IntPtr.Zero : form.Handle;
        }
    }
}
