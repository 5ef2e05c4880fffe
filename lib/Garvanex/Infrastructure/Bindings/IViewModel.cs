using System.ComponentModel;

namespace Garvanex.Infrastructure.Bindings
{
    /// <summary>A view model: the state a view shows, telling its changes.</summary>
    public interface IViewModel : INotifyPropertyChanged
    {
    }
}
