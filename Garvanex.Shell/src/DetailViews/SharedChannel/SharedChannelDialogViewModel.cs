/*
 * Hosts SharedChannelViewModel in a multi-page dialog and keeps the dialog caption in sync with
 * it. Its caption starts as the type name of the shared-channel object, and on each Updating event
 * it switches to the changed or not-changed format, filled with the display name and the inner
 * model's Title. The dialog shares the inner model's Result instance and exposes that model as its
 * object editor.
 */
using System.Drawing;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.Data;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.SharedChannel
{
    public class SharedChannelDialogViewModel : MultiPageDialogViewModel, ICsObjectEditorProvider
    {
        public SharedChannelDialogViewModel()
        {
            Caption = ServerModelHelpers.GetCsObjectInfo(CentralServer.CSObjectTypes.SharedChannel).Name;
            MultiPageViewModel = new SharedChannelViewModel();
            Updating += SharedChannelDialogViewModel_Updating;
            // Holds the same result object as the inner model, so what Apply records there is
            // visible through the dialog.
            Result = SharedChannelViewModel.Result;
        }

        public SharedChannelViewModel SharedChannelViewModel
        {
            get { return (SharedChannelViewModel) MultiPageViewModel; }
        }

        public ICsObjectEditor CsObjectEditor { get { return SharedChannelViewModel; } }

        private void SharedChannelDialogViewModel_Updating(object sender, System.EventArgs e)
        {
            // For example, after an edit to a channel whose Title is its formatted name, the
            // "changed" format is used with that name; if no source is chosen, Title is empty.
            Caption = string.Format(IsChanged
                                        ? Resources.GarvanexObjectViewModel_Caption_Changed_Format
                                        : Resources.GarvanexObjectViewModel_Caption_NotChanged_Format,
                                    GetDisplayName(),
                                    SharedChannelViewModel.Title);
        }

        private string GetDisplayName()
        {
            return ServerModelHelpers.GetCsObjectName(CentralServer.CSObjectTypes.SharedChannel);
        }

        public override Bitmap IconBitmap
        {
            get
            {
                return Images.icon_16_shared_channel;
            }
        }
    }
}
