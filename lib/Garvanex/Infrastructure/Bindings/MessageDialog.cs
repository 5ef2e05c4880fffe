/*
 * Builds a non-resizable, self-sizing message window on a two-column, three-row table: the icon
 * sits in column 0 beside the bold message and optional details in column 1, and the button row
 * spans both columns at the bottom. The constructor fixes the contents and sets AcceptButton and
 * CancelButton as the buttons are added. SetButtonTexts and SetDefaultButton later find those
 * buttons by walking the control tree, so they are called after construction and before the window
 * is shown. OnLoad then widens the table for the button row.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Garvanex.Controls.Controls;

namespace Garvanex.Infrastructure.Bindings
{
    /// <summary>
    /// The message window DialogUtils shows: a main text, an optional explanation below it, an
    /// icon and a row of buttons. Its DialogResult is the pressed button's.
    /// </summary>
    public class MessageDialog : Form
    {
        private readonly FlowLayoutPanel _buttons;

        public MessageDialog(string message, string information, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            Message = message ?? string.Empty;
            Information = information ?? string.Empty;
            Buttons = buttons;
            MessageIcon = icon;

            Text = caption ?? string.Empty;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Padding = new Padding(12);

            var layout = new TableLayoutPanel { AutoSize = true, ColumnCount = 2, RowCount = 3, Dock = DockStyle.Fill };
            var image = GetIcon(icon);
            if (image != null)
            {
                // The system icon is turned into a bitmap for the picture box, and spanning two
                // rows keeps it beside both the message and the details.
                var picture = new PictureBox { Image = image.ToBitmap(), SizeMode = PictureBoxSizeMode.AutoSize, Margin = new Padding(0, 0, 12, 0) };
                layout.Controls.Add(picture, 0, 0);
                layout.SetRowSpan(picture, 2);
            }
            // A zero maximum height leaves the height free, so the message wraps at 480 px and
            // grows downward.
            var text = new Label { Text = Message, AutoSize = true, MaximumSize = new Size(480, 0), Font = new Font(Font, FontStyle.Bold) };
            layout.Controls.Add(text, 1, 0);
            if (Information.Length > 0)
            {
                // The text is DevExpress HTML (the update notice's link), wrapped at 480 px.
                var label = new GarvanexLabel { AllowHtmlString = true, OpenHyperlinks = true, Text = Information, Margin = new Padding(3, 8, 3, 3) };
                // The width is capped at 480 px first, and Vertical sizing then grows the height
                // to fit the wrapped text.
                label.Width = Math.Min(480, label.Width);
                label.AutoSizeMode = LabelAutoSizeMode.Vertical;
                Control details = label;
                // Long details (an error's stack trace) scroll in a box, so the window and its buttons fit the screen.
                var screen = Screen.PrimaryScreen != null ? Screen.PrimaryScreen.WorkingArea.Height : 768;
                // Room is the working-area height less the message height and 200 px, but never
                // under 100: a 1040 px area and a 20 px message give 820 px.
                var room = Math.Max(100, screen - text.GetPreferredSize(Size.Empty).Height - 200);
                // The replacement keeps the label's margin and is exactly room high, scrolling the
                // rest.
                if (details.Height > room)
                    details = new TextBox { Text = Information, Multiline = true, ReadOnly = true, TabStop = false, ScrollBars = ScrollBars.Vertical, Size = new Size(480, room), Margin = details.Margin };
                layout.Controls.Add(details, 1, 1);
            }

            // Right-to-left flow puts the first added button at the right edge, and no wrapping
            // keeps all buttons on one row.
            _buttons = new FlowLayoutPanel { AutoSize = true, FlowDirection = FlowDirection.RightToLeft, WrapContents = false, Dock = DockStyle.Fill, Margin = new Padding(0, 12, 0, 0) };
            layout.Controls.Add(_buttons, 0, 2);
            layout.SetColumnSpan(_buttons, 2);
            Controls.Add(layout);

            // In each case the button Escape presses is added first, so it ends rightmost, and the
            // affirmative one is Enter's. For AbortRetryIgnore, Escape gives Ignore and Enter
            // gives Abort. A value not listed adds no buttons.
            switch (buttons)
            {
                case MessageBoxButtons.OK:
                    AddButton("OK", DialogResult.OK, true, true);
                    break;
                case MessageBoxButtons.OKCancel:
                    AddButton("Cancel", DialogResult.Cancel, false, true);
                    AddButton("OK", DialogResult.OK, true, false);
                    break;
                case MessageBoxButtons.YesNo:
                    AddButton("No", DialogResult.No, false, true);
                    AddButton("Yes", DialogResult.Yes, true, false);
                    break;
                case MessageBoxButtons.YesNoCancel:
                    AddButton("Cancel", DialogResult.Cancel, false, true);
                    AddButton("No", DialogResult.No, false, false);
                    AddButton("Yes", DialogResult.Yes, true, false);
                    break;
                case MessageBoxButtons.RetryCancel:
                    AddButton("Cancel", DialogResult.Cancel, false, true);
                    AddButton("Retry", DialogResult.Retry, true, false);
                    break;
                case MessageBoxButtons.AbortRetryIgnore:
                    AddButton("Ignore", DialogResult.Ignore, false, true);
                    AddButton("Retry", DialogResult.Retry, false, false);
                    AddButton("Abort", DialogResult.Abort, true, false);
                    break;
            }
        }

        /// <summary>Gives the buttons of the listed results other texts ("Skip this update" for Abort...).</summary>
        public void SetButtonTexts(System.Collections.Generic.IDictionary<DialogResult, string> buttonTexts)
        {
            if (buttonTexts == null) return;
            // Results without a button, and null texts, are skipped, so those buttons keep their
            // standard text; the recursive search reaches the buttons inside the flow panel.
            foreach (var button in GetButtons(this))
            {
                string text;
                if (buttonTexts.TryGetValue(button.DialogResult, out text) && text != null) button.Text = text;
            }
        }

        /// <summary>Makes the button of result the one Enter presses.</summary>
        public void SetDefaultButton(MessageBoxDefaultButton defaultButton)
        {
            var buttons = new System.Collections.Generic.List<Button>(GetButtons(this));
            // The buttons are added right to left, so the first one of the row is the last added.
            buttons.Reverse();
            // Button2 and Button3 map to 1 and 2, anything else to 0. With YesNoCancel the
            // reversed list is Yes, No, Cancel, so Button2 picks No; an index past the end, as
            // Button3 with OK, keeps the constructor's accept button.
            var index = defaultButton == MessageBoxDefaultButton.Button2 ? 1 : defaultButton == MessageBoxDefaultButton.Button3 ? 2 : 0;
            if (index < buttons.Count) AcceptButton = buttons[index];
        }

        private static System.Collections.Generic.IEnumerable<Button> GetButtons(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                var button = child as Button;
                if (button != null) yield return button;
                foreach (var inner in GetButtons(child)) yield return inner;
            }
        }

        public string Message { get; private set; }

        public string Information { get; private set; }

        public MessageBoxButtons Buttons { get; private set; }

        public MessageBoxIcon MessageIcon { get; private set; }

        protected override void OnLoad(EventArgs e)
        {
            // The button row spans the table's columns, which do not widen for it: the table is made wide enough.
            _buttons.Parent.MinimumSize = new Size(_buttons.PreferredSize.Width + _buttons.Margin.Horizontal, 0);
            base.OnLoad(e);
        }

        private void AddButton(string text, DialogResult result, bool isAccept, bool isCancel)
        {
            // Each button is at least 80 px wide and grows for longer texts; its DialogResult
            // closes a modal window with that result.
            var button = new Button { Text = text, DialogResult = result, AutoSize = true, MinimumSize = new Size(80, 0) };
            _buttons.Controls.Add(button);
            if (isAccept) AcceptButton = button;
            if (isCancel) CancelButton = button;
        }

        private static Icon GetIcon(MessageBoxIcon icon)
        {
            // None and any other value give no icon, leaving column 0 empty.
            switch (icon)
            {
                case MessageBoxIcon.Error:
                    return SystemIcons.Error;
                case MessageBoxIcon.Warning:
                    return SystemIcons.Warning;
                case MessageBoxIcon.Question:
                    return SystemIcons.Question;
                case MessageBoxIcon.Information:
                    return SystemIcons.Information;
                default:
                    return null;
            }
        }
    }
}
