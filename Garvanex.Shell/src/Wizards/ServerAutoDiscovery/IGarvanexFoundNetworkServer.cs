/*
 * One server found by network search, given by host, port and server identifier.
 */
namespace Garvanex.Shell.Views.Wizards.ServerAutoDiscovery {
    using CentralServer;

    public interface IGarvanexFoundNetworkServer {
        string Host { get; }
        int Port { get; }
        string ServerId { get; }
    }
}
