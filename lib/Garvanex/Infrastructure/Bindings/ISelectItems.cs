using System.Collections;

namespace Garvanex.Infrastructure.Bindings
{
    /// <summary>A view model that keeps which of its rows are selected (a grid's selection is bound to it).</summary>
    public interface ISelectItems
    {
        IEnumerable GetSelectedItems();

        void SetSelectedItems(IEnumerable items);
    }
}
