/*
 * Immutable outcome of a wizard step: a state plus an optional description. The constructor is
 * private, so an instance can only come from one of the five factory methods.
 */
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.Wizards.InitialSetup
{
    public class WizardStepResult
    {
        private readonly string _description;
        private readonly WizardStepState _state;

        /// <summary>
        /// An omitted description stays null. It is not replaced by an empty string.
        /// </summary>
        private WizardStepResult(WizardStepState state, string description = null)
        {
            _state = state;
            _description = description;
        }
        
        public string Description { get { return _description; } }
        public WizardStepState State { get { return _state; } }

        public static WizardStepResult Completed(string description = null)
        {
            return new WizardStepResult(WizardStepState.Completed, description);
        }

        public static WizardStepResult Cancelled(string description = null)
        {
            return new WizardStepResult(WizardStepState.Cancelled, description);
        }

        /// <summary>
        /// The name differs from the state: Default produces WizardStepState.Unknown.
        /// </summary>
        public static WizardStepResult Default(string description = null)
        {
            return new WizardStepResult(WizardStepState.Unknown, description);
        }

        public static WizardStepResult Failed(string description = null)
        {
            return new WizardStepResult(WizardStepState.Failed, description);
        }

        public static WizardStepResult Skipped(string description = null)
        {
            return new WizardStepResult(WizardStepState.Skipped, description);
        }
    }
}
