namespace Garvanex.Infrastructure.Bindings.AggregatedProperties
{
    /// <summary>
    /// One value edited for many objects at once: read from all of them (a value only when they agree), saved to
    /// each.
    /// </summary>
    public interface IAggregatedProperty : IProperty, IInitializable
    {
        void Save(object item);
    }
}
