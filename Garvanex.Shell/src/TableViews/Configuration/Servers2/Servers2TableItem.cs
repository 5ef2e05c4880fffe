/*
 * Wraps a central-server Server as a table row and works out, once at construction, the title of
 * its failover server from a map of all servers keyed by id, so the grid can show that title
 * without further lookups.
 */
namespace Garvanex.Shell.Views.TableViews.Configuration.Servers2
{
    using System.Collections.Generic;
    using CS = global::CentralServer;

    //------------------------------------------------------------------------------
    public class Servers2TableItem : ResourceTableItem
    {
        public Servers2TableItem(CS.Server server, IDictionary<int, CS.Server> servers)
            : base(server)
        {
            // A FailoverServerId of 0 yields an empty title; any other id must be a key in
            // servers, or the dictionary indexer throws KeyNotFoundException.
            FailoverServerTitle = (server.FailoverServerId == 0) ? string.Empty : servers[server.FailoverServerId].Title;
        }

        //--------------------------------------------------------------------------
        public string FailoverServerTitle
        {
            get;
            private set;
        }

        //--------------------------------------------------------------------------
        public CS.Server Server
        {
            get { return (CS.Server)Resource; }
        }
    }
}
