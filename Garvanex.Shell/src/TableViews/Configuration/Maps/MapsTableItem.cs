/*
 * Wraps a geo map, a map or a map group as a resource table row, passing it straight to
 * ResourceTableItem.
 */
namespace Garvanex.Shell.Views.TableViews.Configuration.Maps
{
    using CentralServer;
    using Garvanex.Shell.Properties;

    public class MapsTableItem : ResourceTableItem
    {
        public MapsTableItem(GeoMap map)
            : base(map)
        {
        }

        public MapsTableItem(Map map)
            : base(map)
        {
        }

        public MapsTableItem(MapGroup group)
            : base(group)
        {
        }
    }
}
