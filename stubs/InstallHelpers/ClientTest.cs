// Stand-in for InstallHelpers.ClientTest, the maker's native graphics probe (DirectX 10, a
// graphics card with 256 MB) run before the CSM client feature is installed. There is no DirectX
// on this machine, so the probe throws PlatformNotSupportedException, which the calling check
// (Install.Tests ClientCompatibilityTests) already handles.
using System;

namespace InstallHelpers
{
	public class ClientTest
	{
		public bool PerformTest()
		{
			throw new PlatformNotSupportedException("DirectX 10 is not available on this system.");
		}
	}
}
