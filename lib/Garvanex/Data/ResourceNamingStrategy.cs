namespace Garvanex.Data
{
    /// <summary>Names resources as the console does: "Camera", "Camera (2)", "Camera (3)"...</summary>
    public class ResourceNamingStrategy : IUniqueValueStrategy
    {
        public string GetCandidate(string value, int attempt)
        {
            return string.Format("{0} ({1})", value, attempt);
        }
    }
}
