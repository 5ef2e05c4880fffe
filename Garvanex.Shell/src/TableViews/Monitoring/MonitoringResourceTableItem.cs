#region

using CentralServer;

#endregion

namespace Garvanex.Shell.Views.TableViews.Monitoring
{
    /// <summary>
    /// Table item for monitoring screens; adds a status that only this class and its subclasses can
    /// set.
    /// </summary>
    public class MonitoringResourceTableItem : ResourceTableItem, IStatusItem
    {
        /// <summary>
        ///     Constructs MonitoringResourceTableItem.
        /// </summary>
        /// <param name="resource">Resource</param>
        public MonitoringResourceTableItem(IResource resource)
            : base(resource)
        {
        }

        /// <summary>
        ///     Status of the item.
        /// </summary>
        public TableItemStatus TableItemStatus { get; protected set; }
    }
}
