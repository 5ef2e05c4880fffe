/*
 * Pairs a device model with the category it is listed under, which is Autodetected, Vendors or
 * None; both values are fixed at construction.
 */
using CentralServer;

namespace Garvanex.Shell.Views.Wizards.DeviceAutoDiscovery.Grids
{
    public class CategorizedDeviceModel
    {
        public CategorizedDeviceModel(DeviceModel deviceModel, Categories category)
        {
            DeviceModel = deviceModel;
            Category = category;
        }

        public DeviceModel DeviceModel { get; private set; }

        public Categories Category { get; private set; }

        public enum Categories
        {
            Autodetected,
            Vendors,
            None
        }
    }
}
