using System.Collections.Generic;
using Garvanex.Data;
using Garvanex.Infrastructure.Utililities;
using CentralServer;
using Garvanex.Shell.Data;
using Garvanex.Shell.Helpers;

namespace Garvanex.Shell.Views.TableViews.EventsActions.EventConditions
{
    public class EventConditionsTableItem : ResourceTableItem
    {
        public EventConditionsTableItem(EventCondition condition, IDictionary<int, Resource> resources)
            : base(condition)
        {
            // If the condition's server id is missing from the resource map, the server is left
            // null so the row still shows with an empty server.
            Server = resources.GetValueOrDefault(condition.ServerId);
        }

        public IResource Server { get; private set; }

        public ImageType ServerImageType { get { return Server.GetImageType(); } }

        public string ServerTitle
        {
            // Guards against a null server, although the image type getter above has no such
            // guard.
            get { return Server == null ? "" : Server.GetDisplayTitle(); }
        }
    }
}
