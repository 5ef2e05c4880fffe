/*
 * Grid identifiers for device auto-discovery; None is annotated as used implicitly.
 */
namespace Garvanex.Shell.Views.Wizards.DeviceAutoDiscovery {
    using Garvanex.Infrastructure.Annotations;

    public enum DeviceAutoDiscoveryGridViewType {
        [UsedImplicitly]
        None,
        Channels,
        DiscoveredDevices,
    }
}
