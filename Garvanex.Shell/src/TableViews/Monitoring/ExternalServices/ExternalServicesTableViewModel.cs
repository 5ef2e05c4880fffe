/*
 * Builds the rows of the external-services monitoring table by combining two sources:
 * external-service and resource-list entities read from the current session, and the live user
 * session statuses fetched through the data manager. Every session whose connection type is
 * external service yields one row per entry in its screen collection. Each row pairs the matching
 * entity, or a placeholder when the ID is unknown, with the session and the resource map. The
 * constructor refreshes the filters, including the critical filter the base constructor already
 * added, and then enables the view only when the external-services feature is licensed.
 */
using System.Linq;
using CentralServer;
using Garvanex.Data;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.TableViews.Monitoring.ExternalServices
{
    public class ExternalServicesTableViewModel : MonitoringResourceTableViewModel<ExternalServicesResourceTableItem>
    {
        public ExternalServicesTableViewModel()
        {
            UpdateFilters();

            IsEnabled = Globals.Features.Contains(Feature.ExternalServices);
        }

        public override System.Collections.Generic.IList<ExternalServicesResourceTableItem> GetResourceData()
        {
            EntitySet dataset = Globals.CurrentSession.DataReader.GetData(new System.Collections.Generic.List<CentralServer.CSObjectTypes>
            {
                CSObjectTypes.ExternalService,
                CSObjectTypes.ResourceList
            });

            // A missing dataset yields null rather than an empty list.
            if (dataset == null)
            {
                return null;
            }

            EntityMap<CentralServer.ExternalService> entityMap = dataset.GetEntityMap<CentralServer.ExternalService>();
            EntityMap<Resource> resourceList = dataset.GetEntityMap<Resource>();

            var allListItems = new System.Collections.Generic.List<ExternalServicesResourceTableItem>();

            var tmm = Globals.CurrentSession.DataManager.Do(x => x.GetUserSessionStatus());

            // A null status list counts as no connections, so the method returns an empty list.
            if (null != tmm)
            {
                foreach (var consumer in tmm)
                {
                    if (consumer.ConnectionType != UserConnectionTypes.ExternalService)
                    {
                        continue;
                    }

                    foreach (var mm in consumer.VideoWallScreens)
                    {
                        CentralServer.ExternalService resource;
                        // A screen that points at an ID absent from the map still gets a row,
                        // titled with the default external-service title.
                        if (!entityMap.TryGetValue(mm.VideoWallId, out resource))
                        {
                            resource = new CentralServer.ExternalService {Title = Resources.ExternalServices_Title_Default};
                        }

                        var listItem = new ExternalServicesResourceTableItem(resource, consumer, resourceList);
                        allListItems.Add(listItem);
                    }
                }
            }

            // Rows are grouped by item type and then sorted by title within each type, so two rows
            // of the same type titled "B" and "A" come out as A, B.
            return allListItems
                .OrderBy(x => x.ItemType)
                .ThenBy(x => x.Title)
                .ToList();
        }
    }
}
