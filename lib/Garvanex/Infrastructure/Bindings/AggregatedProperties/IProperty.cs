using System.ComponentModel;

namespace Garvanex.Infrastructure.Bindings.AggregatedProperties
{
    /// <summary>An edited value taken from an object: whether it was changed since it was read, and its name for the user.</summary>
    public interface IProperty : INotifyPropertyChanged
    {
        bool IsChanged { get; }

        /// <summary>False while the property shows no value (the objects read disagree).</summary>
        bool IsValue { get; }

        string DisplayName { get; }

        /// <summary>Back to the value last read.</summary>
        void Reset();
    }
}
