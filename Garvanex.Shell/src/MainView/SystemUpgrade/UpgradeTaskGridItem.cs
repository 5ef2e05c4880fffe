using System;
using System.Collections.Generic;
using CentralServer;
using Garvanex.Infrastructure.Extensions;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Infrastructure.Validation;
using Garvanex.Shell.Properties;
using Garvanex.Views.Grids;
namespace Garvanex.Shell.Views.MainView.SystemUpgrade
{
	/// <summary>
	/// Item that represents upgrade task table item.
	/// </summary>
	public class UpgradeTaskGridItem : ValidatableGridItem
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="UpgradeTaskGridItem"/> class.
		/// </summary>
		public UpgradeTaskGridItem(CSObjectTypes type, Int32 objectId)
			: base(null)
		{
			CSObjectType = type;
			Id = objectId;

			// Stays None until the first Update, which always sets Green.
			ImageType = (ImageType) ImageType.None;
		}

		/// <summary>
		/// Gets the type of the object.
		/// </summary>
		/// <value>
		/// The type of the object.
		/// </value>
		public CSObjectTypes CSObjectType { get; private set; }

		/// <summary>
		/// Gets the type of the image.
		/// </summary>
		/// <value>
		/// The type of the image.
		/// </value>
		public ImageType ImageType { get; private set; }

		/// <summary>
		/// Gets the title.
		/// </summary>
		/// <value>
		/// The title.
		/// </value>
		public String Title { get; private set; }

		/// <summary>
		/// Gets the identifier.
		/// </summary>
		/// <value>
		/// The identifier.
		/// </value>
		public Int32 Id { get; private set; }

		/// <summary>
		/// Gets the result of the connection status.
		/// </summary>
		public Int32? ConnectionResult { get; private set; }

		/// <summary>
		/// Gets the installation state.
		/// </summary>
		/// <value>
		/// The installation state.
		/// </value>
		public InstallationStates? InstalationState { get; private set; }

		/// <summary>
		/// Gets the installation state result.
		/// </summary>
		/// <value>
		/// The installation state result.
		/// </value>
		public Int32? InstalationStateResult { get; private set; }

		/// <summary>
		/// Gets the installation state result text.
		/// </summary>
		public String InstalationStateResultText { get; private set; }

		/// <summary>
		/// Gets the product architecture.
		/// </summary>
		public Int32? ProductArchitecture { get; private set; }

		/// <summary>
		/// Gets the product version.
		/// </summary>
		public Version ProductVersion { get; private set; }

		/// <summary>
		/// Gets the target version.
		/// </summary>
		public Version TargetVersion { get; private set; }

		/// <summary>
		/// Gets the progress.
		/// </summary>
		/// <value>
		/// The progress.
		/// </value>
		public Int32? Progress { get; private set; }

		/// <summary>
		/// Gets the connection.
		/// </summary>
		/// <value>
		/// The connection.
		/// </value>
		public String Connection { get; private set; }

		/// <summary>
		/// Gets the message.
		/// </summary>
		/// <value>
		/// The message.
		/// </value>
		public String Message { get; private set; }

		/// <summary>
		/// Updates the specified server properties.
		/// </summary>
		/// <param name="status">The status.</param>
		/// <param name="server">The server.</param>
		/// <param name="installationPackages">The installation packages.</param>
		/// <exception cref="System.InvalidOperationException"></exception>
		public void Update(InstallationServerStatus status, Server server, Dictionary<InstallationPackages, InstallationPackageData> installationPackages)
		{
			ImageType = ImageType.Green;

			// Either argument may be null. A non-null one must describe this same object Id,
			// otherwise InvalidOperationException is thrown, with ImageType already set to Green.
			if (server != null && Id != server.Id)
			{
				throw new InvalidOperationException();
			}
			if (status != null && Id != status.ObjectId)
			{
				throw new InvalidOperationException();
			}

			if (status != null)
			{
				// A connection result of 0 means connected. Any other code shows its error message
				// and the code in hex.
				Connection = status.ConnectionResult == 0
					             ? Resources.ServersTableItem_Connected
					             : String.Format(Resources.ServersTableItem_Disconnected_Format, InstallationServerStatus.GetErrorMessage(status.ConnectionResult), status.ConnectionResult.FormatWith(Globals.Formatters.HexFormatter));
			}
			else
			{
				Connection = Resources.UpgradeTaskGridItem_Update_Unknown;
			}

			Title = server.Get(x => x.Title);

			ConnectionResult = status.GetNullable(x => x.ConnectionResult);
			InstalationState = status.GetNullable(x => x.InstalationState);
			InstalationStateResult = status.GetNullable(x => x.InstalationStateResult);
			InstalationStateResultText = status.Get(x => InstallationServerStatus.GetErrorMessage(x.InstalationStateResult));

			ProductArchitecture = status.GetNullable(x => x.ProductArchitecture);
			ProductVersion = status.Get(x => x.ProductVersion);
			// A progress of 0 is reported as no progress, so it is stored as null rather than
			// zero.
			Progress = status.GetNullable(x => x.Progress != (Int32) 0 ? x.Progress : (Int32?) null);

			// Message priority: non-blank remote text first, then the message for a non-zero
			// remote result code. After that, an installation result of 0 or 1 gives no message
			// and any other result gets its error message. No status gives null.
			Message = status != null
					  ? String.IsNullOrWhiteSpace(status.RemoteMessageText) == false
						? status.RemoteMessageText
						: status.RemoteResultCode != 0
							? InstallationServerStatus.GetErrorMessage(status.RemoteResultCode)
							: status.InstalationStateResult == 1 || status.InstalationStateResult == 0
								? null
								: InstallationServerStatus.GetErrorMessage(status.InstalationStateResult)
					  : null;

			// An empty target version counts as missing, so the package fallback below runs.
			TargetVersion = status.Get(x => x.TargetVersion.IsEmpty() == false ? x.TargetVersion : null);
			if (TargetVersion == null)
			{
				InstallationPackageData package;
				// Fallback by architecture: 32 uses the ServerX86 package and 64 the ServerX64
				// one. Any other or missing architecture leaves TargetVersion null. The dictionary
				// is read only for 32 or 64.
				if ((ProductArchitecture.HasValue && ProductArchitecture == 32 && installationPackages.TryGetValue(InstallationPackages.ServerX86, out package)) ||
				    (ProductArchitecture.HasValue && ProductArchitecture == 64 && installationPackages.TryGetValue(InstallationPackages.ServerX64, out package)))
				{
					// A null package or an unparsable version string also leaves TargetVersion
					// null.
					if (package != null && Version.TryParse(package.Version, out Version targetVersion))
					{
						TargetVersion = targetVersion;
					}
				}
			}
		}
	}
}
