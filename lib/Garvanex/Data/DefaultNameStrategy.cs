namespace Garvanex.Data
{
    /// <summary>Numbers the value: "Device", "Device 2", "Device 3"...</summary>
    public class DefaultNameStrategy : IUniqueValueStrategy
    {
        public string GetCandidate(string value, int attempt)
        {
            return string.Format("{0} {1}", value, attempt);
        }
    }
}
