/*
 * View model for an event-condition resource that registers a single details page. Once a context
 * is set, it hands the context's server to that page's view model.
 */
using CentralServer;

namespace Garvanex.Shell.Views.DetailViews.EventCondition
{
    public class EventConditionViewModel : ResourceViewModel<CentralServer.EventCondition>
    {
        public EventConditionViewModel()
        {
            PageViewModelInfos.Add(PageViewType.Details);
        }

        protected override void LoadContext()
        {
            // Without a context, neither base loading nor the server hand-off runs.
            if (Context != null)
            {
                base.LoadContext();
                ((EventConditionDetailViewModel)PageViewModelInfos[PageViewType.Details].ViewModel).Server = Context.Server;
            }
        }
    }
}
