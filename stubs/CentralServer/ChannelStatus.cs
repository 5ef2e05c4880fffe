// Stand-in for the central server client library's ChannelStatus: the live state of one channel (video, streams, recording).
using System.Collections.Generic;

namespace CentralServer
{
    public class ChannelStatus
    {
        public int ResourceId { get; set; }

        public bool IsVideoLost { get; set; }

        public double VideoLostTime { get; set; }

        public int ConfigurationUpdateResult { get; set; }

        public string ConfigurationUpdateResultText { get; set; }

        public int MainStreamBitrate { get; set; }

        public double MainStreamFps { get; set; }

        public System.Windows.Size? MainStreamVideoResolution { get; set; }

        public int SubStreamBitrate { get; set; }

        public double SubStreamFps { get; set; }

        public System.Windows.Size? SubStreamVideoResolution { get; set; }

        public Dictionary<RecordingStreamTypes, RecordingStreamStatus> RecordingStreamStatuses { get; set; } = new Dictionary<RecordingStreamTypes, RecordingStreamStatus>();
    }
}
