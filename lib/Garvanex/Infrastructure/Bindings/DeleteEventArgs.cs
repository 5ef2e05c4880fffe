using System;
using System.Collections;

namespace Garvanex.Infrastructure.Bindings
{
    /// <summary>The rows a user asked to delete; the handler removes them.</summary>
    public class DeleteEventArgs : EventArgs
    {
        public DeleteEventArgs(IList items)
        {
            Items = items;
        }

        public IList Items { get; private set; }
    }
}
