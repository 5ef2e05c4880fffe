using System.ComponentModel;

namespace Garvanex.Views.Grids
{
    /// <summary>A grid row that checks its own values.</summary>
    public interface IValidatableGridItem : INotifyPropertyChanged
    {
        bool IsValid { get; }

        bool Validate();
    }
}
