/*
 * Builds the rows of the monitoring devices table. It reads devices, servers, clusters and
 * obsolete devices, then fetches server statuses. When the session's server has neither the
 * GlobalConfiguration nor the ESecureSender role, only the current server's status is requested.
 * Each device status becomes a row, and devices that appear in no status are appended with no
 * status. The rows are then sorted by item type and title.
 */
using System.Collections.Generic;
using System.Linq;
using CentralServer;
using CentralServer.Data;
using Quanelin.DomainResources;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.TableViews.Monitoring.Devices
{
  
    /// <summary>
    /// View model that handles the monitoring devices table.
    /// </summary>
    public class DevicesTableViewModel : MonitoringResourceTableViewModel<DevicesResourceTableItem>
    {
        /// <summary>
        /// Constructs a default devices view model.
        /// </summary>
        public DevicesTableViewModel()
        {
            this.UpdateFilters();
        }

        /// <inheritdoc />
        public override IList<DevicesResourceTableItem> GetResourceData()
        {
            var result = Globals.CurrentSession.DataReader.GetData(new List<CSObjectTypes>
                                                                   {
                                                                       CSObjectTypes.Device,
                                                                       CSObjectTypes.Server,
                                                                       CSObjectTypes.Cluster,
                                                                       CSObjectTypes.ObsoleteDevice
                                                                   });

            if (result == null)
            {
                // A failed read yields null rather than an empty list, so callers must handle
                // both.
                return null;
            }

            var deviceMap = result.GetEntityMap<Device>();
            var serverMap = result.GetEntityMap<Server>();
            var resourceMap = result.GetEntityMap<Resource>();

            var resources = new List<DevicesResourceTableItem>();

            var serverFilter = new List<Server>();

            // When false, the server filter stays empty when it is passed to GetServerStatuses.
            var isServerFilter = !Globals.CurrentSession.Server.Roles.HasFlag(ServerRoles.GlobalConfiguration) &&
                                 !Globals.CurrentSession.Server.Roles.HasFlag(ServerRoles.ESecureSender);

            if (isServerFilter)
            {
                serverFilter.Add(serverMap[Globals.CurrentSession.Server.Id]);
            }

            var statuses =
                Globals.CurrentSession.DataManager.Do(x => x.GetServerStatuses(serverFilter.Cast<IResource>().ToList()));

            // If no statuses come back, no rows are added at all, not even status-less devices,
            // and an empty list is returned.
            if (statuses != null)
            {
                foreach (var status in statuses)
                {
                    foreach (var ds in status.DeviceStatuses)
                    {
                        Device device;

                        // A status for an id missing from deviceMap still gets a row, using a
                        // placeholder device that carries the id and a localized unknown title.
                        if (!deviceMap.TryGetValue(ds.ResourceId, out device))
                        {
                            device = new Device
                                     {
                                         Id = ds.ResourceId,
                                         Title = Garvanex.Shell.Properties.Resources.DevicesTableViewModel_Device_Unknown
                                     };
                        }

                        var resource = new DevicesResourceTableItem(device, status, ds);

                        resources.Add(resource);
                    }
                }

                // Devices that dont have any status associated are added at the end
                var receivedIds = statuses.SelectMany(s => s.DeviceStatuses).Select(x => x.ResourceId).Distinct().ToList();

                if (isServerFilter)
                {
                    // Filtered mode appends only status-less devices whose parent is the current
                    // server. For example, with server 5 a device whose ParentId is 5 and has no
                    // status is added, while one under server 7 is not.
                    resources.AddRange(deviceMap.Where(x =>
                                                       x.Value.ParentId == Globals.CurrentSession.Server.Id &&
                                                       receivedIds.All(id => id != x.Key)).Select(device => new DevicesResourceTableItem(device.Value, null, null)));
                }
                else
                {
                    // Unfiltered mode appends any status-less device that has a nonzero parent.
                    resources.AddRange(deviceMap.Where(x =>
                                                       x.Value.ParentId != 0 &&
                                                       receivedIds.All(id => id != x.Key)).Select(device => new DevicesResourceTableItem(device.Value, null, null)));
                }
            }

            // Rows from statuses and appended rows are interleaved here, so insertion order is
            // lost.
            var list = resources.OrderBy(x => x.ItemType).ThenBy(x => x.Title).ToList();


            return list;
        }
    }
}
