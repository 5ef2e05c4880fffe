namespace Garvanex.Infrastructure.Bindings
{
    /// <summary>A view model with commands whose enabled state it re-evaluates on request.</summary>
    public interface ICommandViewModel : IViewModel
    {
        void NotifyCommands();
    }
}
