/*
 * View model for one server storage object with a single Details page. After the base load, the
 * loaded object is handed to each page's view model; a new storage takes the next session id and
 * the current server's id.
 */
using CentralServer;

namespace Garvanex.Shell.Views.DetailViews.ServerStorage
{
    public class ServerStorageViewModel : CSObjectViewModel<CentralServer.ServerStorage>
    {
        public ServerStorageViewModel()
        {
            PageViewModelInfos.Add(PageViewType.Details);
        }

        protected override void Load(CentralServer.ServerStorage resource)
        {
            base.Load(resource);

            // Every page view model must implement ICSObjectPageViewModel, or this cast throws.
            foreach (var pageVIewModelInfo in PageViewModelInfos)
            {
                ((ICSObjectPageViewModel)pageVIewModelInfo.Value.ViewModel).Load(CsObject, null);
            }
        }

        protected override CentralServer.ServerStorage GetNewItem()
        {
            var storage = new CentralServer.ServerStorage();
            storage.Id = Globals.CurrentSession.ObjectFactory.GetNextId();
            storage.ServerId = Context.Server.Id;
            return storage;
        }
    }
}
