namespace Garvanex.Infrastructure.Bindings
{
    /// <summary>An object others may ask to announce a change of one of its properties.</summary>
    public interface IRaisePropertyChanged
    {
        void RaisePropertyChanged(string propertyName);
    }
}
