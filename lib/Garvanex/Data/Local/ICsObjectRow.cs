using CentralServer;

namespace Garvanex.Data.Local
{
    /// <summary>A row of a local data set: one configuration object.</summary>
    public interface ICsObjectRow
    {
        ICSObject CsObject { get; }
    }
}
