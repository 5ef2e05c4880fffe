using System;
using System.Collections.Generic;
using Garvanex.Infrastructure.Setup;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;

namespace Install.Bootstrapper.SetupWizard
{
	/// <summary>
	/// A package of the bundle as the engine detected it. Only the package named by the
	/// bootstrapper's PackageId is installable.
	/// </summary>
	public class Package
	{
		public Package()
		{
			Features = new List<Feature>();
			InstalledFeatures = new List<Feature>();
		}

		public string Id { get; set; }

		public string Name { get; set; }

		public bool IsInstallable { get; set; }

		public PackageState State { get; set; }

		public Type TestListType { get; set; }

		/// <summary>
		/// The prerequisite checks run for the package; null until they have run.
		/// </summary>
		public IList<ITest> Tests { get; set; }

		public IList<Feature> Features { get; private set; }

		/// <summary>
		/// Feature states of the related product this package major-upgrades.
		/// </summary>
		public IList<Feature> InstalledFeatures { get; private set; }

		public bool IsInstalled { get; set; }

		public string InstalledProductCode { get; set; }

		public bool InstalledPerMachine { get; set; }

		public Version InstalledVersion { get; set; }

		public RelatedOperation Operation { get; set; }
	}
}
