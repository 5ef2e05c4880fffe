using System.Collections;

namespace Garvanex.Infrastructure.Bindings
{
    /// <summary>A view model holding a list of items.</summary>
    public interface IItemList
    {
        IList Items { get; }
    }
}
