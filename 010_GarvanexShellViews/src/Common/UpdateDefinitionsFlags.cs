using System;

namespace Garvanex.Shell.Views.Common
{
    /// <summary>
    /// What a selector has refreshed from the server before it lists its items (None: the cached data as it is).
    /// </summary>
    [Flags]
    public enum UpdateDefinitionsFlags
    {
        None = 0,

        /// <summary>The device model definitions (the device model pickers).</summary>
        DeviceModels = 1,
    }
}
