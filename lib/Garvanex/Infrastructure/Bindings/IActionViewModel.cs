using System.ComponentModel;

namespace Garvanex.Infrastructure.Bindings
{
    /// <summary>An action a view model offers; its changes make the view model re-evaluate its commands.</summary>
    public interface IActionViewModel : INotifyPropertyChanged
    {
    }
}
