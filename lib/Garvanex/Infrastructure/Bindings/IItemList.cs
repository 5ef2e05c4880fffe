using System.Collections;

namespace Garvanex.Infrastructure.Bindings
{
    /// <summary>A view model that holds a list of rows.</summary>
    public interface IItemList
    {
        IList Items { get; }
    }
}
