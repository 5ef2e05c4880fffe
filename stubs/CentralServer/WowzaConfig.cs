// Stand-in for the central server client library's WowzaConfig: the settings of a shared channel streamed to a Wowza server.
namespace CentralServer
{
    public class WowzaConfig
    {
        public string Url { get; set; }

        public string Application { get; set; }

        public string StreamName { get; set; }

        public string UserName { get; set; }

        public string Password { get; set; }
    }
}
