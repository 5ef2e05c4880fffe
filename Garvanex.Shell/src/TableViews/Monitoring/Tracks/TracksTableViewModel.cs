/*
 * Loads recording stream statuses and turns them into the rows of the tracks table. GetData
 * fetches an entity set of several object types, then asks for server statuses, limited to the
 * current server when that server is neither a media nor an investigation server. It builds one
 * row per recording stream of each channel of each returned status, then sorts the rows by channel
 * name and stream type name. The constructor and OnData follow the same rules as the monitoring
 * base: a Critical-only filter, no actions, and a notification of "!" or the Critical count.
 */
using CentralServer;
using Garvanex.Data;
using Garvanex.Infrastructure.Extensions;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using System.Linq;

namespace Garvanex.Shell.Views.TableViews.Monitoring.Tracks
{
    public class TracksTableViewModel : TableViewModel<TracksTableItem>
    {
        public TracksTableViewModel()
        {
            Filters.Add(new TableFilter<TracksTableItem>()
            {
                GetIsVisible = x => x.TableItemStatus == TableItemStatus.Critical,
                ComposeText = count => 
                string.Format(Resources.MonitorinTableViewModel_Filters_Critical_Format, count)});

            // Filter state is refreshed right after the Critical filter is added.
            UpdateFilters();

            Actions.Clear();

            SupportsNotification = true;
        }



        protected override void OnData()
        {
            if (IsError)
            {
                Notification = "!";
                return;
            }
            var criticalCount =
            Items.Count(x => x.TableItemStatus == TableItemStatus.Critical);
            Notification = criticalCount == 0 ? null : criticalCount.ToString();
        }

        protected override System.Collections.Generic.IList<TracksTableItem> GetData()
        {
            var entitySet = Globals.CurrentSession.DataReader.GetData(new System.Collections.Generic.List<CSObjectTypes>()
            {
                CSObjectTypes.RecordingStreamStatus,
                CSObjectTypes.RecordingDiskStatus,
                CSObjectTypes.ServerStatus,
                CSObjectTypes.ChannelStatus,
                CSObjectTypes.ServerProcessStatus,
                CSObjectTypes.Server,
                CSObjectTypes.DeviceChannel
            });
            // A null entity set makes GetData return null rather than an empty list.
            if (entitySet == null) return null;
            var servers = entitySet.GetEntityMap<Server>();
            var channels = entitySet.GetEntityMap<DeviceChannel>();
            var items = new System.Collections.Generic.List<TracksTableItem>();
            var serverFilter = new System.Collections.Generic.List<Server>();
            // The list stays empty unless the current server has neither the MediaServer role nor
            // the Investigation role.
            bool myServerOnly = !Globals.CurrentSession.Server.Roles.HasFlag(ServerRoles.MediaServer) &&
                                !Globals.CurrentSession.Server.Roles.HasFlag(ServerRoles.Investigation);
            if (myServerOnly)
                serverFilter.Add(servers[Globals.CurrentSession.Server.Id]);
            // A null result is allowed and leaves items empty.
            var serverStatuses = Globals.CurrentSession.DataManager.Do(x => x.GetServerStatuses(serverFilter.Cast<IResource>().ToList()));
            if (serverStatuses != null)
            {
                foreach (var serverStatus in serverStatuses)
                {
                    foreach (var channelStatus in serverStatus.ChannelStatuses)
                    {
                        DeviceChannel channel;
                        // A channel missing from the entity set gets a placeholder with the
                        // status's resource id and an Unknown title, so its streams still get
                        // rows.
                        if (!channels.TryGetValue(channelStatus.ResourceId, out channel))
                            channel = new DeviceChannel() { Id = channelStatus.ResourceId, Title = Resources.ChannelsTableViewModel_DeviceChannel_Unknown };
                        foreach (var recordingStreamStatus in channelStatus.RecordingStreamStatuses)
                        {
                            // Each entry of RecordingStreamStatuses is read through Key, and only
                            // that key reaches the row.
                            var item = new TracksTableItem(channel, serverStatus, channelStatus, recordingStreamStatus.Key);
                            items.Add(item);
                        }
                    }
                }
            }
            // Sorting uses formatted text, so rows group by channel display name, and within a
            // channel by the stream type's display name.
            return items.OrderBy(x => x.ChannelId.FormatWith(Globals.Formatters.ResourceDisplayNameFormatter)).ThenBy(x => x.RecordingStreamType.FormatWith(Globals.Formatters.EnumDisplayNameFormatter)).ToList();
        }
    }
}
