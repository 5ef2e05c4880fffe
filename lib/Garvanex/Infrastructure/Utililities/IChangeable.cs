namespace Garvanex.Infrastructure.Utililities
{
    /// <summary>An object that knows whether it was changed since it was loaded.</summary>
    public interface IChangeable
    {
        bool IsChanged { get; }
    }
}
