// Stand-in for the central server client library's RecordingStorageConfig: the recording storage settings of a server.
using System.Collections.Generic;

namespace CentralServer
{
    public class RecordingStorageConfig
    {
        public List<RecordingStorageDirectory> Directories { get; set; } = new List<RecordingStorageDirectory>();

        public System.TimeSpan MaximalDuration { get; set; }

        public int FallbackStorageActivationTimeout { get; set; }

        public bool IsEraserTimeIntervalAvailable { get; set; }

        public double EraserTimeIntervalFromTime { get; set; }

        public double EraserTimeIntervalToTime { get; set; }
    }
}
