using CentralServer;

namespace Garvanex.Data.Local
{
    /// <summary>A row holding an object of type T; a row of a derived type counts as a row of its base.</summary>
    public interface ICsObjectRow<out T> : ICsObjectRow where T : ICSObject
    {
        new T CsObject { get; }
    }
}
