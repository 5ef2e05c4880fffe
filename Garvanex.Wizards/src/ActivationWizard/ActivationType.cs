/*
 * Names the license operations the activation wizard can perform: activate, request, upgrade,
 * deactivate or remove.
 */
namespace Garvanex.Wizards.ActivationWizard {

    public enum ActivationType {
        ActivateOnline,

        ActivateOffline,

        RequestFreeFulllHd,

        RequestEvaluation,

        UpgradeOnline,

        UpgradeOffline,

        Deactivate,

        Remove
    }
}
