/*
 * Resource view model for a recording schedule with one Details page, which adds RecordingSchedule
 * to the object types it requests.
 */
using CentralServer;

namespace Garvanex.Shell.Views.DetailViews.RecordingSchedule
{
    public class RecordingScheduleViewModel : ResourceViewModel<CentralServer.RecordingSchedule>
    {
        public RecordingScheduleViewModel()
        {
            PageViewModelInfos.Add(PageViewType.Details);
        }

        protected override void FillObjectRequestEx(ObjectRequestEx request)
        {
            // The base fills the request first, and its contents are kept.
            base.FillObjectRequestEx(request);
            request.ObjectTypes.Add(CSObjectTypes.RecordingSchedule);
        }
    }
}
