// Stand-in for the central server client library's GenericRtmpConfig: the settings of a shared channel streamed out
// over RTMP (to a generic server, Wowza or YouTube).
namespace CentralServer
{
    public class GenericRtmpConfig
    {
        public string Url { get; set; }

        public string UserName { get; set; }

        public string Password { get; set; }

        public bool EnableAudio { get; set; }
    }
}
