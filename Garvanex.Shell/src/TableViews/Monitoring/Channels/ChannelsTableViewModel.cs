/*
 * Builds the channel monitoring table rows by joining device channels with the channel statuses
 * reported per server. GetResourceData makes a row for each reported channel and adds status-less
 * rows for channels that were not reported. It then sorts the rows by item type and then title.
 * The device overload reuses that list and keeps only the alarm rows of one device.
 */
using System.Collections.Generic;
using System.Linq;
using Garvanex.Shell.Helpers;

namespace Garvanex.Shell.Views.TableViews.Monitoring.Channels
{
	public class ChannelsTableViewModel : MonitoringResourceTableViewModel<ChannelsResourceTableItem>
	{
		/// <summary>
		/// Registers two filters, one for replication rows and one for alarm rows that are not
		/// attached, and calls UpdateFilters only after both are added.
		/// </summary>
		public ChannelsTableViewModel()
		{
			// Statuses: replication, attached

			Filters.Add(new TableFilter<ChannelsResourceTableItem>
			{
				GetIsVisible = x => x.IsReplication,
				ComposeText = count => string.Format(Properties.Resources.ChannelsTableViewModel_Filters_IsReplication_Format, count)
			});

			Filters.Add(new TableFilter<ChannelsResourceTableItem>
			{
				GetIsVisible = x => x.ItemType == CentralServer.ResourceType.Alarm && x.IsAttached == false,
				ComposeText = count => string.Format(Properties.Resources.ChannelsTableViewModel_Filters_IsAttached_Format, count)
			});

			UpdateFilters();
		}

		public override IList<ChannelsResourceTableItem> GetResourceData()
		{
			var data = Globals.CurrentSession.DataReader.GetData(new List<CentralServer.CSObjectTypes>
			{
				CentralServer.CSObjectTypes.Server,
				CentralServer.CSObjectTypes.Alarm,
				CentralServer.CSObjectTypes.DeviceChannel,
				CentralServer.CSObjectTypes.ReplicationChannel,
				CentralServer.CSObjectTypes.Camera,
				CentralServer.CSObjectTypes.Microphone,
				CentralServer.CSObjectTypes.Channel
			});

			// A failed read yields null rather than an empty list, and the device overload passes
			// that null on.
			if (data == null)
				return null;

			var serverMap = data.GetEntityMap<CentralServer.Server>();
			var deviceChannelMap = data.GetEntityMap<CentralServer.DeviceChannel>();

			var list = new List<ChannelsResourceTableItem>();

			var serverFilter = new List<CentralServer.Server>();

			// True only when the current server has neither the Superserver nor the Management
			// role. In that case the status request and the status-less rows are limited to this
			// server; otherwise serverFilter stays empty.
			var visibleForThisServerOnly = (Globals.CurrentSession.Server.Roles.HasFlag(CentralServer.ServerRoles.Superserver) == false &&
			                                Globals.CurrentSession.Server.Roles.HasFlag(CentralServer.ServerRoles.Management) == false);

			if (visibleForThisServerOnly)
			{
				serverFilter.Add(serverMap[Globals.CurrentSession.Server.Id]);
			}

			var serverStatuses = Globals.CurrentSession.DataManager.Do(x => x.GetServerStatuses(serverFilter.Cast<CentralServer.IResource>().ToList()));

			if (serverStatuses != null)
			{
				// Статус канала.

				foreach (var serverStatus in serverStatuses)
				{
					foreach (var channelStatus in serverStatus.ChannelStatuses)
					{
						var channel = (CentralServer.DeviceChannel)null;

						// In organization mode, a reported channel that is missing from the map is
						// dropped; otherwise it gets a placeholder channel with the status's id
						// and the unknown title.
						if (deviceChannelMap.TryGetValue(channelStatus.ResourceId, out channel) == false)
						{
							if (Globals.CurrentSession.IsOrganizationMode == false)
							{
								channel = new CentralServer.DeviceChannel
								{
									Id = channelStatus.ResourceId,
									Title = Properties.Resources.ChannelsTableViewModel_DeviceChannel_Unknown
								};
							}
						}

						if (channel != null)
						{
							var item = new ChannelsResourceTableItem(channel, serverStatus, channelStatus);

							list.Add(item);
						}
					}
				}

				// Distinct ids of all reported channels, so that a channel that already has a
				// status row is not added again below.
				var receivedIds = serverStatuses
					.SelectMany(s => s.ChannelStatuses)
					.Select(x => x.ResourceId)
					.Distinct()
					.ToList();

				if (visibleForThisServerOnly)
				{
					list.AddRange(deviceChannelMap
						.Where(x => x.Value.ServerId == Globals.CurrentSession.Server.Id && receivedIds.All(id => id != x.Key))
						.Select(channel => new ChannelsResourceTableItem(channel.Value, null, null)));
				}
				else
				{
					// Channels with ServerId 0 are left out, but a channel on server 3 with no
					// reported status gets a row with null statuses.
					list.AddRange(deviceChannelMap
						.Where(x => x.Value.ServerId != 0 && receivedIds.All(id => id != x.Key))
						.Select(channel => new ChannelsResourceTableItem(channel.Value, null, null)));
				}
			}

			// If serverStatuses was null, the list is still empty here, so an empty list is
			// returned rather than null.
			return list
				.OrderBy(x => x.ItemType)
				.ThenBy(x => x.Title)
				.ToList();
		}

		public override IList<ChannelsResourceTableItem> GetResourceData(CentralServer.IResource resource)
		{
			// Only device resources are handled here: the full table is rebuilt and cut down to
			// alarm rows whose channel's ParentId is the device id, while other types go to the
			// base class.
			if (resource.Type == CentralServer.ResourceType.Device)
			{
				var tableItems = GetResourceData();
				if (tableItems == null)
					return null;

				return tableItems.Where(x => x.ItemType == CentralServer.ResourceType.Alarm && x.DeviceChannel.ParentId == resource.Id).ToList();
			}
			return base.GetResourceData(resource);
		}
	}
}
