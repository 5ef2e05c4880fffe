namespace Garvanex.Infrastructure.Utililities
{
    /// <summary>
    /// A lookup choice with a typed value and an explanation.
    /// </summary>
    public class LookupEntryWithDescription<T> : LookupEntry<T>, ILookupEntryWithDescription
    {
        public LookupEntryWithDescription(T value, string text, string description)
            : base(value, text)
        {
            Description = description;
        }

        public string Description { get; private set; }
    }
}
