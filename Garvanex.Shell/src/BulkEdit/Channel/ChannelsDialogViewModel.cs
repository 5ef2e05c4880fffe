/*
 * Dialog for bulk channel editing: it hosts a ChannelViewModel as its multi-page model, exposed as
 * that type by ChannelViewModel, with a fixed caption and icon.
 */
using System.Drawing;

namespace Garvanex.Shell.Views.BulkEdit.Channel
{
    public class ChannelsDialogViewModel : MultiPageDialogViewModel
    {
        public ChannelsDialogViewModel()
        {
            Caption = "Bulk edit";
            MultiPageViewModel = new ChannelViewModel();
        }

        public ChannelViewModel ChannelViewModel
        {
            get { return (ChannelViewModel)MultiPageViewModel; }
        }

        public override Bitmap IconBitmap
        {
            get { return Images.icon_16_devices; }
        }
    }
}
