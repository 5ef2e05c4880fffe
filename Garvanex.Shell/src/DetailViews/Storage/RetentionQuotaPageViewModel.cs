/*
 * Exposes the retention page's eraser time window and its on/off flag as bindable properties that
 * read and write the parent StorageViewModel's RecordingStorageConfig directly, so no state is
 * held here. The two times are kept on the config as OLE Automation date numbers in server time
 * and shown as DateTime values in UI time.
 */
using System;

using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.Helpers;
using Garvanex.Views;

using Garvanex.Infrastructure.Annotations;

namespace Garvanex.Shell.Views.DetailViews.Storage
{
    [ViewAttribute(typeof(RetentionQuotaPageView))]
    public class RetentionQuotaPageViewModel : PageViewModel
    {
        public RetentionQuotaPageViewModel(StorageViewModel parent)
        {
            Parent = parent;
        }

        public StorageViewModel Parent { get; private set; }

        public DateTime EraserTimeIntervalFromTime
        {
            get { return Parent.RecordingStorageConfig.EraserTimeIntervalFromTime.FromAODate().FromServerToUiTime(); }
            // Setting converts UI time to server time, then to an OA date, and stores only
            // GetFractionalPart of that number; SetProperty2 is given both the read and write
            // paths plus the property name.
            [UsedImplicitly]
            set { SetProperty2(() => Parent.RecordingStorageConfig.EraserTimeIntervalFromTime.FromAODate().FromServerToUiTime(), x => Parent.RecordingStorageConfig.EraserTimeIntervalFromTime = x.FromUiToServerTime().ToOADate().GetFractionalPart(), value, "EraserTimeIntervalFromTime"); }
        }

        public DateTime EraserTimeIntervalToTime
        {
            get { return Parent.RecordingStorageConfig.EraserTimeIntervalToTime.FromAODate().FromServerToUiTime(); }
            [UsedImplicitly]
            set { SetProperty2(() => Parent.RecordingStorageConfig.EraserTimeIntervalToTime.FromAODate().FromServerToUiTime(), x => Parent.RecordingStorageConfig.EraserTimeIntervalToTime = x.FromUiToServerTime().ToOADate().GetFractionalPart(), value, "EraserTimeIntervalToTime"); }
        }

        public Boolean IsEraserTimeIntervalAvailable
        {
            get { return Parent.RecordingStorageConfig.IsEraserTimeIntervalAvailable; }
            [UsedImplicitly]
            set { SetProperty2(() => Parent.RecordingStorageConfig.IsEraserTimeIntervalAvailable, x => Parent.RecordingStorageConfig.IsEraserTimeIntervalAvailable = x, value, "IsEraserTimeIntervalAvailable"); }
        }
    }
}
