namespace Garvanex.Infrastructure.Bindings
{
    /// <summary>Bindings a component holds to its view model; Clear removes them all.</summary>
    public abstract class ComponentBindings
    {
        public abstract void Clear();
    }
}
