/*
 * Builds the rows of the storages monitoring table. It reads servers and server storages from the
 * current session, requests server statuses, and makes one row for each recording disk status that
 * each server reports, matched to its storage by id. UpdateFilters runs once in the constructor,
 * and GetData is the override that produces the row list.
 */
#region

using CentralServer;
using Garvanex.Shell.Views.TableViews.Monitoring.ExternalServices;
using System.Collections.Generic;
using System.Linq;

#endregion

namespace Garvanex.Shell.Views.TableViews.Monitoring.Storages
{
    /// <summary>
    ///     Representing a table view model with storages.
    /// </summary>
    public class StoragesTableViewModel : MonitoringTableViewModel<StoragesTableItem>
    {
        /// <summary>
        ///     Constructs StoragesTableViewModel
        /// </summary>
        public StoragesTableViewModel()
        {
            UpdateFilters();
        }

        protected override IList<StoragesTableItem> GetData()
        {
            var dataSet =
                Globals.CurrentSession.DataReader.GetData(new List<CSObjectTypes>
                {
                    CSObjectTypes.DeviceChannel,
                    CSObjectTypes.Server,
                    CSObjectTypes.ServerStorage
                });
            // A missing data set returns null. A missing status list further down returns an empty
            // list instead.
            if (dataSet == null)
                return null;

            var servers = dataSet.GetEntityMap<Server>();
            var storages = dataSet.GetEntityMap<ServerStorage>();
            var result = new List<StoragesTableItem>();
            var serverFilter = new List<Server>();
            // When the session's server has neither the VideoArchive nor the VideoPlayer role, the
            // status query is limited to that one server; otherwise the filter list stays empty.
            var isNotAdmin = !Globals.CurrentSession.Server.Roles.HasFlag(ServerRoles.VideoArchive) &&
                             !Globals.CurrentSession.Server.Roles.HasFlag(ServerRoles.VideoPlayer);

            if(isNotAdmin)
                serverFilter.Add(servers[Globals.CurrentSession.Server.Id]);

            var serverStatuses = Globals.CurrentSession.DataManager
                .Do(x => x.GetServerStatuses(serverFilter.Cast<IResource>().ToList()));
            if (serverStatuses != null)
            {
                foreach (var serverStatus in serverStatuses)
                {
                    foreach (var recordingDiskStatus in serverStatus.RecordingDiskStatuses)
                    {
                        ServerStorage serverStorage;
                        if (!storages.TryGetValue(recordingDiskStatus.StorageId, out serverStorage))
                        {
                            // A disk status whose storage id is not among the loaded storages
                            // still gets a row, using a placeholder storage with that id and an
                            // unknown-item title.
                            serverStorage = new ServerStorage
                            {
                                Id = recordingDiskStatus.StorageId,
                                Title = Properties.Resources.ChannelsTableViewModel_DeviceChannel_Unknown
                            };
                        }
                        var tableItem = new StoragesTableItem(serverStorage, serverStatus, recordingDiskStatus);
                        result.Add(tableItem);
                    }
                }
            }
            // Rows sort by object type, then by title.
            return result.OrderBy(x => x.CsObject.ObjectType).ThenBy(x => x.Title).ToList();
        }
    }
}
