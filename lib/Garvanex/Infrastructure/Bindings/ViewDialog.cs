using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Garvanex.Infrastructure.Bindings
{
    /// <summary>
    /// A window that hosts one view. When the view is an IDialogView the window follows its view
    /// model: the caption is the window title, the view model's Close closes the window (its
    /// result becomes Result and DialogResult), and closing the window by its close box (or by
    /// Escape) asks the view model first (Close(false), which a Closing handler may refuse). A
    /// view that is an IInitializeView chooses the first size.
    /// </summary>
    public class ViewDialog : Form
    {
        private const int CS_NOCLOSE = 0x200;

        private Control _control;
        private IDialogViewModel _dialogViewModel;
        private bool _closeBox = true;
        private bool _closingFromViewModel;
        private bool _inFormClosing;
        private bool _shown;
        private bool _closeWhenShown;

        /// <summary>
        /// The icon of new dialogs (the program sets it once at start).
        /// </summary>
        public static Icon DefaultIcon { get; set; }

        public ViewDialog()
        {
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            MinimizeBox = false;
            FormBorderStyle = FormBorderStyle.Sizable;
            AutoScaleMode = AutoScaleMode.Font;
            if (DefaultIcon != null) Icon = DefaultIcon;
            else ShowIcon = false;
        }

        /// <summary>
        /// The hosted view; it fills the window.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Control Control
        {
            get { return _control; }
            set
            {
                if (_control == value) return;
                Detach();
                _control = value;
                if (_control != null) Attach();
            }
        }

        /// <summary>
        /// Whether the window has a working close box.
        /// </summary>
        [DefaultValue(true)]
        public bool CloseBox
        {
            get { return _closeBox; }
            set
            {
                if (_closeBox == value) return;
                _closeBox = value;
                if (IsHandleCreated) RecreateHandle();
            }
        }

        /// <summary>
        /// How the dialog ended: the view model's result, or a failure when the window was closed
        /// without one.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ViewDialogResult Result { get; private set; }

        /// <summary>
        /// The screen the dialog is centred on (null: the owner's or the primary one).
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Screen TargetScreen { get; set; }

        /// <summary>
        /// The screen that holds most of <paramref name="bounds"/>.
        /// </summary>
        public static Screen GetScreen(Rectangle bounds)
        {
            return Screen.FromRectangle(bounds);
        }

        protected override CreateParams CreateParams
        {
            get
            {
                var parameters = base.CreateParams;
                if (!_closeBox) parameters.ClassStyle |= CS_NOCLOSE;
                return parameters;
            }
        }

        private void Attach()
        {
            SuspendLayout();
            try
            {
                var initialize = _control as IInitializeView;
                var working = Screen.PrimaryScreen != null ? Screen.PrimaryScreen.WorkingArea.Size : new Size(1024, 768);
                Size size;
                if (initialize != null)
                {
                    initialize.InitializeView(_control.Size, working);
                    size = initialize.InitialSize;
                }
                else
                {
                    size = _control.Size;
                }
                if (size.Width <= 0 || size.Height <= 0) size = _control.GetPreferredSize(Size.Empty);

                _control.Dock = DockStyle.Fill;
                Controls.Add(_control);
                ClientSize = size;

                var dialogView = _control as IDialogView;
                if (dialogView != null)
                {
                    AcceptButton = dialogView.AcceptButton;
                    CancelButton = dialogView.CancelButton;
                    _dialogViewModel = dialogView.DialogViewModel;
                    if (_dialogViewModel != null)
                    {
                        _dialogViewModel.PropertyChanged += DialogViewModel_PropertyChanged;
                        _dialogViewModel.Closed += DialogViewModel_Closed;
                        Text = _dialogViewModel.Caption ?? string.Empty;
                    }
                }
            }
            finally
            {
                ResumeLayout(true);
            }
        }

        private void Detach()
        {
            if (_dialogViewModel != null)
            {
                _dialogViewModel.PropertyChanged -= DialogViewModel_PropertyChanged;
                _dialogViewModel.Closed -= DialogViewModel_Closed;
                _dialogViewModel = null;
            }
            if (_control != null) Controls.Remove(_control);
        }

        private void DialogViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Caption" || string.IsNullOrEmpty(e.PropertyName))
                OnUi(() => Text = _dialogViewModel == null ? Text : _dialogViewModel.Caption ?? string.Empty);
        }

        private void DialogViewModel_Closed(object sender, ClosedEventArgs e)
        {
            if (_inFormClosing)
            {
                // The window is already closing (close box); it only keeps the result.
                Result = e.Result;
                return;
            }
            OnUi(() =>
            {
                Result = e.Result;
                _closingFromViewModel = true;
                DialogResult = e.Result != null && e.Result.IsSuccess ? DialogResult.OK : DialogResult.Cancel;
                Close();
            });
        }

        private void OnUi(Action action)
        {
            if (IsHandleCreated && InvokeRequired) BeginInvoke(action);
            else action();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (TargetScreen != null && StartPosition == FormStartPosition.CenterScreen)
            {
                var area = TargetScreen.WorkingArea;
                Location = new Point(area.Left + (area.Width - Width) / 2, area.Top + (area.Height - Height) / 2);
            }
        }

        protected override void OnShown(EventArgs e)
        {
            _shown = true;
            base.OnShown(e);
            if (_closeWhenShown) Close();
        }

        /// <summary>
        /// Escape presses the view's cancel button; a view without one is closed as by the close box (which the view
        /// model, or a dialog without a close box, may refuse).
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (keyData != Keys.Escape || CancelButton != null) return base.ProcessDialogKey(keyData);
            Close();
            return true;
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (!_shown && e.CloseReason == CloseReason.UserClosing)
            {
                // Closed before it was shown (a wait dialog whose work ended at once): it closes as soon as it shows.
                _closeWhenShown = true;
                e.Cancel = true;
                return;
            }
            if (!_closingFromViewModel && e.CloseReason == CloseReason.UserClosing)
            {
                if (!_closeBox || (_dialogViewModel != null && !_dialogViewModel.CanClose))
                {
                    e.Cancel = true;
                }
                else if (_dialogViewModel != null)
                {
                    // The view model decides: a Closing handler may keep the window open.
                    _inFormClosing = true;
                    try
                    {
                        e.Cancel = !_dialogViewModel.Close(false);
                    }
                    finally
                    {
                        _inFormClosing = false;
                    }
                }
            }
            base.OnFormClosing(e);
            if (!e.Cancel && Result == null) Result = new ViewDialogResult(false);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Detach();
            base.Dispose(disposing);
        }
    }
}
