using System;

namespace Garvanex.Infrastructure.Bindings
{
    /// <summary>A view model whose rows the user can delete; Deleted names them.</summary>
    public interface IDeleteItems
    {
        event EventHandler<DeleteEventArgs> Deleted;
    }
}
