/*
 * Wraps DataSourceViewModel in a multi-page dialog and shares its Result object, so whatever the
 * inner model records on Apply becomes the dialog's result. The caption starts as the data source
 * type name and is rebuilt on every Updating event.
 */
using CentralServer;
using Garvanex.Shell.Data;

namespace Garvanex.Shell.Views.DetailViews.DataSource
{
    public sealed class DataSourceDialogViewModel : MultiPageDialogViewModel, ICsObjectEditorProvider
    {
        public DataSourceDialogViewModel()
        {
            Caption = ServerModelHelpers.GetCsObjectInfo(CSObjectTypes.DataSource).Name;

            MultiPageViewModel = new DataSourceViewModel();
            Updating += DataSourceDialogViewModel_Updating;
            // Read after MultiPageViewModel is set, because the DataSourceViewModel property casts
            // that value.
            Result = DataSourceViewModel.Result;

            IconBitmap = Images.icon_16_data_source;
        }

        public DataSourceViewModel DataSourceViewModel
        {
            get { return (DataSourceViewModel) MultiPageViewModel; }
        }

        public ICsObjectEditor CsObjectEditor
        {
            get { return DataSourceViewModel; }
        }

        void DataSourceDialogViewModel_Updating(object sender, System.EventArgs e)
        {
            // Picks the changed or unchanged format from IsChanged and fills it with the object
            // type name and the current title. A renamed, unsaved data source therefore shows the
            // changed format with its new title.
            Caption = string.Format(IsChanged
                                        ? Properties.Resources.GarvanexObjectViewModel_Caption_Changed_Format
                                        : Properties.Resources.GarvanexObjectViewModel_Caption_NotChanged_Format,
                                    ServerModelHelpers.GetCsObjectName(CSObjectTypes.DataSource),
                                    DataSourceViewModel.Title);
        }
    }
}
