/*
 * Implements IGarvanexNetworkSearch by forwarding start, stop and dispose to a
 * NetworkServerSearch. SetHandler places the wizard's handler inside a private adapter. Each
 * FoundNetworkServer the search reports then reaches the wizard as a GarvanexFoundNetworkServer,
 * so wizard code works only with the Garvanex interfaces.
 */
using Garvanex.Shell.Helpers;
using CentralServer;

namespace Garvanex.Shell.Views.Wizards.ServerAutoDiscovery
{
	public class GarvanexNetworkSearch : IGarvanexNetworkSearch
	{
	    private readonly NetworkServerSearch _search;

		/// <summary>
		/// Initializes a new instance of GarvanexNetworkSearch
		/// </summary>
		public GarvanexNetworkSearch(NetworkServerSearch search)
		{
		    _search = search;
		}

        /// <summary>
        /// Passes each found server to the wizard handler, wrapped in GarvanexFoundNetworkServer;
        /// with a null handler results are dropped.
        /// </summary>
        private class NetworkServerSearchHandlerWrapper : INetworkServerSearchHandler
        {
            private readonly IGarvanexNetworkServerSearchHandler _handler;

            public NetworkServerSearchHandlerWrapper(IGarvanexNetworkServerSearchHandler handler)
            {
                _handler = handler;
            }

            public void OnServerSearchProgress(FoundNetworkServer server)
            {
                if(_handler == null) return;

                // A new adapter object is created for every reported server.
                _handler.OnServerSearchProgress(new GarvanexFoundNetworkServer(server));
            }

        }

		#region IGarvanexNetworkSearch Members

        /// <summary>
        /// Disposing this object disposes the wrapped search as well.
        /// </summary>
        public void Dispose()
        {
            _search.Dispose();
        }

		public void SetHandler(IGarvanexNetworkServerSearchHandler handler)
		{
            // Each call builds a new wrapper around the handler it is given and passes that to the
            // search.
            _search.SetHandler(new NetworkServerSearchHandlerWrapper(handler));
		}

		public void StartSearch()
		{
		    _search.StartSearch();
		}

		public void StopSearch()
		{
            _search.StopSearch();
		}

		#endregion
	}
}
