/*
 * Enumerates the activation wizard's screens and ties every member to a view type through the View
 * attribute. Most operations follow an edit, working, failed pattern. The deactivate-online and
 * remove-offline flows add a finished screen, while StartActivation, LicenseActivated,
 * ManageLicense and UpgradeOnline are single screens.
 */
using Garvanex.Infrastructure.Bindings;
namespace Garvanex.Wizards.ActivationWizard {

    public enum ActivationWizardStepViewKind {
        /// <summary>
        /// Values follow declaration order from zero, so inserting or reordering members shifts the
        /// number of every later step.
        /// </summary>
        [View(typeof(StartActivationView))]
        StartActivation,

        [View(typeof(ActivateOnlineEditView))]
        ActivateOnlineEdit,

        [View(typeof(ActivateOnlineActivatingView))]
        ActivateOnlineActivating,

        [View(typeof(ActivateOnlineFailedView))]
        ActivateOnlineFailed,

        [View(typeof(ActivateOfflineEditView))]
        ActivateOfflineEdit,

        [View(typeof(ActivateOfflineActivatingView))]
        ActivateOfflineActivating,

        [View(typeof(ActivateOfflineFailedView))]
        ActivateOfflineFailed,

        [View(typeof(RequestFreeFulllHdEditView))]
        RequestFreeFulllHdEdit,

        [View(typeof(RequestFreeFulllHdActivating))]
        RequestFreeFulllHdActivating,

        [View(typeof(RequestFreeFulllHdFailedView))]
        RequestFreeFulllHdFailed,

        [View(typeof(RequestEvaluationView))]
        RequestEvaluation,

        [View(typeof(LicenseActivatedView))]
        LicenseActivated,

        /// <summary>
        /// The deactivate steps use the RemoveOnline view types, so the enum names and the view
        /// names differ here.
        /// </summary>
        [View(typeof(RemoveOnlineView))]
        DeactivateOnline,

        [View(typeof(RemoveOnlineRemovingView))]
        DeactivateOnlineDeactivating,

        [View(typeof(RemoveOnlineFailedView))]
        DeactivateOnlineFailed,

        [View(typeof(RemoveOnlineRemovedView))]
        DeactivateOnlineDeactivated,

        [View(typeof(RemoveOfflineView))]
        RemoveOffline,

        [View(typeof(RemoveOfflineRemovingView))]
        RemoveOfflineRemoving,

        [View(typeof(RemoveOfflineFailedView))]
        RemoveOfflineFailed,

        [View(typeof(RemoveOfflineRemovedView))]
        RemoveOfflineRemoved,

        [View(typeof(ManageLicenseView))]
        ManageLicense,

        [View(typeof(UpgradeOnlineView))]
        UpgradeOnline,
    }
}
