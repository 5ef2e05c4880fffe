/*
 * Builds one table row from a device channel or a channel group. For a channel, it looks up the
 * parent device and server in the supplied dictionaries and stores display text. Group rows leave
 * every channel-specific property null. Read-only properties derive enabled, replication and
 * attachment state from the wrapped channel.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;

using Garvanex.Controls.Grids.CustomGrid;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Migration;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;

using CentralServer;

namespace Garvanex.Shell.Views.TableViews.Configuration.Channels
{
	public class ChannelsTableItem : ResourceTableItem
	{
		public ChannelsTableItem(DeviceChannel channel, IDictionary<int, Device> devices, IDictionary<int, Resource> resources)
			: base(channel)
		{
			// A ParentId of 0 means no parent device. A missing dictionary entry also gives null,
			// and the row then shows the default device title.
			Device device = channel.ParentId != 0 ? devices.GetValueOrDefault(channel.ParentId) : null;
			DeviceName = device != null ? device.GetDisplayTitle() : Resources.Device_Title_Default;
			if (device != null)
			{
                // Host and Port are filled only for devices with the NetworkAddress capability and
                // are empty otherwise. With no device they stay null.
                Host = device.ConfigFlags.HasFlag(DeviceModelCapabilities.NetworkAddress) ? device.Host : string.Empty;
                Port = device.ConfigFlags.HasFlag(DeviceModelCapabilities.NetworkAddress) ? device.Port.ToString(CultureInfo.InvariantCulture) : string.Empty;
			}

			ServerTitle = resources.GetResourceDisplayTitle(channel.ServerId, string.Empty, Resources.ServerTitle_Missing);

			// Ids of 0 are left as null, so the nullable columns show nothing for them.
			if (channel.ReplicationChannelId != 0)
			{
				ReplicationSourceId = channel.ReplicationChannelId;
			}
			if (channel.DataSourceId != 0)
			{
				DataSourceId = channel.DataSourceId;
			}
			if (channel.AudioSourceId != 0)
				
			{
				AudioSourceId = channel.AudioSourceId;
			}
		}

		public ChannelsTableItem(DeviceChannelGroup group)
			: base(group)
		{
		}

		/// <summary>
		/// Returns null for group rows.
		/// </summary>
		public DeviceChannel DeviceChannel
		{
			get
			{
				if (ItemType != ResourceType.DeviceChannel)
				{
					return null;
				}

				return (DeviceChannel)Resource;
			}
		}

		public string DeviceName { get; private set; }

		public string Host { get; private set; }

		public string Port { get; private set; }

		public string ServerTitle { get; private set; }

    public int? DataSourceId { get; private set; }

  	  public int? AudioSourceId { get; private set; }

    public bool? IsEnabled
    {
      get
      {
        // Group rows give null rather than false.
        return Resource.Type == ResourceType.DeviceChannel ? ((DeviceChannel)Resource).Enabled : (bool?)null;
      }
    }

		public bool IsReplication
		{
			get
			{
                // Checks the item type before reading DeviceChannel, so group rows give false.
                return ItemType == ResourceType.DeviceChannel && DeviceChannel.ReplicationChannelId != 0;
			}
		}

		public bool IsAttached
		{
			get
			{
				// True when the channel has a parent device id.
				return DeviceChannel.ParentId != 0;
			}
		}

		public int? ReplicationSourceId { get; private set; }
	}
}
