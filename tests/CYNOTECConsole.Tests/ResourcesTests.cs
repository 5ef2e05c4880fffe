using Garvanex.Shell.Properties;
using Xunit;

namespace CYNOTECConsole.Tests
{
    public class ResourcesTests
    {
        [Fact]
        public void ShellStringTableAndIconLoad()
        {
            Assert.False(string.IsNullOrEmpty(Resources.LoginViewModel_Caption));
            Assert.NotNull(Resources.console_256x256);
        }
    }
}
