/*
 * Wraps a Network as a table row and hands it to the base row. PublicIp and LocalMask are read
 * from the stored resource on each access.
 */
using CentralServer;
using Garvanex.Shell.Data;
using Garvanex.Infrastructure.Utililities;

namespace Garvanex.Shell.Views.TableViews.Configuration.Networks
{
    public class NetworksTableItem : ResourceTableItem
    {
        #region Constructors

        public NetworksTableItem(Network network)
            : base(network)
        {
        }

        #endregion

        #region Properties

        public string PublicIp
        {
            get { return ((Network)Resource).PublicIp; }
        }

        public string LocalMask
        {
            get { return ((Network)Resource).LocalMask; }
        }
        #endregion
    }
}
