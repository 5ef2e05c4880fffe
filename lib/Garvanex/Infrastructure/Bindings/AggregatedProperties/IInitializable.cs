using System.Collections;

namespace Garvanex.Infrastructure.Bindings.AggregatedProperties
{
    /// <summary>Takes its value from the given objects.</summary>
    public interface IInitializable
    {
        void Read(IEnumerable items);
    }
}
