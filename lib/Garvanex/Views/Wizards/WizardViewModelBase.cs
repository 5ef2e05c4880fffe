using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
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
    public abstract class WizardViewModelBase : DialogViewModel
    {
        protected readonly List<WizardStep> _steps = new List<WizardStep>();

        private WizardStep _currentStep;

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
    }
}
