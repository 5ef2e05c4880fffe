using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;

namespace Garvanex.Views.Wizards
{
    /// <summary>
    /// A wizard: an ordered list of steps (_steps, filled by the derived class) and a current
    /// position. Next asks the current step's OnForward and moves one step on, Previous one step
    /// back; each arrival runs the step's EnterDelegate. Cancel runs the step's CancelDelegate, or
    /// closes the wizard when it has none; Exit closes it. DisplayStep is the step the dialog
    /// shows.
    /// </summary>
    /// <remarks>
    /// A wizard is a dialog view model, but its dialog result stays behind the IDialogViewModel
    /// interface: the setup wizard derived from it uses the name Result for the engine's answers.
    /// </remarks>
    public abstract class WizardViewModelBase : ChangeableViewModel, IDialogViewModel
    {
        protected readonly List<WizardStep> _steps = new List<WizardStep>();

        private string _caption;
        private bool _canClose = true;
        private ViewDialogResult _result;

        private WizardStep _currentStep;

        private bool _isAutoForwarding;

        protected WizardViewModelBase()
        {
            NextCommand = new HardCommand(ExecuteNextCommand, CanExecuteNextCommand);
            RegisterCommand(NextCommand);

            PreviousCommand = new HardCommand(ExecutePreviousCommand, CanExecutePreviousCommand);
            RegisterCommand(PreviousCommand);

            CancelCommand = new HardCommand(ExecuteCancelCommand, CanExecuteCancelCommand);
            RegisterCommand(CancelCommand);

            ExitCommand = new HardCommand(ExecuteExitCommand);
            RegisterCommand(ExitCommand);
        }

        public string Caption
        {
            get { return _caption; }
            set { SetProperty(ref _caption, value, "Caption"); }
        }

        public bool CanClose
        {
            get { return _canClose; }
            set { SetProperty(ref _canClose, value, "CanClose"); }
        }

        public virtual Bitmap IconBitmap
        {
            get { return null; }
        }

        ViewDialogResult IDialogViewModel.Result
        {
            get { return _result; }
        }

        public bool IsClosed { get; private set; }

        public event EventHandler<ClosingEventArgs> Closing;

        public event EventHandler<ClosedEventArgs> Closed;

        public bool Close(bool isAccepted)
        {
            var closing = new ClosingEventArgs(isAccepted);
            OnClosing(closing);
            if (closing.Cancel) return false;

            _result = new ViewDialogResult(isAccepted);
            IsClosed = true;
            OnClosed(new ClosedEventArgs(_result));
            return true;
        }

        public bool Close()
        {
            return Close(false);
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

        public ICommand NextCommand { get; protected set; }

        public ICommand PreviousCommand { get; protected set; }

        public ICommand CancelCommand { get; protected set; }

        public ICommand ExitCommand { get; protected set; }

        /// <summary>
        /// Null unless the wizard offers help.
        /// </summary>
        public ICommand HelpCommand { get; protected set; }

        public IList<WizardStep> Steps
        {
            get { return new ReadOnlyCollection<WizardStep>(_steps); }
        }

        public WizardStep CurrentStep
        {
            get { return _currentStep; }
        }

        /// <summary>
        /// The position of the current step in Steps, or -1.
        /// </summary>
        public int CurrentStepIndex
        {
            get { return _currentStep == null ? -1 : _steps.IndexOf(_currentStep); }
        }

        /// <summary>
        /// The step the dialog shows (the current one).
        /// </summary>
        public WizardStep DisplayStep
        {
            get { return _currentStep; }
        }

        public bool IsFirstStep
        {
            get { return CurrentStepIndex == 0; }
        }

        public bool IsLastStep
        {
            get { return _steps.Count > 0 && CurrentStepIndex == _steps.Count - 1; }
        }

        /// <summary>
        /// Goes to the first step.
        /// </summary>
        public virtual void Start()
        {
            if (_steps.Count == 0) return;
            GoTo(_steps[0]);
        }

        /// <summary>
        /// Moves to <paramref name="step"/> and runs its EnterDelegate.
        /// </summary>
        protected void GoTo(WizardStep step)
        {
            _currentStep = step;
            OnPropertyChanged("CurrentStep");
            OnPropertyChanged("CurrentStepIndex");
            OnPropertyChanged("DisplayStep");
            UpdateState();
            if (step != null && step.EnterDelegate != null) step.EnterDelegate(step);
            UpdateState();
        }

        protected virtual bool CanExecuteNextCommand()
        {
            var step = _currentStep;
            return step != null && step.CanExecuteNextStepDelegate != null && step.CanExecuteNextStepDelegate()
                   && CurrentStepIndex >= 0 && CurrentStepIndex < _steps.Count - 1;
        }

        /// <summary>
        /// Moves one step forward once the current step's OnForward agrees. Called by the Next
        /// button and by work that finished on a progress step.
        /// </summary>
        public virtual void ExecuteNextCommand()
        {
            var index = CurrentStepIndex;
            if (index < 0 || index >= _steps.Count - 1) return;
            var step = _currentStep;
            if (step.OnForward != null && !step.OnForward()) return;
            // OnForward may have changed the steps or moved on by itself.
            if (_currentStep != step) return;
            index = _steps.IndexOf(step);
            if (index < 0 || index >= _steps.Count - 1) return;
            GoTo(_steps[index + 1]);
        }

        protected virtual bool CanExecutePreviousCommand()
        {
            var step = _currentStep;
            return step != null && step.CanExecutePreviousStepDelegate != null && step.CanExecutePreviousStepDelegate()
                   && CurrentStepIndex > 0;
        }

        /// <summary>
        /// Moves one step back.
        /// </summary>
        public virtual void ExecutePreviousCommand()
        {
            var index = CurrentStepIndex;
            if (index <= 0) return;
            GoTo(_steps[index - 1]);
        }

        protected virtual bool CanExecuteCancelCommand()
        {
            var step = _currentStep;
            return step != null && step.CanExecuteCancelDelegate != null && step.CanExecuteCancelDelegate();
        }

        protected virtual void ExecuteCancelCommand()
        {
            var step = _currentStep;
            if (step != null && step.CancelDelegate != null)
            {
                step.CancelDelegate();
                UpdateState();
                return;
            }
            Close(false);
        }

        protected virtual void ExecuteExitCommand()
        {
            Close(true);
        }

        /// <summary>
        /// When set, the wizard moves on by itself whenever the current step allows Next, stops
        /// on required steps, and closes (accepted) once it reaches the last step.
        /// </summary>
        public bool IsAutoForward { get; set; }

        /// <summary>
        /// Moves forward as far as the steps allow. Does nothing unless IsAutoForward is set.
        /// </summary>
        public void AutoForward()
        {
            if (!IsAutoForward || _isAutoForwarding) return;
            _isAutoForwarding = true;
            try
            {
                while (!IsClosed && CanAutoForward())
                {
                    if (IsLastStep)
                    {
                        ExecuteExitCommand();
                        return;
                    }
                    var step = _currentStep;
                    ExecuteNextCommand();
                    if (_currentStep == step) return;
                }
            }
            finally
            {
                _isAutoForwarding = false;
            }
        }

        /// <summary>
        /// A step that is not required may be left automatically when Next is allowed on it, or
        /// when it is the last one.
        /// </summary>
        protected virtual bool CanAutoForward()
        {
            var step = _currentStep;
            return step != null && !step.IsRequired && (IsLastStep || CanExecuteNextCommand());
        }

        /// <summary>
        /// Every state change gives auto-forward another chance to move on.
        /// </summary>
        public override void UpdateState()
        {
            base.UpdateState();
            AutoForward();
        }
    }
}
