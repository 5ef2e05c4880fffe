using System.ComponentModel;

namespace Garvanex.Infrastructure.Bindings
{
    /// <summary>A view model: what a view binds to and watches for property changes.</summary>
    public interface IViewModel : INotifyPropertyChanged
    {
    }
}
