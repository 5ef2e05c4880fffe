namespace Garvanex.Data
{
    /// <summary>How a value is varied until it is unique: the candidate to try after the value itself was taken.</summary>
    public interface IUniqueValueStrategy
    {
        /// <param name="value">The wanted value.</param>
        /// <param name="attempt">2 for the first variant, then 3, 4...</param>
        string GetCandidate(string value, int attempt);
    }
}
