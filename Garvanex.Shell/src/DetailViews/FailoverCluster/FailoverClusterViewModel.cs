/*
 * Resource view model for failover clusters that offers only the Details page.
 */
using CentralServer;

using static Garvanex.Shell.Globals;

namespace Garvanex.Shell.Views.DetailViews.FailoverCluster
{
    public class FailoverClusterViewModel : ResourceViewModel<CentralServer.FailoverCluster>
    {
        public FailoverClusterViewModel()
        {
            PageViewModelInfos.Add(PageViewType.Details);
        }
    }
}
