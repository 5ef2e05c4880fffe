/*
 * Dialog shown while the connection is being re-established, with a designer-built header, marquee
 * progress bar, two labels and a Cancel button. The view binds only the Cancel button, to the view
 * model's CancelCommand. It reports that button as the dialog's cancel button and offers no accept
 * button.
 */
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Infrastructure.Bindings;

namespace Garvanex.Shell.Views.Common
{
    public partial class ReconnectingView : GarvanexXtraView, IDialogView
    {
        public ReconnectingView() {
            InitializeComponent();
            ViewModelType = typeof (ReconnectingViewModel);
        }

        private ReconnectingViewModel ReconnectingViewModel {
            get { return (ReconnectingViewModel) ViewModel; }
        }

        protected override void BindViewModel() {           
            ControlBindings.AddCommandBinding(_cancel, ReconnectingViewModel.CancelCommand);
        }

        protected override void UnbindViewModel() {
            // Clearing all bindings also removes the Cancel command binding that BindViewModel
            // added.
            ControlBindings.Clear();
        }

        #region IDialogView Members

        public IDialogViewModel DialogViewModel {
            get { return (DialogViewModel) ViewModel; }
        }

        public IButtonControl AcceptButton {
            get { return null; }
        }

        public IButtonControl CancelButton {
            get { return _cancel; }
        }

        #endregion
    }
}
