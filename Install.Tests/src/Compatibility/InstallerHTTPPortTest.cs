/*
 * Returns true when any TCP entry, in any state, uses local port 8081.
 */
namespace Install.Tests.Compatibility {
	class InstallerHTTPPortTest : Test {
        public bool PerformTest() {
            uint pid = 0;
            return PortTester.IsPortTaken(8081, ref pid);
        }
    }
}
