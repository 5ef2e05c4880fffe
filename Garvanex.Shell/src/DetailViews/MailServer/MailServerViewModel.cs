/*
 * Resource view model for CentralServer.MailServer that lists only the Details page type.
 */
using CentralServer;

namespace Garvanex.Shell.Views.DetailViews.MailServer
{
    public class MailServerViewModel : ResourceViewModel<CentralServer.MailServer>
    {
        public MailServerViewModel()
        {
            PageViewModelInfos.Add(PageViewType.Details);
        }
    }
}
