namespace Garvanex.Infrastructure.Bindings
{
    /// <summary>Marks the view models a view can be created for (table views, detail pages).</summary>
    public interface IViewModel
    {
    }
}
