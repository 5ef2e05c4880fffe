using System;
using System.Collections;

namespace Garvanex.Infrastructure.Bindings
{
    /// <summary>The items the user asked to delete.</summary>
    public class DeleteEventArgs : EventArgs
    {
        public DeleteEventArgs(IList items)
        {
            Items = items;
        }

        public IList Items { get; private set; }
    }
}
