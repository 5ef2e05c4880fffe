using System;

namespace Garvanex.Infrastructure.Bindings
{
    /// <summary>A view model whose delete command asks its owner to delete items.</summary>
    public interface IDeleteItems
    {
        event EventHandler<DeleteEventArgs> Deleted;
    }
}
