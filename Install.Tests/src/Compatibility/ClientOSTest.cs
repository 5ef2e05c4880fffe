/*
 * Picks the server or the client version list by whether the edition name contains "server" in any
 * case. It then reports whether the OS version (major, minor, service pack) is not older than that
 * list's first entry.
 */
using System;

namespace Install.Tests.Compatibility {
	
	class ClientOSTest : Test {
		public bool PerformTest()
		{
			string sWinVer = WIN_EDITIONS.Identify();
			OSHelpers os = new OSHelpers();
			
			TdigitVersion myVersion = new TdigitVersion(os.nMajorVersion, os.nMinorVersion, os.nSPVersion);
			bool bfound;
			if (sWinVer.IndexOf("server", StringComparison.OrdinalIgnoreCase) >= 0) {
				clientCompatServerOS supported = new clientCompatServerOS();
				bfound = supported.NotOlder(myVersion);
			} else {
				clientCompatOS supported = new clientCompatOS();
				bfound = supported.NotOlder(myVersion);
			}

			return bfound;
		}
	}
}
