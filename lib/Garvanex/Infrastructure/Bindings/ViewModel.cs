using System.Runtime.CompilerServices;

namespace Garvanex.Infrastructure.Bindings
{
    /// <summary>The plain view model: change notices, SetProperty naming the property it is called from.</summary>
    public abstract class ViewModel : NotifyPropertyChangedBase
    {
        protected new bool SetProperty<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            return base.SetProperty(ref field, value, propertyName);
        }
    }
}
