/*
 * Reports whether the OS version (major, minor, service pack) is not older than the first entry of
 * installerCompatOS, making no client or server distinction.
 */
namespace Install.Tests.Compatibility {	
	class InstallerOSTest : Test {
		public bool PerformTest()
		{
			string sWinVer = WIN_EDITIONS.Identify();
			OSHelpers os = new OSHelpers();

			TdigitVersion myVersion = new TdigitVersion(os.nMajorVersion, os.nMinorVersion, os.nSPVersion);
			bool bfound;			
			installerCompatOS supported = new installerCompatOS();
			bfound = supported.NotOlder(myVersion);

			return bfound;
		}
	}
}
