using System.Linq;
using Install.Tests;
using Xunit;

namespace Install.Bootstrapper.Tests
{
    /// <summary>
    /// The prerequisite checks of Install.Tests as the setup creates and runs them. Their Windows queries
    /// (GetVersionEx, the graphics probe) are unavailable here, which each check handles its own way.
    /// </summary>
    public class PrerequisiteTests
    {
        [Fact]
        public void ClientChecksPassWithTheErrorTextWhenWindowsCannotBeQueried()
        {
            var tests = new ClientCompatibilityTests().Tests;
            foreach (var test in tests)
                test.Run();

            Assert.Equal(new[] { "ClientComptibilityTest", "OSComptibilityTest" }, tests.Select(x => x.Title));
            Assert.All(tests, x => Assert.True(x.Passed));
            Assert.All(tests, x => Assert.NotEqual("OK", x.Message));
        }

        [Fact]
        public void PackageCheckLetsTheFailedWindowsQueryThrough()
        {
            var test = new CmsPackageCompatibilityTests().Tests.Single();

            Assert.ThrowsAny<System.Exception>(() => test.Run());
        }
    }
}
