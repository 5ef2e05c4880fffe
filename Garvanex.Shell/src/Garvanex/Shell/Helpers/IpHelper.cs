using System;
using System.Net;

namespace Garvanex.Shell.Helpers
{
    public static class IpHelper
    {
        public static IPAddress Increment(this IPAddress ip, int increment = 1)
        {
            int ipAddress = IPAddress.NetworkToHostOrder(BitConverter.ToInt32(ip.GetAddressBytes(), 0));
            ipAddress += increment;
            byte[] bytes = BitConverter.GetBytes(IPAddress.HostToNetworkOrder(ipAddress));
            return new IPAddress(bytes);
        }
    }
}
