namespace Garvanex.Infrastructure.Bindings
{
    /// <summary>A view: a control shown for a view model.</summary>
    public interface IView
    {
        object ViewModel { get; set; }
    }
}
