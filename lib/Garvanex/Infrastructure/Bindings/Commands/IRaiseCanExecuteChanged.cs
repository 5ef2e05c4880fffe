namespace Garvanex.Infrastructure.Bindings.Commands
{
    /// <summary>Something whose CanExecute can be asked again by raising CanExecuteChanged.</summary>
    public interface IRaiseCanExecuteChanged
    {
        void RaiseCanExecuteChanged();
    }
}
