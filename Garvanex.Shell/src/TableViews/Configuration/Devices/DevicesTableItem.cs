/*
 * Wraps either a Device or a DeviceGroup as one row of a devices table. The device constructor
 * copies the server name, address, replication flag and hardware ID once, while the model title is
 * looked up only on first read and then cached.
 */
using System.Collections.Generic;
using CentralServer;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Resources = Garvanex.Shell.Properties.Resources;

namespace Garvanex.Shell.Views.TableViews.Configuration.Devices
{
    public class DevicesTableItem : ResourceTableItem
    {
        private readonly Device _device;
        private string _deviceModelText;

        public DevicesTableItem(Device device, IDictionary<int, Resource> resources)
            : base(device)
        {
            // Looks up the title in the supplied resource map using the device's parent ID,
            // passing the default and missing server texts to the helper.
            ServerName = CsObjectHelpers.GetResourceDisplayTitle<Resource>(resources, device.ParentId,
                Resources.Server_Title_Default, Resources.ServerTitle_Missing);

            // Host and port are filled only when the config flags include IpAddress; otherwise
            // they are an empty string and 0.
            Host = device.ConfigFlags.HasFlag(DeviceModelCapabilities.IpAddress) ? device.Host : "";
            Port = device.ConfigFlags.HasFlag(DeviceModelCapabilities.IpAddress) ? device.Port : 0;
            IsReplication = device.ConfigFlags.HasFlag(DeviceModelCapabilities.RunsReplication);
            HardwareId = device.HardwareId;


            _device = device;
        }

        /// <summary>
        /// Group rows leave _device null, so Device and DevicesModel return null, and Port stays 0.
        /// </summary>
        public DevicesTableItem(DeviceGroup deviceGroup)
            : base(deviceGroup)
        {
        }

        public string ServerName { get; private set; }

        public Device Device
        {
            get { return _device; }
        }

        public string DevicesModel
        {
            get
            {
                if (_device == null)
                    return null;

                // Only the first read resolves the model from the session's cached DeviceModel
                // data; later reads reuse the stored text.
                if (_deviceModelText == null)
                {
                    var model =
                        Globals.CurrentSession.DataReader.GetCachedDataDirect<DeviceModel>()
                            .GetValueOrDefault(_device.ModelId);
                    // If the model ID is not in the cache, the text combines the ID with the
                    // default model title.
                    _deviceModelText = model != null
                        ? model.GetDisplayTitle()
                        : _device.ModelId.ComposeTitleWithId(Resources.DevicesModelTitle_Default);
                }
                return _deviceModelText;
            }
        }

        public int Port { get; private set; }

        public string Host { get; private set; }

        public bool IsReplication { get; private set; }

        public string HardwareId { get; private set; }
    }
}
