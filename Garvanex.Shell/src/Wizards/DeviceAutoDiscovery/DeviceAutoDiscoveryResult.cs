/*
 * Dialog result reporting how many devices and channels auto-discovery found; resetting sets both
 * counts back to zero.
 */
using Garvanex.Infrastructure.Bindings;

namespace Garvanex.Shell.Views.Wizards.DeviceAutoDiscovery
{
    public class DeviceAutoDiscoveryResult : ViewDialogResult
    {
        public int DevicesCount { get; set; }

        public int ChannelCount { get; set; }

        protected override void OnReset()
        {
            DevicesCount = 0;
            ChannelCount = 0;
        }

        public DeviceAutoDiscoveryResult() : base(false)
        {
        }
    }
}
