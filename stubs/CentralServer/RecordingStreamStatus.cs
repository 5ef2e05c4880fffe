// Stand-in for the central server client library's RecordingStreamStatus: the recording state of one stream of a channel.
namespace CentralServer
{
    public class RecordingStreamStatus
    {
        public int RecordingStatus { get; set; }

        public int RecordingError { get; set; }

        public string RecordingErrorText { get; set; }

        public int RecordingStorageId { get; set; }

        public string RecordingDirectory { get; set; }
    }
}
