/*
 * An abstract wizard page that holds its owning DeviceAutoDiscoveryViewModel and an IsDefault flag
 * that only subclasses can set. Each subclass must report its DeviceAutoDiscoveryGridViewType.
 */
using Garvanex.Shell.Views;
using Garvanex.Views.Grids;

namespace Garvanex.Shell.Views.Wizards.DeviceAutoDiscovery
{
    public abstract class DeviceAutoDiscoveryPageViewModel : ActionBasedViewModel
    {
        public bool IsDefault { get; protected set; }

        public DeviceAutoDiscoveryViewModel ParentViewModel { get; private set; }

        protected DeviceAutoDiscoveryPageViewModel(DeviceAutoDiscoveryViewModel parentViewModel)
        {
            ParentViewModel = parentViewModel;
        }
        public abstract DeviceAutoDiscoveryGridViewType MultipleDeviceGridViewType { get; }
    }
}
