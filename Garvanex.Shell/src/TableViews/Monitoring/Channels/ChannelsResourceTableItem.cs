/*
 * Builds one row of the channel monitoring table from a device channel and its optional server and
 * channel statuses. Without a server status the server id falls back to the channel's own, and the
 * device id and status time stay null. With a channel status it works out configuration errors,
 * video loss duration, recording state and the stream metrics. Without one, the row status comes
 * only from whether the channel is enabled and attached. All values are set once here and are
 * read-only afterwards, except VideoLostDurationString.
 */
using System;
using System.Linq;
using Garvanex.Shell.Properties;
using CentralServer;
using Garvanex.Shell.Helpers;
using Garvanex.Controls;
using Garvanex.Infrastructure.Utililities;
using System.Windows;

namespace Garvanex.Shell.Views.TableViews.Monitoring.Channels
{
    public class ChannelsResourceTableItem : MonitoringResourceTableItem
    {
        public ChannelsResourceTableItem(DeviceChannel channel, ServerStatus serverStatus, ChannelStatus channelStatus)
            : base(channel)
        {
            ServerId = serverStatus != null ? serverStatus.ResourceId : channel.ServerId;
            DeviceId = serverStatus != null ? channel.ParentId : (int?)null;
            StatusTime = serverStatus != null ? serverStatus.StatusTime.FromAODate().ConvertToNullIfInvalidOrZero().FromServerToUiTime() : null;
            // These are the defaults when no channel status exists. MinValue is not used by any
            // branch below, so it marks rows that have no status at all.
            VideoLostDuration = TimeSpan.MinValue;
            VideoLostDurationString = null;

            if (channelStatus != null)
            {
                // A nonzero result fills Information with the result text and its hex code.
                if (channelStatus.ConfigurationUpdateResult !=0)
                {
                    Information = string.Format(Resources.DevicesTableItem_Not_connected_Format,
                        channelStatus.ConfigurationUpdateResultText,
                        channelStatus.ConfigurationUpdateResult.FormatWith(Globals.Formatters.HexFormatter));
                }
                IsVideoLost = channelStatus.IsVideoLost;
                // There are three outcomes. Zero means video is present. A computed span means
                // video was lost at a known time. MaxValue with the "no video" text covers
                // everything else, including an invalid loss time and a missing server status.
                if (!channelStatus.IsVideoLost && serverStatus != null)
                {
                    VideoLostDuration = TimeSpan.Zero;
                    VideoLostDurationString = null;
                }
                else if (channelStatus.IsVideoLost && serverStatus != null
                        && !channelStatus.VideoLostTime.FromAODate().IsInvalidOrZero())
                {
                    // For example, a status time of 10:05 and a loss time of 10:00 give 00:05:00,
                    // and that value is also used as the display string.
                    VideoLostDuration = serverStatus.StatusTime.FromAODate() - channelStatus.VideoLostTime.FromAODate();
                    VideoLostDurationString = VideoLostDuration.ToString();
                }
                else
                {
                    VideoLostDuration = TimeSpan.MaxValue;
                    VideoLostDurationString = Resources.ChannelsTableItem_Duration_No_video;
                }

                // The status depends only on the configuration result: 0 gives Success and any
                // other value gives Critical.
                TableItemStatus = channelStatus.ConfigurationUpdateResult == 0 ? TableItemStatus.Success : TableItemStatus.Critical;
 
                // Recording shows as activated if any recording stream has a nonzero status.
                RecordingStatus = channelStatus.RecordingStreamStatuses.Any(x => x.Value.RecordingStatus != 0) ? Resources.ChannelsTableItem_Activated : Resources.ChannelsTableItem_Not_activated;
                // Keeps the first recording error that converts to a value, or null if none of
                // them do.
                RecordingError = channelStatus.RecordingStreamStatuses.Values.Select(x=>x.RecordingError.ConvertToNullableResult()).Where(x => x.HasValue).FirstOrDefault();

                // Both bitrates are divided by 1024, so 2048000 becomes 2000.
                StreamBitrate = channelStatus.MainStreamBitrate / 1024;
                StreamFps = channelStatus.MainStreamFps;
                MainStreamVideoResolution = channelStatus.MainStreamVideoResolution;
                SubstreamBitrate = channelStatus.SubStreamBitrate / 1024;
                SubstreamFps = channelStatus.SubStreamFps;
                SubStreamVideoResolution = channelStatus.SubStreamVideoResolution;
            }
            else
            {
                if (channel.Enabled)
                {
                    // An enabled channel with no parent is Critical. An enabled channel with a
                    // parent is Unknown, since no status was reported for it.
                    TableItemStatus = channel.ParentId == 0 ? TableItemStatus.Critical : TableItemStatus.Unknown;
                }
                else
                {
                    TableItemStatus = TableItemStatus.Disabled;
                }
            }
        }

        public DeviceChannel DeviceChannel
        {
            // Returns null when the item type is not Channel, so members that dereference it
            // depend on the row being a channel.
            get { return ItemType == ResourceType.Channel ? (DeviceChannel)Resource : null; }
        }

        public int ServerId { get; private set; }

        public int? DeviceId { get; private set; }

        public DateTime? StatusTime { get; private set; }

        public bool IsVideoLost { get; private set; }

        public string RecordingStatus { get; private set; }

        public int? RecordingError { get; private set; }

        public int? StreamBitrate { get; private set; }

        public double? StreamFps { get; private set; }

        public int? SubstreamBitrate { get; private set; }

        public double? SubstreamFps { get; private set; }

        public Size? MainStreamVideoResolution { get; private set; }

        public Size? SubStreamVideoResolution { get; private set; }

        public TimeSpan VideoLostDuration { get; private set; }

        public string VideoLostDurationString { get; set; }

        public bool IsReplication
        {
            // A row counts as replication only if it is a channel and its replication channel id
            // is nonzero.
            get { return ItemType == ResourceType.Channel && DeviceChannel.ReplicationChannelId != 0; }
        }

        public bool IsAttached
        {
            // Attached means the channel has a nonzero parent id, the same test used for the
            // Critical status above.
            get { return DeviceChannel.ParentId != 0; }
        }

        public string Information { get; private set; }
    }
}
