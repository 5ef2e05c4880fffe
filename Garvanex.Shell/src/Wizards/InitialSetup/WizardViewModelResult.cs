/*
 * Wizard dialog result that passes false to the base constructor and adds a settable
 * IsClientStarted flag.
 */
using Garvanex.Infrastructure.Bindings;
namespace Garvanex.Shell.Views.Wizards.InitialSetup
{
    public class WizardViewModelResult : ViewDialogResult
    {
        public bool IsClientStarted { get; set; }

        public WizardViewModelResult() : base(false)
        {
        }
    }
}
