using System;

namespace Garvanex.Infrastructure.Setup
{
	/// <summary>
	/// Describes a product package: the one being installed, or the one found installed.
	/// </summary>
	public class PackageInfo
	{
		public string Id { get; set; }

		public string Edition { get; set; }

		public string PackageType { get; set; }

		public Version MsiVersion { get; set; }

		public Version BundleVersion { get; set; }

		public Platform Platform { get; set; }

		public bool HasLicense { get; set; }
	}
}
