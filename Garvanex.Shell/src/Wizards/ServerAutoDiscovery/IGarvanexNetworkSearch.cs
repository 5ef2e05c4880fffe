/*
 * Network server search: a handler is set with SetHandler, searching runs between StartSearch and
 * StopSearch, the handler receives found servers through OnServerSearchProgress, and the owner
 * must dispose the search.
 */
namespace Garvanex.Shell.Views.Wizards.ServerAutoDiscovery {
    using System;

    public interface IGarvanexNetworkSearch : IDisposable {
        void SetHandler(IGarvanexNetworkServerSearchHandler handler);
        void StartSearch();
        void StopSearch();
    }

    public interface IGarvanexNetworkServerSearchHandler {
        void OnServerSearchProgress(IGarvanexFoundNetworkServer server);
    }
}
