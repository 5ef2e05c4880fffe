using CentralServer;

namespace Garvanex.Shell.Views.TableViews.Configuration.Recording
{
    /// <summary>
    /// Table item for recording items.
    /// </summary>
    public class RecordingTableItem : ResourceTableItem
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RecordingTableItem"/> class.
        /// </summary>
        /// <param name="resource">The resource.</param>
        public RecordingTableItem(IResource resource) : base(resource)
        {
        }
    }
}
