// Stand-in for the client library's Quanelin.IManagedDomainStatusHandler: what a video domain reports
// to its client (connection state, resources, commands).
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
