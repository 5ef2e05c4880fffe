// Stand-in for the WiX v3 Burn engine's bundle manifest: the packages and features it reads from
// BootstrapperApplicationData.xml, and the bundle variables it reads from BurnManifest.xml (the
// Variable elements of the real engine's manifest). Both files ship beside the engine.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Burn
{
	public class BundleManifest
	{
		private static readonly XNamespace DataNamespace = "http://schemas.microsoft.com/wix/2010/BootstrapperApplicationData";
		private static readonly XNamespace BurnNamespace = "http://schemas.microsoft.com/wix/2008/Burn";

		public string BundleId { get; private set; }

		public string DisplayName { get; private set; }

		public IList<BundlePackage> Packages { get; private set; }

		/// <summary>
		/// Declared variables: name, type ("string", "numeric" or "version") and initial value.
		/// </summary>
		public IList<Tuple<string, string, string>> Variables { get; private set; }

		/// <summary>
		/// The registry values the packages write when installed (their Registry table): package
		/// id, key below HKEY_LOCAL_MACHINE, value name and value, which may hold [VARIABLE]s.
		/// </summary>
		public IList<Tuple<string, string, string, string>> RegistryValues { get; private set; }

		public static BundleManifest Load(string folder)
		{
			var data = XDocument.Load(Path.Combine(folder, "BootstrapperApplicationData.xml")).Root;
			var burn = XDocument.Load(Path.Combine(folder, "BurnManifest.xml")).Root;
			var bundle = data.Element(DataNamespace + "WixBundleProperties");
			var prereqs = data.Elements(DataNamespace + "WixMbaPrereqInformation").Select(x => (string)x.Attribute("PackageId")).ToList();

			var manifest = new BundleManifest
			{
				BundleId = (string)bundle.Attribute("Id"),
				DisplayName = (string)bundle.Attribute("DisplayName"),
				Packages = data.Elements(DataNamespace + "WixPackageProperties")
					.Where(x => !prereqs.Contains((string)x.Attribute("Package")))
					.Select(x => new BundlePackage
					{
						Id = (string)x.Attribute("Package"),
						ProductCode = (string)x.Attribute("ProductCode"),
						Version = Version.Parse((string)x.Attribute("Version")),
						PerMachine = (string)x.Attribute("PerMachine") == "yes",
						Size = (long?)x.Attribute("InstalledSize") ?? 0,
						Features = data.Elements(DataNamespace + "WixPackageFeatureInfo")
							.Where(f => (string)f.Attribute("Package") == (string)x.Attribute("Package"))
							.Select(f => new BundleFeature
							{
								Id = (string)f.Attribute("Feature"),
								Level = (int?)f.Attribute("Level") ?? 1
							}).ToList()
					}).ToList(),
				Variables = burn.Elements(BurnNamespace + "Variable")
					.Select(x => Tuple.Create((string)x.Attribute("Id"), (string)x.Attribute("Type") ?? "string", (string)x.Attribute("Value")))
					.ToList(),
				RegistryValues = burn.Elements(BurnNamespace + "RegistryValue")
					.Select(x => Tuple.Create((string)x.Attribute("Package"), (string)x.Attribute("Key"), (string)x.Attribute("Name"), (string)x.Attribute("Value")))
					.ToList()
			};
			return manifest;
		}
	}
}
