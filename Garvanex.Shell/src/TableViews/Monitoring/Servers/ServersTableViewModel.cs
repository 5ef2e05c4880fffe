/*
 * Builds the rows of the monitoring servers table. It joins server and resource entities from the
 * current session with server statuses, then sorts the rows by item type and title. The
 * constructor adds two counting filters, one for disconnected servers and one for unsynchronized
 * servers. GetResourceData first reads the entity maps. When the current server has neither the
 * Site nor the Client role, it limits the status request to the current server. It then makes one
 * row per returned status and adds rows for servers that have no status.
 */
using System.Collections.Generic;
using System.Linq;
using Garvanex.Data;
using CentralServer;

namespace Garvanex.Shell.Views.TableViews.Monitoring.Servers
{
    /// <summary>
    /// View model for display a list of servers.
    /// </summary>
    public class ServersTableViewModel : MonitoringResourceTableViewModel<ServersResourceTableItem>
    {
        public ServersTableViewModel()
        {
            // Matches only server-type items that are not connected; ComposeText puts the matching
            // count into the resource format string.
            Filters.Add(new TableFilter<ServersResourceTableItem>
            {
                GetIsVisible = x => x.ItemType == ResourceType.Server && !x.IsConnected,
                ComposeText = count => string.Format(Properties.Resources.ServersTableViewModel_Filters_IsConnected_Format, count)
            });

            Filters.Add(new TableFilter<ServersResourceTableItem>
            {
                GetIsVisible = x => x.ItemType == ResourceType.Server && !x.IsSynchronized,
                ComposeText = count => string.Format(Properties.Resources.ServersTableViewModel_Filters_IsSynchronized_Format, count)
            });

            UpdateFilters();
        }

        public override IList<ServersResourceTableItem> GetResourceData()
        {
            var protocol = Globals.CurrentSession.DataReader.GetData(new List<CSObjectTypes>{
                CSObjectTypes.Resource,
                CSObjectTypes.Server,
                CSObjectTypes.ServerStatus,
            });
            // No data from the reader yields null rather than an empty list.
            if (protocol == null) return null;

            var servers = protocol.GetEntityMap<Server>();
            var resources = protocol.GetEntityMap<Resource>();

            var result = new List<ServersResourceTableItem>();

            var serverFilter = new List<Server>();
            // True only when the current server has neither the Site nor the Client role; only
            // then does serverFilter hold the current server, otherwise it stays empty.
            var logOnToParentServer = !Globals.CurrentSession.Server.Roles.HasFlag(ServerRoles.Site) && !Globals.CurrentSession.Server.Roles.HasFlag(ServerRoles.Client);
            if (logOnToParentServer)
            {
                serverFilter.Add(servers[Globals.CurrentSession.Server.Id]);
            }

            var statuses = Globals.CurrentSession.DataManager.Do(x => x.GetServerStatuses(serverFilter.Cast<IResource>().ToList()));
            if (statuses == null)
            {
                // Without statuses, rows exist only for servers in serverFilter, with no status
                // and no central status. With an empty filter, the result is empty.
                result.AddRange(serverFilter.Select(server => new ServersResourceTableItem(server, null, null, resources)));
            }
            else
            {
                // The built-in central server's status may be absent, giving null; it is passed to
                // every row built below.
                var centralServerStatus = statuses.FirstOrDefault(x => x.ResourceId == SystemId.BuiltInCentralServerId);
                foreach (var status in statuses)
                {
                    Server server;
                    // A status whose ResourceId has no Server entity gets a placeholder Server
                    // with that id and the unknown title, so every status still yields a row.
                    if (!servers.TryGetValue(status.ResourceId, out server))
                    {
                        server = new Server { Id = status.ResourceId, Title = Properties.Resources.ServersTableViewModel_Server_Unknown };
                    }

                    var item = new ServersResourceTableItem(server, status, centralServerStatus, resources);
                    result.Add(item);
                }

                // Adds rows with a null status for servers that have no status. In this branch
                // that applies only to the current server.
                if (logOnToParentServer)
                {
                    result.AddRange(servers.Values.Where(server => server.Id == Globals.CurrentSession.Server.Id && statuses.All(status => status.ResourceId != server.Id))
                                           .Select(server => new ServersResourceTableItem(server, null, centralServerStatus, resources)));
                }
                else
                {
                    // add unknown server
                    result.AddRange(servers.Values.Where(server => statuses.All(status => status.ResourceId != server.Id))
                                           .Select(server => new ServersResourceTableItem(server, null, centralServerStatus, resources)));
                }
            }

            // For example, servers A, B and C with statuses for A and D give rows A, unknown D, B
            // and C, which are then ordered by ItemType and then Title.
            return result
                   .OrderBy(x => x.ItemType)
                   .ThenBy(x => x.Title)
                   .ToList();
        }
    }
}
