/*
 * View model for the servers that belong to one failover cluster, whose id is the id of the
 * Context parent. Loading reads all servers and failover clusters, keeps the servers whose
 * FailoverClusterId matches, and builds rows that look up failover titles in the full server map.
 * Three user actions add a server to the cluster, take selected servers out by setting their
 * cluster id to 0, and change one server's failover server. Each action ends with
 * RefreshDataAsync; add and change then focus the affected row by id.
 */
namespace Garvanex.Shell.Views.TableViews.Configuration.Servers2
{
    using System.Collections.Generic;
    using System.Linq;
    using Garvanex.Infrastructure.Annotations;
    using Garvanex.Shell.Views.Common;
    using CS = global::CentralServer;

    //------------------------------------------------------------------------------
    [Id("{B5F228E1-C44F-4A34-B15C-AE2CFF2547E8}")]
    public class Servers2TableViewModel : ConfigurationResourceTableViewModel<Servers2TableItem>
    {
        public Servers2TableViewModel()
            : base()
        {
            Actions.Add(new UserAction(
                                ExecuteAddServerCommand,
                                CanExecuteAddServerCommand,
                                Shell.Properties.Resources.Servers2TableViewModel_Actions_AddServer_Text)
                                    { ActionType = UserActionType.Other });

            Actions.Add(new UserAction(
                                ExecuteRemoveServerCommand,
                                CanExecuteRemoveServerCommand,
                                Shell.Properties.Resources.Servers2TableViewModel_Actions_RemoveServer_Text)
                                    { ActionType = UserActionType.Other });

            Actions.Add(new UserAction(
                                ExecuteChangeFailoverServerCommand,
                                CanExecuteChangeFailoverServerCommand,
                                Shell.Properties.Resources.Servers2TableViewModel_Actions_ChangeFailoverServer_Text)
                                    { ActionType = UserActionType.Other });
        }

        //--------------------------------------------------------------------------
        private int FailoverClusterId
        {
            // This explicit cast throws InvalidCastException if Context.Parent is not an
            // ICSObject.
            get { return ((CS.ICSObject)Context.Parent).Id; }
        }

        //--------------------------------------------------------------------------
        private bool CanExecuteChangeFailoverServerCommand()
        {
            // The action is enabled when at least one selected server row is not itself a failover
            // node.
            return Items.Any(x =>
                x.ItemType == CS.ResourceType.Server &&
                x.IsSelected &&
                !x.Server.IsFailoverNode());
        }

        //--------------------------------------------------------------------------
        private async void ExecuteChangeFailoverServerCommand()
        {
            // Uses the same predicate as CanExecuteChangeFailoverServerCommand; when several rows
            // qualify, only the first in Items order is changed.
            var item = Items.First(x =>
                x.ItemType == CS.ResourceType.Server &&
                x.IsSelected &&
                !x.Server.IsFailoverNode());

            CS.IResource resource = null;
            // The chosen resource comes back through the ref argument. On false the command ends
            // with no change and no refresh.
            if (!Utils.SelectFailoverServer(FailoverClusterId, ref resource))
            {
                return;
            }

            // The new FailoverServerId is set on the object returned by Clone, and that object is
            // what AssignFailoverServer receives.
            var server = (CS.Server)item.Server.Clone();
            server.FailoverServerId = resource.Id;
            Globals.CurrentSession.DataManager.Do(x =>
            {
                x.AssignFailoverServer(server);
            });

            // Focus is set by the saved id because GetResourceData builds new row objects, and
            // only when the refresh reports success.
            if (await RefreshDataAsync())
            {
                SetFocusedItemTask(item.Id);
            }
        }

        //--------------------------------------------------------------------------
        private bool CanExecuteAddServerCommand()
        {
            return true;
        }

        //--------------------------------------------------------------------------
        private async void ExecuteAddServerCommand()
        {
            CS.IResource resource = null;
            if (!Utils.SelectServerNoFailoverCluster(ref resource))
            {
                return;
            }

            // The picked resource's id is looked up in the reader's cache to get the Server object
            // that AssignFailoverClusterId needs.
            CS.Server server = Globals.CurrentSession.DataReader.GetCachedItem<CS.Server>(resource.Id);

            // Setting this table's cluster id on the server is what adds it. On false the table is
            // not refreshed.
            if (!Utils.AssignFailoverClusterId(new[] { server }, FailoverClusterId))
            {
                return;
            }

            if (await RefreshDataAsync())
            {
                SetFocusedItemTask(server.Id);
            }
        }

        //--------------------------------------------------------------------------
        private bool CanExecuteRemoveServerCommand()
        {
            // The action is enabled when any selected row is a server.
            var availableForRemoval = Items.Where(x => x.ItemType == CS.ResourceType.Server && x.IsSelected).ToList();
            return availableForRemoval.Count > 0;
        }

        //--------------------------------------------------------------------------
        private async void ExecuteRemoveServerCommand()
        {
            var availableForRemoval = Items.Where(x => x.ItemType == CS.ResourceType.Server && x.IsSelected).ToList();
            List<CS.Server> servers = availableForRemoval.Select(x => (CS.Server)x.Resource).ToList();
            // Removal is done by setting cluster id 0 on every selected server. On failure the
            // table is not refreshed.
            if (!Utils.AssignFailoverClusterId(servers, 0))
            {
                return;
            }

            // No row is focused afterwards, since the detached servers no longer match this
            // cluster's filter.
            await RefreshDataAsync();
        }

        //--------------------------------------------------------------------------
        public override IList<Servers2TableItem> GetResourceData()
        {
            // Servers and failover clusters are requested together. A null set is passed on to the
            // caller as null.
            Garvanex.Data.EntitySet e = Globals.CurrentSession.DataReader.GetData(
                new List<CS.CSObjectTypes> { CS.CSObjectTypes.Server, CS.CSObjectTypes.FailoverCluster });

            if (e == null)
            {
                return null;
            }


            // The full map, not just the filtered rows, is handed to each item, so a failover
            // server in another cluster can still be named.
            var servers = e.GetEntityMap<CS.Server>();

            var items = new List<Servers2TableItem>();
            // Example: with cluster id 5, a server in cluster 5 whose failover id is 9 becomes a
            // row whose failover title comes from server 9, wherever server 9 sits. A failover id
            // that is not in the map throws.
            items.AddRange(servers.Where(x => x.Value.FailoverClusterId == FailoverClusterId).Select(x => new Servers2TableItem(x.Value, servers)));

            return items;
        }

        //--------------------------------------------------------------------------
        public override IList<Servers2TableItem> GetResourceData(CS.IResource resource)
        {
            // The resource argument is ignored; the rows depend only on the cluster taken from
            // Context.
            return GetResourceData();
        }
    }
}
