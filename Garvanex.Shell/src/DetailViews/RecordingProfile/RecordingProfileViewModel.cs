/*
 * Resource view model for recording profiles that offers a single Details page type.
 */
namespace Garvanex.Shell.Views.DetailViews.RecordingProfile
{
using CentralServer;

    public class RecordingProfileViewModel : ResourceViewModel<CentralServer.RecordingProfile>
  {
    public RecordingProfileViewModel()
    {
      PageViewModelInfos.Add(PageViewType.Details);
    }
  }
}
