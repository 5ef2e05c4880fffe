// Stand-in for the central server client library's INetworkDevicesSearchHandler: progress and result of
// a device search.
using System.Collections.Generic;

namespace CentralServer
{
    public interface INetworkDevicesSearchHandler
    {
        void OnProgress(int percent, List<NetworkDevicesSearchDevice> list);

        void OnComplete(int errorCode, List<NetworkDevicesSearchDevice> list);
    }
}
