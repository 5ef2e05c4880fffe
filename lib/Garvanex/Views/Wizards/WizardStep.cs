using System;

namespace Garvanex.Views.Wizards
{
    /// <summary>
    /// One page of a wizard: which view shows it (ViewKind) and what the wizard's buttons do on
    /// it. A missing CanExecute delegate means the button is unavailable on this page.
    /// </summary>
    public class WizardStep
    {
        /// <summary>
        /// The value whose [View] attribute names the page's view.
        /// </summary>
        public Enum ViewKind { get; set; }

        /// <summary>
        /// Runs each time the wizard arrives on the step (forward or back).
        /// </summary>
        public Action<WizardStep> EnterDelegate { get; set; }

        public Func<bool> CanExecuteNextStepDelegate { get; set; }

        public Func<bool> CanExecutePreviousStepDelegate { get; set; }

        public Func<bool> CanExecuteCancelDelegate { get; set; }

        /// <summary>
        /// Runs when Cancel is pressed on the step; without it Cancel closes the wizard.
        /// </summary>
        public Action CancelDelegate { get; set; }

        /// <summary>
        /// Asked before moving forward from the step; false keeps the wizard on it.
        /// </summary>
        public Func<bool> OnForward { get; set; }

        /// <summary>
        /// Whether the step counts in the "step n of m" caption.
        /// </summary>
        public bool IsIndexed { get; set; }

        /// <summary>
        /// Indexed steps sharing a group count as one step in the caption.
        /// </summary>
        public int IndexGroup { get; set; }

        public override string ToString()
        {
            return ViewKind == null ? base.ToString() : ViewKind.ToString();
        }
    }
}
