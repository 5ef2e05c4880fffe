// Stand-in for the central server client library's Stream: archive statistics of one recorded stream.
namespace CentralServer.ArchiveStatistic
{
    public class Stream
    {
        public RecordingStreamTypes Type { get; set; }

        public long DataSize { get; set; }

        public int SampleCount { get; set; }

        public double BeginTime { get; set; }

        public double EndTime { get; set; }
    }
}
