using System.ComponentModel;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.UserControls;
using Garvanex.Infrastructure.Bindings;
using HeaderMode = Garvanex.Controls.UserControls.GarvanexViewHeaderControl.ViewHeaderControlMode;

namespace Garvanex.Views
{
    /// <summary>
    /// Shows a view under a header with its caption: a page of an object dialog, or a view shown as a dialog. It stands
    /// for the view it wraps: its view model is the view's, and when the view is a dialog view the wrapper is one too
    /// (its view model, OK and Cancel buttons).
    /// </summary>
    public class ViewWrapper : GarvanexXtraView, IDialogView, IInitializeView
    {
        private readonly GarvanexViewHeaderControl _header;
        private IView _view;
        private HeaderMode _viewHeaderControlMode = HeaderMode.Default;
        private System.Drawing.Size _viewSize;
        private System.Drawing.Size _initialSize;

        public ViewWrapper()
        {
            _header = new GarvanexViewHeaderControl { Dock = DockStyle.Top, Name = "_header" };
            Controls.Add(_header);
            UpdateHeader();
        }

        /// <summary>The wrapped view; it fills the place under the header.</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IView View
        {
            get { return _view; }
            set
            {
                if (ReferenceEquals(_view, value))
                {
                    return;
                }
                SuspendLayout();
                var old = _view as Control;
                if (old != null)
                {
                    Controls.Remove(old);
                }
                _view = value;
                var control = _view as Control;
                if (control != null)
                {
                    // The wrapper takes the size the view was laid out at, with the header above it.
                    _viewSize = control.Size;
                    ClientSize = new System.Drawing.Size(control.Width, control.Height + (_header.Visible ? _header.Height : 0));
                    control.Dock = DockStyle.Fill;
                    Controls.Add(control);
                    control.BringToFront();
                }
                ResumeLayout(true);
            }
        }

        /// <summary>
        /// Whether the wrapper is the whole content of a dialog (its header is the form's header) or a page inside
        /// another view (false).
        /// </summary>
        public bool IsFormWrapper
        {
            get { return _header.IsFormHeader; }
            set { _header.IsFormHeader = value; }
        }

        /// <summary>The header's text; empty hides the header unless the mode asks for it.</summary>
        public string Caption
        {
            get { return _header.Text; }
            set
            {
                _header.Text = value;
                UpdateHeader();
            }
        }

        public HeaderMode ViewHeaderControlMode
        {
            get { return _viewHeaderControlMode; }
            set
            {
                _viewHeaderControlMode = value;
                _header.HeaderMode = value;
                UpdateHeader();
            }
        }

        /// <summary>The wrapped view's view model.</summary>
        public override object ViewModel
        {
            get
            {
                var view = _view;
                return view != null ? view.ViewModel : base.ViewModel;
            }
            set
            {
                var view = _view;
                if (view != null)
                {
                    view.ViewModel = value;
                }
                else
                {
                    base.ViewModel = value;
                }
            }
        }

        public IDialogViewModel DialogViewModel
        {
            get
            {
                var dialogView = _view as IDialogView;
                return dialogView != null ? dialogView.DialogViewModel : ViewModel as IDialogViewModel;
            }
        }

        public IButtonControl AcceptButton
        {
            get
            {
                var dialogView = _view as IDialogView;
                return dialogView != null ? dialogView.AcceptButton : null;
            }
        }

        public IButtonControl CancelButton
        {
            get
            {
                var dialogView = _view as IDialogView;
                return dialogView != null ? dialogView.CancelButton : null;
            }
        }

        /// <summary>
        /// A dialog's first size: the size the view was laid out at, or the one it chooses itself, with the header
        /// (shown once the caption is set) above it.
        /// </summary>
        void IInitializeView.InitializeView(System.Drawing.Size proposedSize, System.Drawing.Size maximumSize)
        {
            var header = _header.Visible ? _header.Height : 0;
            var size = _viewSize;
            var initialize = _view as IInitializeView;
            if (initialize != null)
            {
                initialize.InitializeView(new System.Drawing.Size(proposedSize.Width, proposedSize.Height - header),
                    new System.Drawing.Size(maximumSize.Width, maximumSize.Height - header));
                size = initialize.InitialSize;
            }
            _initialSize = new System.Drawing.Size(size.Width, size.Height + header);
        }

        System.Drawing.Size IInitializeView.InitialSize
        {
            get { return _initialSize; }
        }

        private void UpdateHeader()
        {
            var hidden = _viewHeaderControlMode == HeaderMode.NoSelectorNoHeader
                || (_viewHeaderControlMode == HeaderMode.NoSelector && string.IsNullOrEmpty(_header.Text))
                || (_viewHeaderControlMode == HeaderMode.Default && string.IsNullOrEmpty(_header.Text));
            _header.Visible = !hidden;
        }
    }
}
