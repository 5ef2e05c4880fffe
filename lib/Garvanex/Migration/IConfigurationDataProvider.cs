using Garvanex.Data;

namespace Garvanex.Migration
{
    /// <summary>Where the objects of a migration come from, and the server they go to.</summary>
    public interface IConfigurationDataProvider
    {
        EntitySet EntitySet { get; }

        int TargetServerId { get; }
    }
}
