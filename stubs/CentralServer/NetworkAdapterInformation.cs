// Stand-in for the central server client library's NetworkAdapterInformation: a network adapter of this
// machine with its IPv4 address.
namespace CentralServer
{
    public class NetworkAdapterInformation
    {
        public string Title { get; set; }

        public string IpAddress { get; set; }

        public string IpAddressMask { get; set; }
    }
}
