/*
 * Supplies the text and the single command for the about dialog. The constructor sets the caption,
 * registers the five text properties and the command, then fills each property once from
 * resources, the executing assembly's file version and the current license edition; the setters
 * are private and set only there. The manage-license command is enabled only for a global-server
 * or standalone edition that is connected to a local server, and it launches a wizard executable
 * from this assembly's folder.
 */
using System;
using System.Diagnostics;
using CentralServer;
using Garvanex.Controls;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Helpers;
using System.Reflection;
using System.IO;
using Garvanex.Shell.Properties;
using Garvanex.Infrastructure.Tools;
using Process = System.Diagnostics.Process;

namespace Garvanex.Shell.Views.MainView.About
{
	public class AboutViewModel : DialogViewModel
	{
		#region Constructor -----------------------------------------------------------------

		public AboutViewModel()
		{
			Caption = Resources.AboutViewModel_About.ToUi();

			RegisterProperty((AboutViewModel x) => x.Program);
			RegisterProperty((AboutViewModel x) => x.Version);
			RegisterProperty((AboutViewModel x) => x.License);
			RegisterProperty((AboutViewModel x) => x.Copyright);
			RegisterProperty((AboutViewModel x) => x.Legal);

            var manageCommand = new HardCommand(ExecuteManageLicenseCommand, CanExecuteManageLicenseCommand);
			RegisterCommand(ManageLicenseCommand = manageCommand);

			var assembly = Assembly.GetExecutingAssembly();
			// Reads the file version resource of the executing assembly's file; its ProductVersion
			// fills the version line.
			var version = FileVersionInfo.GetVersionInfo(assembly.Location);

			Program = Resources.AboutViewModel_ProductName.ToUi();
            // With only one item, Join returns the formatted version line unchanged.
            Version = string.Join(Environment.NewLine,
				string.Format(Resources.AboutViewModel_Product_Version, version.ProductVersion));
			// Three lines separated by Environment.NewLine: the bold edition name, a web link with
			// null display text, and a support email link whose target adds the mailto prefix.
			License = string.Join(Environment.NewLine,
				string.Format(Resources.AboutViewModel_License, Globals.License.GetLicenseEditionName().Bold()),
				string.Format(Resources.AboutViewModel_Web, DxHtmlTools.Link("[ProductWebsiteLocation]".ToUi(), null)),
				string.Format(Resources.AboutViewModel_Email, DxHtmlTools.Link("mailto:[ProductSupportEmail]".ToUi(), "[ProductSupportEmail]".ToUi()))
				);
			Copyright = "[ProductCopyright]".ToUi();
            Legal = Resources.AboutViewModel_Legal;
		}
		#endregion

		public override System.Drawing.Bitmap IconBitmap
		{
			get { return Images.icon_16_alert; }
		}

		#region Binding ---------------------------------------------------------------------

		public string Program { get; private set; }

		public string Version { get; private set; }

		public string License { get; private set; }

		public string Copyright { get; private set; }

		public string Legal { get; private set; }

		public ICommand ManageLicenseCommand { get; private set; }
		#endregion

		#region EditLicense
		/// <summary>
		/// The connection check runs only for the two accepted editions because of short-circuit
		/// evaluation; any exception from either check yields false.
		/// </summary>
		private bool CanExecuteManageLicenseCommand()
		{
			try
			{
                var edition = InformationHelper.GetServerProductType();
                return (edition == ProductType.GlobalServer || edition == ProductType.Standalone)
                    && Globals.CurrentSession.DataManager.Do(x => x.IsConnectedToLocalServer());
			}
			catch (Exception)
			{}
			return false;
		}
		/// <summary>
		/// If GetDirectoryName returns null, the empty fallback makes the wizard path relative; any
		/// exception while starting the process is swallowed and nothing is reported.
		/// </summary>
		private void ExecuteManageLicenseCommand()
		{
			try
			{
				var location = Assembly.GetExecutingAssembly().Location;
				var directory = Path.GetDirectoryName(location) ?? string.Empty;
				var wizardPath = Path.Combine(directory, "CYNOTECWizards.exe");
                var processInfo = new ProcessStartInfo(wizardPath, "/managelicense");
				Process.Start(processInfo);
			}
			catch (Exception)
			{}
		}
		#endregion
	}
}
