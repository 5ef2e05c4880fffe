/*
 * Grid identifiers for server auto-discovery; None is annotated as used implicitly.
 */
namespace Garvanex.Shell.Views.Wizards.ServerAutoDiscovery {
    using Garvanex.Infrastructure.Annotations;

    public enum ServerAutoDiscoveryGridViewType {
        [UsedImplicitly]
        None,
        FoundServers,
    }
}
