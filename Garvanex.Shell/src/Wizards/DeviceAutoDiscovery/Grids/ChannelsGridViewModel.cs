/*
 * Supplies channel rows from the parent wizard's FoundChannels and keeps the parent for later use.
 */
namespace Garvanex.Shell.Views.Wizards.DeviceAutoDiscovery.Grids
{
    using System.Linq;

    using Garvanex.Views.Grids;

    public class ChannelsGridViewModel : GridViewModel<ChannelsGridItem>
    {
        public ChannelsGridViewModel(DeviceAutoDiscoveryViewModel parentViewModel) : base(parentViewModel.FoundChannels)
        {
            ParentViewModel = parentViewModel;
        }

        public DeviceAutoDiscoveryViewModel ParentViewModel { get; private set; }

        protected override bool GetIsValid()
        {
            // Only rows whose device is selected are validated. All stops at the first failure,
            // and no selected rows yields true.
            return Items.Where(x => x.Device.IsSelected).All(x => x.Validate());
        }
    }
}
