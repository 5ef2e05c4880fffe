using Xunit;

namespace CYNOTECWizards.Tests
{
    /// <summary>
    /// Tests that replace the server the wizards talk to run one at a time.
    /// </summary>
    [CollectionDefinition("Local server", DisableParallelization = true)]
    public class LocalServerCollection
    {
    }
}
