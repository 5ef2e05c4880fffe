/*
 * Gives the multi-page storage dialog its localized caption, set once at construction, and its
 * icon bitmap from the shared Images resources.
 */
using CentralServer;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.Helpers;
using Garvanex.Views;
using System.Drawing;

namespace Garvanex.Shell.Views.DetailViews.Storage
{
    public class StorageDialogViewModel : MultiPageDialogViewModel
    {
        public StorageDialogViewModel()
        {
            Caption = Garvanex.Shell.Properties.Resources.StorageDialogViewModel_Caption;
        }

        public override Bitmap IconBitmap
        {
            get { return Images.icon_16_storage; }
        }
    }
}
