/*
 * Checks that clientCompatServerOS accepts 6.2.0 and later versions such as 11.0.0 and rejects
 * 6.1.9, and that Lookup finds 10.0.1 but not 6.1.0.
 */
using Install.Tests.Compatibility;
using Xunit;

namespace Install.Bootstrapper.Tests
{
    public class CompatibilityTests
    {
        [Fact]
        public void ServerOsListAcceptsItsMinimumAndLaterVersionsOnly()
        {
            var os = new clientCompatServerOS();

            Assert.True(os.NotOlder(new TdigitVersion(6, 2, 0)));
            Assert.True(os.NotOlder(new TdigitVersion(11, 0, 0)));
            Assert.False(os.NotOlder(new TdigitVersion(6, 1, 9)));
            Assert.True(os.Lookup(new TdigitVersion(10, 0, 1)));
            Assert.False(os.Lookup(new TdigitVersion(6, 1, 0)));
        }
    }
}
