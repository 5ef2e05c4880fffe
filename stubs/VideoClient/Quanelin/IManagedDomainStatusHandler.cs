// Stands in for the native video engine (client domain, channels, view-port renderers), which cannot be had here:
// the callbacks a domain makes about its connection and its server.
using Quanelin.DomainResources;

namespace Quanelin
{
    public interface IManagedDomainStatusHandler
    {
        void OnConnected(DomainStatusConnectingEventArgs args);

        void OnDisconnected(DomainStatusDisconnectingEventArgs args);

        void OnUpgradeOffered(ClientUpgradeOfferingEventArgs args);

        void OnDomainResourcesChanged(DomainResourceUpdatingEventArgs args);

        void OnVideoWallCommand(VideoWallCommand command);

        void OnExternalServiceEvent(ExternalServiceEvent command);

        void OnExternalServiceSearchResult(ExternalServiceSearchResult command);

        void OnShowMessageCommand(ShowMessageCommand command);
    }
}
