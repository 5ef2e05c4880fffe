// Stand-in for the central server client library's state of one video wall screen a video wall session
// shows.
namespace CentralServer
{
    public class VideoWallScreenStatus
    {
        public int VideoWallId { get; set; }

        public int Index { get; set; }
    }
}
