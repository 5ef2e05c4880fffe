/*
 * Reads the Windows major version, minor version and service pack number once, in the constructor,
 * through WIN_EDITIONS.GetVersionEx.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;
using Microsoft.Win32;

namespace Install.Tests.Compatibility {
	public class OSHelpers {
		public OSHelpers() {
			var osVersionInfo = new WIN_EDITIONS.OsVersionInfoEx();
			// GetVersionEx needs the structure's size set before the call. A failed call throws,
			// so constructing OSHelpers can itself fail.
			osVersionInfo.dwOSVersionInfoSize = Marshal.SizeOf(osVersionInfo);
			if (!WIN_EDITIONS.GetVersionEx(ref osVersionInfo))
				throw new Exception("Could not determine OS Version");

			this.nMajorVersion = Convert.ToInt32(osVersionInfo.dwMajorVersion);
			this.nMinorVersion = Convert.ToInt32(osVersionInfo.dwMinorVersion);
			this.nSPVersion = Convert.ToInt32(osVersionInfo.wServicePackMajor);
		}

		public int nMajorVersion { get; private set; }
		public int nMinorVersion { get; private set; }
		public int nSPVersion { get; private set; }		

		public string GetWinVer()
		{
			return WIN_EDITIONS.Identify();
		}
	}
}
