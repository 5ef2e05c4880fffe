using System.Runtime.CompilerServices;

namespace Garvanex.Infrastructure.Bindings
{
    /// <summary>Base of simple view models: properties set through SetProperty notify their change.</summary>
    public abstract class ViewModel : NotifyPropertyChangedBase, IViewModel
    {
        protected new bool SetProperty<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            return base.SetProperty(ref field, value, propertyName);
        }
    }
}
