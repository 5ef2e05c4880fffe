// Stand-in for the central server client library's NetworkServerSearch: the server looks for other media
// servers on its networks. The in-process stand-in server knows of no other server process, so a search
// runs until stopped and finds none.
using System;

namespace CentralServer
{
    public class NetworkServerSearch : IDisposable
    {
        INetworkServerSearchHandler _handler;

        public bool IsSearching { get; private set; }

        public void SetHandler(INetworkServerSearchHandler handler)
        {
            _handler = handler;
        }

        public void StartSearch()
        {
            IsSearching = true;
        }

        public void StopSearch()
        {
            IsSearching = false;
        }

        public void Dispose()
        {
            IsSearching = false;
            _handler = null;
        }
    }
}
