/*
 * Builds one grid row for a channel and one recording stream type. It copies that stream's
 * recording state from the channel status and derives the row's severity. Rows compare by channel
 * id, then stream type, so a channel can appear once per stream type.
 */
using System;
using CentralServer;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;

namespace Garvanex.Shell.Views.TableViews.Monitoring.Tracks 
{
  public class TracksTableItem : TableItem 
  {
    public TracksTableItem(DeviceChannel channel, ServerStatus serverStatus, ChannelStatus channelStatus, RecordingStreamTypes recordingStreamType) {
      ChannelId = channel.Id;
      RecordingStreamType = recordingStreamType;
      ImageType = ImageType.Track;
      // The server status's resource id takes precedence. Without a server status, the channel's
      // ServerId is used and DeviceId stays null.
      ServerId = serverStatus == null ? channel.ServerId : serverStatus.ResourceId;
      if (serverStatus != null)
        DeviceId = channel.ParentId;
      if (serverStatus != null)
        StatusTime = ConversionHelpers.FromServerToUiTime(ConversionHelpers.ConvertToNullIfInvalidOrZero(ConversionHelpers.FromAODate(serverStatus.StatusTime)));
      if (channelStatus != null)
      {
        RecordingStreamStatus recordingStreamStatus;
        if (channelStatus.RecordingStreamStatuses.TryGetValue(recordingStreamType, out recordingStreamStatus))
        {
          RecordingDirectory = recordingStreamStatus.RecordingDirectory;
          // A storage id of -1 is stored as null.
          RecordingStorageId = recordingStreamStatus.RecordingStorageId == -1 ? new int?() : recordingStreamStatus.RecordingStorageId;
          RecordingError = ConversionHelpers.ConvertToNullableResult(recordingStreamStatus.RecordingError);
          RecordingErrorText = recordingStreamStatus.RecordingErrorText;
          RecordingStatus = recordingStreamStatus.RecordingStatus;
        }
        // The row is Critical if the configuration update result is nonzero. It is also Critical
        // if the channel status has no entry for this stream type, which leaves the out variable
        // null and the recording fields unset. A recorded recording error makes it Critical too;
        // otherwise it is Success.
        TableItemStatus = channelStatus.ConfigurationUpdateResult != 0 || (recordingStreamStatus == null || RecordingError.HasValue) ? TableItemStatus.Critical : TableItemStatus.Success;
      }
      else
        TableItemStatus = channel.ParentId == 0 ? TableItemStatus.Disabled : TableItemStatus.Unknown;
    }

    public RecordingStreamTypes RecordingStreamType { get; private set; }
    public string RecordingDirectory { get; private set; }
    public int? RecordingStorageId { get; private set; }
    public int? RecordingError { get; private set; }
    public string RecordingErrorText { get; private set; }
    public int? RecordingStatus { get; private set; }
    public int ServerId { get; private set; }
    public int? DeviceId { get; private set; }
    public DateTime? StatusTime { get; private set; }
    public TableItemStatus TableItemStatus { get; protected set; }
    public ImageType ImageType { get; private set; }

    public int ChannelId { get; set; }

    public override int CompareTo(object obj)
    {
      var other = obj as TracksTableItem;

      // Returning -1 places this item before anything that is not a TracksTableItem, including
      // null.
      if (other == null)
        return -1;

      var compareTo = ChannelId.CompareTo(other.ChannelId);
      if (compareTo == 0) 
        compareTo = RecordingStreamType.CompareTo(other.RecordingStreamType);
      return compareTo;
    }
  }
}
