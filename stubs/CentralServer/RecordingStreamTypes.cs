// Stand-in for the central server client library's RecordingStreamTypes: the streams of a channel that are recorded.
namespace CentralServer
{
    public enum RecordingStreamTypes
    {
        MainStream = 0,
        SubStream = 1,
        EdgeStream = 2,
    }
}
