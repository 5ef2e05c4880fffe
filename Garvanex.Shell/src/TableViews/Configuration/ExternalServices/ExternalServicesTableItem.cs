/*
 * Wraps an external service or a service group as a table row; a service also stores its ParentId
 * as GroupId, while a group leaves GroupId null.
 */
using CentralServer;

namespace Garvanex.Shell.Views.TableViews.Configuration.ExternalServices
{
    public class ExternalServicesTableItem : ResourceTableItem
    {
        public ExternalServicesTableItem(ExternalServiceGroup group)
            : base(group)
        {
        }

        public ExternalServicesTableItem(ExternalService service)
            : base(service)
        {
            GroupId = service.ParentId;
        }

        public int? GroupId { get; private set; }
    }
}
