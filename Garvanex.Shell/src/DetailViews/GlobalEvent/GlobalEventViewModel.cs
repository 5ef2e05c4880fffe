/*
 * Resource view model for a global event that registers only a details page.
 */
using CentralServer;

namespace Garvanex.Shell.Views.DetailViews.GlobalEvent
{
    public class GlobalEventViewModel : ResourceViewModel<CentralServer.GlobalEvent>
    {
        public GlobalEventViewModel()
        {
            PageViewModelInfos.Add(PageViewType.Details);
        }
    }
}
