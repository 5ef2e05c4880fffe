/*
 * View identifiers for server auto-discovery; None is 0 and the default.
 */
namespace Garvanex.Shell.Views.Wizards.ServerAutoDiscovery {
    using Garvanex.Infrastructure.Annotations;

    public enum ServerAutoDiscoveryViewType {
        [UsedImplicitly]
        None,
        ServerParameters,
    }
}
