/*
 * View model for a CentralServer.Layout resource that registers the same details page type that
 * LayoutView adds.
 */
namespace Garvanex.Shell.Views.DetailViews.Layout
{
    using CentralServer;
    using Garvanex.Views;

    public class LayoutViewModel : ResourceViewModel<CentralServer.Layout>
    {
        public LayoutViewModel()
        {
            PageViewModelInfos.Add(PageViewType.Details);
        }
    }
}
