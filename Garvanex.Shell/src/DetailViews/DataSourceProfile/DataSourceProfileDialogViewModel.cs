/*
 * Wraps a DataSourceProfileViewModel as the multi-page content of a dialog and exposes it as the
 * object editor. On each Updating event the caption is rebuilt from the changed or unchanged
 * format, the object type name and the profile title. The dialog shares its Result object with the
 * inner view model, so what Apply records there is visible through the dialog.
 */
namespace Garvanex.Shell.Views.DetailViews.DataSourceProfile
{
    using System;

    using Garvanex.Shell.Data;
    using Garvanex.Shell.Properties;

    using CentralServer;

    public sealed class DataSourceProfileDialogViewModel : MultiPageDialogViewModel, ICsObjectEditorProvider
    {
        public DataSourceProfileViewModel DataSourceProfileViewModel
        {
            get
            {
                return (DataSourceProfileViewModel)MultiPageViewModel;
            }
        }

        public ICsObjectEditor CsObjectEditor
        {
            get
            {
                return DataSourceProfileViewModel;
            }
        }

        public DataSourceProfileDialogViewModel()
        {
            Caption = ServerModelHelpers.GetCsObjectInfo(CSObjectTypes.DataSourceProfile).Name;
            MultiPageViewModel = new DataSourceProfileViewModel();
            Updating += DataSourceProfileDialogViewModel_Updating;

            // MultiPageViewModel must be set before this line, because DataSourceProfileViewModel
            // casts it.
            Result = DataSourceProfileViewModel.Result;
            IconBitmap = Images.icon_16_data_source_profile;
        }

        private void DataSourceProfileDialogViewModel_Updating(object sender, EventArgs e)
        {
            Caption = string.Format(IsChanged ? Resources.GarvanexObjectViewModel_Caption_Changed_Format : Resources.GarvanexObjectViewModel_Caption_NotChanged_Format,
                                    GetDisplayName(),
                                    DataSourceProfileViewModel.Title);
        }

        private string GetDisplayName()
        {
            return ServerModelHelpers.GetCsObjectName(CSObjectTypes.DataSourceProfile);
        }
    }
}
