using System;
using System.Drawing;

namespace Garvanex.Infrastructure.Bindings
{
    /// <summary>
    /// A view model shown in a dialog: its caption is the window title, Close ends the dialog
    /// (after the Closing handlers agreed) and Result keeps how it ended.
    /// </summary>
    public class DialogViewModel : ChangeableViewModel, IDialogViewModel
    {
        private string _caption;
        private bool _canClose = true;

        public string Caption
        {
            get { return _caption; }
            set { SetProperty(ref _caption, value, "Caption"); }
        }

        /// <summary>
        /// Whether the user may close the dialog with its close box.
        /// </summary>
        public bool CanClose
        {
            get { return _canClose; }
            set { SetProperty(ref _canClose, value, "CanClose"); }
        }

        /// <summary>
        /// The window icon; null for the default one.
        /// </summary>
        public virtual Bitmap IconBitmap
        {
            get { return _iconBitmap; }
            set { _iconBitmap = value; }
        }

        private Bitmap _iconBitmap;

        private ViewDialogResult _result;

        /// <summary>How the dialog ended; before that a not-accepted result its callers may reset.</summary>
        public ViewDialogResult Result
        {
            get { return _result ?? (_result = CreateResult(false)); }
            protected set { _result = value; }
        }

        public bool IsClosed { get; private set; }

        public event EventHandler<ClosingEventArgs> Closing;

        public event EventHandler<ClosedEventArgs> Closed;

        public bool Close(bool isAccepted)
        {
            var closing = new ClosingEventArgs(isAccepted);
            OnClosing(closing);
            if (closing.Cancel) return false;

            // A result the view model set up front (with fields of its own) is kept and only marked.
            Result.IsSuccess = isAccepted;
            IsClosed = true;
            OnClosed(new ClosedEventArgs(Result));
            return true;
        }

        public bool Close()
        {
            return Close(false);
        }

        /// <summary>
        /// The result Close keeps; dialogs with a richer result override it.
        /// </summary>
        protected virtual ViewDialogResult CreateResult(bool isAccepted)
        {
            return new ViewDialogResult(isAccepted);
        }

        protected virtual void OnClosing(ClosingEventArgs e)
        {
            var handler = Closing;
            if (handler != null) handler(this, e);
        }

        protected virtual void OnClosed(ClosedEventArgs e)
        {
            var handler = Closed;
            if (handler != null) handler(this, e);
        }

        /// <summary>
        /// Validates the dialog: its own rules, then what <see cref="OnValidate"/> adds (such as its pages).
        /// </summary>
        public override bool Validate()
        {
            var isValid = base.Validate();
            var result = OnValidate();
            return isValid && (result == null || result.IsValid);
        }

        /// <summary>What a dialog validates beyond its own rules; valid by default.</summary>
        protected virtual Garvanex.Infrastructure.Validation.ValidationResult OnValidate()
        {
            return new Garvanex.Infrastructure.Validation.ValidationResult(true, new Garvanex.Infrastructure.Validation.ValidationError[0]);
        }
    }
}
