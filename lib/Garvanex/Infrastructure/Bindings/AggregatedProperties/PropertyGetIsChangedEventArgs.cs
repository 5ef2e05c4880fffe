using System;

namespace Garvanex.Infrastructure.Bindings.AggregatedProperties
{
    /// <summary>Asks whether a property counts as changed; the handler may say so where the value alone does not.</summary>
    public class PropertyGetIsChangedEventArgs : EventArgs
    {
        public PropertyGetIsChangedEventArgs(bool isChanged)
        {
            IsChanged = isChanged;
        }

        public bool IsChanged { get; set; }
    }
}
