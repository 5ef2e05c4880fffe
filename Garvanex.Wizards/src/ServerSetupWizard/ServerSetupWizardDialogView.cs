/*
 * Hosts the server setup wizard as a dialog that shows one step view at a time. BindViewModel
 * subscribes to the view model's PropertyChanged and displays the view for the current StepKind.
 * Each later StepKind change builds a fresh view through GetView, and DisplayView puts it in place
 * of the previous one, which is disposed. UnbindViewModel unsubscribes and removes the current
 * view. The dialog's size comes from the preferred size of a setup edit view.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Utililities;

namespace Garvanex.Wizards.ServerSetupWizard
{
    public partial class ServerSetupWizardDialogView : GarvanexXtraView, IDialogView, IInitializeView
    {
        /// <summary>
        /// Set in InitializeView and reported back through IInitializeView.InitialSize.
        /// </summary>
        private Size _initialSize;
        /// <summary>
        /// The step view currently shown, or null. This dialog owns it and disposes it when it is
        /// replaced.
        /// </summary>
        private ServerSetupWizardStepView _view;

        /// <summary>
        /// Constructor.
        /// </summary>
        public ServerSetupWizardDialogView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Gets the view model.
        /// </summary>
        public ServerSetupWizardViewModel ServerSetupWizardViewModel
        {
            get { return (ServerSetupWizardViewModel) ViewModel; }
        }

        IDialogViewModel IDialogView.DialogViewModel
        {
            get { return (IDialogViewModel) ViewModel; }
        }

        /// <summary>
        /// Gets the AcceptButton (not used).
        /// </summary>
        public IButtonControl AcceptButton
        {
            get { return null; }
        }

        /// <summary>
        /// Gets the CancelButton (not used).
        /// </summary>
        public IButtonControl CancelButton
        {
            get { return null; }
        }

        void IInitializeView.InitializeView(Size proposedSize, Size maximumSize)
        {
            ServerSetupEditView view = new ServerSetupEditView();
            // Measures a fresh edit view with an empty proposed size. The result becomes both Size
            // and MinimumSize, so the dialog cannot be shrunk below it.
            _initialSize = view.GetPreferredSize(new Size());
            Size = _initialSize;
            MinimumSize = _initialSize;
        }

        Size IInitializeView.InitialSize
        {
            get { return _initialSize; }
        }

        /// <summary>
        /// Implementation of BindViewModel.
        /// </summary>
        protected override void BindViewModel()
        {
            ServerSetupWizardViewModel.PropertyChanged += WizardDialogViewModel_PropertyChanged;
            // Shows the view for whatever StepKind the view model already holds when binding
            // starts.
            DisplayView(GetView(ServerSetupWizardViewModel.StepKind));
        }

        /// <summary>
        /// Implementation of UnbindViewModel.
        /// </summary>
        protected override void UnbindViewModel()
        {
            this.ControlBindings.Clear();
            ServerSetupWizardViewModel.PropertyChanged -= WizardDialogViewModel_PropertyChanged;
            // Passing null removes and disposes the current view and leaves _view null.
            DisplayView(null);
        }

        private void WizardDialogViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The name comes from an expression, so it stays in step with the StepKind property.
            // Changes to any other property are ignored.
            if (e.PropertyName == ReflectionHelpers.GetPropertyName((ServerSetupWizardViewModel x) => x.StepKind))
            {
                DisplayView(GetView(ServerSetupWizardViewModel.StepKind));
            }
        }

        private void DisplayView(ServerSetupWizardStepView view)
        {
            if (view != null)
            {
                // The step view gets the same wizard view model before it is added, so every step
                // shares one state.
                view.ViewModel = ServerSetupWizardViewModel;
                Controls.Add(view);
                view.Dock = DockStyle.Fill;
            }
            if (_view != null)
            {
                // The old view is removed only after the new one is added, and the using block
                // disposes it once it has left Controls.
                using (_view)
                {
                    Controls.Remove(_view);
                }
            }
            _view = view;
        }

        private ServerSetupWizardStepView GetView(ServerSetupWizardStepViewKind stepViewKind)
        {
            switch (stepViewKind)
            {
                case ServerSetupWizardStepViewKind.ServerSetup:
                    return new ServerSetupEditView();
                case ServerSetupWizardStepViewKind.ServerSetupCompleting:
                    return new ServerSetupCompletingView();
                case ServerSetupWizardStepViewKind.SererSetupCompleted:
                    return new ServerSetupCompletedView();
                case ServerSetupWizardStepViewKind.ServerSetupFailed:
                    return new ServerSetupFailedView();
                default:
                    // A StepKind outside these four cases throws, so each new kind needs its own
                    // case here.
                    throw new Exception("Unsupported ViewModel");
            }
        }
    }
}
