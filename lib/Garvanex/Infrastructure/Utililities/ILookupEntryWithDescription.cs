namespace Garvanex.Infrastructure.Utililities
{
    /// <summary>
    /// A lookup choice that also carries a longer explanation.
    /// </summary>
    public interface ILookupEntryWithDescription : ILookupEntry
    {
        string Description { get; }
    }
}
