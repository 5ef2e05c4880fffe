/*
 * Page group types for device auto-discovery; Default is the only member.
 */
namespace Garvanex.Shell.Views.Wizards.DeviceAutoDiscovery {
    public enum DeviceAutoDiscoveryPageGroupType {
        Default,
    }
}
