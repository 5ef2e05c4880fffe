/*
 * A grid view model over the parent's FoundDevices collection. It validates only selected rows and
 * also hides duplicate rows.
 */
using System.Linq;
using Garvanex.Views.Grids;


namespace Garvanex.Shell.Views.Wizards.DeviceAutoDiscovery.Grids
{
    public class FoundDevicesGridViewModel : GridViewModel<DeviceGridItem>
    {
        public FoundDevicesGridViewModel(DeviceAutoDiscoveryViewModel parentViewModel) : base(parentViewModel.FoundDevices)
        {
            ParentViewModel = parentViewModel;
        }

        public DeviceAutoDiscoveryViewModel ParentViewModel { get; private set; }

        protected override bool GetIsValid()
        {
            // With nothing selected, All over an empty sequence is true, so the grid is valid. All
            // stops at the first item that fails.
            return Items.Where(x => x.IsSelected).All(x => x.Validate());
        }

        protected override bool GetIsItemVisible(DeviceGridItem item)
        {
            // This can only narrow the base visibility: a duplicate row stays hidden even if the
            // base would show it.
            return base.GetIsItemVisible(item) && !item.IsDuplicate;
        }
    }
}
