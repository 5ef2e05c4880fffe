/*
 * View identifiers for device auto-discovery pages; None, value 0, is annotated as used
 * implicitly.
 */
namespace Garvanex.Shell.Views.Wizards.DeviceAutoDiscovery {
    using Garvanex.Infrastructure.Annotations;

    public enum DeviceAutoDiscoveryViewType {
        [UsedImplicitly]
        None,
        DeviceParameters,
        ChannelSettings,
    }
}
