using System;
using System.Collections.Generic;
using Garvanex.Infrastructure.Setup;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;

namespace Install.Bootstrapper.SetupWizard
{
	/// <summary>
	/// An MSI feature of a package: its detected state and the state the wizard plans for it.
	/// </summary>
	public class Feature
	{
		public string Id { get; set; }

		public string Name { get; set; }

		public FeatureState DetectedState { get; set; }

		public FeatureState PlannedState { get; set; }

		/// <summary>
		/// Size in bytes, as authored in the bundle.
		/// </summary>
		public long Size { get; set; }

		public bool IsVisible { get; set; }

		public bool IsEditable { get; set; }

		public Type TestListType { get; set; }

		/// <summary>
		/// The prerequisite checks run for the feature; null until they have run.
		/// </summary>
		public IList<ITest> Tests { get; set; }
	}
}
