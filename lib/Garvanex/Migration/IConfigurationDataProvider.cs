using System.Collections.Generic;
using CentralServer;

namespace Garvanex.Migration
{
    /// <summary>Where an imported configuration comes from: its objects, and the target server its server stands for.</summary>
    public interface IConfigurationDataProvider
    {
        IEnumerable<ICSObject> GetObjects();

        /// <summary>The server of the target configuration the imported server's objects go to (0 for none).</summary>
        int TargetServerId { get; }
    }
}
