// Stand-in for a package entry of the WiX v3 Burn engine's manifest (an MSI package).
using System;
using System.Collections.Generic;

namespace Burn
{
	public class BundlePackage
	{
		public string Id { get; set; }

		public string ProductCode { get; set; }

		public Version Version { get; set; }

		public bool PerMachine { get; set; }

		public long Size { get; set; }

		public IList<BundleFeature> Features { get; set; }
	}
}
