/*
 * Server setup wizard steps: setup, completing, then completed or failed; no member carries a View
 * attribute.
 */
using Garvanex.Infrastructure.Bindings;

namespace Garvanex.Wizards.ServerSetupWizard {
    
    public enum ServerSetupWizardStepViewKind {
        ServerSetup,

        ServerSetupCompleting,

        SererSetupCompleted,

        ServerSetupFailed
    }
}
