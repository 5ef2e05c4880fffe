/*
 * Edits an external service in a dialog with a details page and an events-and-actions page,
 * loading and saving the way ResourceViewModel does.
 */
using CentralServer;

namespace Garvanex.Shell.Views.DetailViews.ExternalService
{
    public class ExternalServiceViewModel : ResourceViewModel<CentralServer.ExternalService>
    {
        public ExternalServiceViewModel()
        {
            PageViewModelInfos.Add(PageViewType.Details);
            PageViewModelInfos.Add(PageViewType.ExternalServiceEventsAndActions);
        }
    }
}
