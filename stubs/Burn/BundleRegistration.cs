// Stand-in for the WiX v3 Burn engine's bundle registration (what Windows keeps in the registry
// and the package cache once a bundle is installed): which product version is installed, with
// which features, and where. It is kept as registration.xml in the engine's state folder, written
// after a successful install or modify and removed by a successful uninstall.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Burn
{
	public class BundleRegistration
	{
		public const string FileName = "registration.xml";

		public BundleRegistration()
		{
			InstalledFeatures = new List<string>();
		}

		public string BundleId { get; set; }

		public string PackageId { get; set; }

		public string ProductCode { get; set; }

		public Version PackageVersion { get; set; }

		public bool PerMachine { get; set; }

		public string InstallFolder { get; set; }

		public IList<string> InstalledFeatures { get; private set; }

		/// <summary>
		/// Reads the registration in the folder; null when none was written.
		/// </summary>
		public static BundleRegistration Load(string folder)
		{
			var path = Path.Combine(folder, FileName);
			if (!File.Exists(path))
				return null;

			var root = XDocument.Load(path).Root;
			var registration = new BundleRegistration
			{
				BundleId = (string)root.Attribute("BundleId"),
				PackageId = (string)root.Attribute("PackageId"),
				ProductCode = (string)root.Attribute("ProductCode"),
				PackageVersion = Version.Parse((string)root.Attribute("PackageVersion")),
				PerMachine = (bool?)root.Attribute("PerMachine") ?? true,
				InstallFolder = (string)root.Attribute("InstallFolder")
			};
			foreach (var feature in root.Elements("Feature"))
				registration.InstalledFeatures.Add((string)feature.Attribute("Id"));
			return registration;
		}

		public void Save(string folder)
		{
			Directory.CreateDirectory(folder);
			new XDocument(new XElement("Registration",
				new XAttribute("BundleId", BundleId ?? string.Empty),
				new XAttribute("PackageId", PackageId ?? string.Empty),
				new XAttribute("ProductCode", ProductCode ?? string.Empty),
				new XAttribute("PackageVersion", PackageVersion),
				new XAttribute("PerMachine", PerMachine),
				new XAttribute("InstallFolder", InstallFolder ?? string.Empty),
				InstalledFeatures.Select(x => new XElement("Feature", new XAttribute("Id", x)))))
				.Save(Path.Combine(folder, FileName));
		}

		public static void Delete(string folder)
		{
			var path = Path.Combine(folder, FileName);
			if (File.Exists(path))
				File.Delete(path);
		}
	}
}
