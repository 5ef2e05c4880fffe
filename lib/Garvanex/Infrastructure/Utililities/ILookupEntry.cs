namespace Garvanex.Infrastructure.Utililities
{
    /// <summary>
    /// One choice of a lookup (drop-down) list: the value it stands for and the text shown.
    /// </summary>
    public interface ILookupEntry
    {
        object Value { get; }

        string Text { get; }
    }
}
