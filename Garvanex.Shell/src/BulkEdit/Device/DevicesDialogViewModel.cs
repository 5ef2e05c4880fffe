/*
 * Dialog view model for bulk editing devices. The constructor sets the caption and installs a new
 * DeviceViewModel as MultiPageViewModel, and the DeviceViewModel property casts it back. The
 * dialog shows the devices icon.
 */
namespace Garvanex.Shell.Views.BulkEdit.Device
{
    using System.Drawing;

    using Garvanex.Shell.Views;
    using Garvanex.Shell.Views.BulkEdit;
    using Garvanex.Views;

    public class DevicesDialogViewModel : MultiPageDialogViewModel
    {
        public DevicesDialogViewModel()
        {
            Caption = "Bulk edit";
            MultiPageViewModel = new DeviceViewModel();
        }

        public DeviceViewModel DeviceViewModel
        {
            get
            {
                return (DeviceViewModel)MultiPageViewModel;
            }
        }

        public override Bitmap IconBitmap
        {
            get
            {
                return Images.icon_16_devices;
            }
        }
    }
}
