namespace Garvanex.Shell.Properties {
    // The licence-limit warning of the devices table view (its key was missing from the nine Resources parts).
    public partial class Resources {
        
        /// <summary>
        ///   Looks up a localized string similar to The licence allows no more channels: remove a device or extend the licence to add devices..
        /// </summary>
        public static string DevicesTableViewModel_ExecuteCreateDeviceCommand_TooManyDevices {
            get {
                return ResourceManager.GetString("DevicesTableViewModel_ExecuteCreateDeviceCommand_TooManyDevices", resourceCulture);
            }
        }
    }
}
