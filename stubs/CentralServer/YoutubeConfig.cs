// Stand-in for the central server client library's YoutubeConfig: the settings of a shared channel streamed to YouTube.
namespace CentralServer
{
    public class YoutubeConfig
    {
        public string StreamKey { get; set; }

        public string Url { get; set; }
    }
}
