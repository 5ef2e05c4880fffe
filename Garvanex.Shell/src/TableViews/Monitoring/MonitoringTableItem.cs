/*
 * Base row for monitoring tables that adds a status and an icon type on top of the versionable
 * object row, both assignable only by subclasses.
 */
using CentralServer;
using Garvanex.Data;

namespace Garvanex.Shell.Views.TableViews.Monitoring
{
    public abstract class MonitoringTableItem : VersionableCsObjectTableItem, IStatusItem
    {
        protected MonitoringTableItem(ICSObject csObject, CsObjectIdTracker idTracker)
            : base(csObject, idTracker)
        {
        }

        public TableItemStatus TableItemStatus { get; protected set; }

        public ImageType ImageType { get; protected set; }
    }
}
