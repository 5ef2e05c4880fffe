/*
 * Entry point for the wizards application. It installs exception handlers that trace failures,
 * parses the command-line switches into typed arguments, and then decides which wizard dialog to
 * run. Start loads settings and the UI culture and strings, sets a synchronization context, checks
 * that the product is installed and which product type it is, and then routes to the
 * backup/restore, archive migration, server configuration or licence activation dialogs. Any
 * failure becomes the process exit code through its HResult. Settings are saved when the
 * application exits.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Garvanex.Controls;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.CommandLine;
using Garvanex.Infrastructure.Exceptions;
using Garvanex.Infrastructure.Localization;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Wizards.BackupRestore;
using Garvanex.Wizards.ActivationWizard;
using Garvanex.Wizards.Infrastructure;
using Garvanex.Wizards.Infrastructure.Tools;
using Garvanex.Wizards.MigrateArchivesWizard;
using Garvanex.Wizards.ServerSetupWizard;
using Ralsavel.Diagnostics;
using CentralServer;
using System.ComponentModel;

namespace Garvanex {
	[Localizable(false)]
	public class BootStrapper {
		/// <summary>
		/// Shared parser that ParseArguments uses to resolve each raw command-line string to an
		/// ArgumentType.
		/// </summary>
		static readonly ArgumentParser<ArgumentType> ArgumentParser = new ArgumentParser<ArgumentType>();

		[STAThread]
		static int Main(string[] args) {
			// Registered before parsing so that startup failures are traced too. The first-chance
			// handler traces every thrown exception, including ones that are caught later.
			AppDomain.CurrentDomain.FirstChanceException += FirstChanceHandler;
			AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
			Application.ThreadException += Application_ThreadException;
			// CatchException sends exceptions on the UI thread to Application_ThreadException
			// instead of letting them reach the domain-level handler.
			Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
			Application.ApplicationExit += Application_ApplicationExit;

			Trace.Write("Application is about to start");

			var code = 0;

			try {
				var arguments = ParseArguments(args);
				var bootStrapper = new BootStrapper();
				code = bootStrapper.Start(arguments);
			}
			catch (Exception ex) {
				// The exception's HResult becomes the exit code, so a failure in parsing or
				// startup is reported to the caller instead of 0.
				code = ex.HResult;
			}

			Trace.Write(string.Format("Application exited with {0}", code));
			return code;
		}

		static void Application_ApplicationExit(object sender, EventArgs e) {
			Wizards.Properties.Settings.Default.Save();
		}

		static void FirstChanceHandler(object sender, FirstChanceExceptionEventArgs e) {
			Trace.Write(e.Exception);
		}

		static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e) {
			Trace.Write("CurrentDomain_UnhandledException");
			Trace.Write((Exception)e.ExceptionObject);
		}

		static void Application_ThreadException(object sender, ThreadExceptionEventArgs e) {
			Trace.Write(e.Exception);

			// Starts as Cancel so that, if the exception dialog itself throws, the Abort check
			// below does not call Exit a second time.
			var result = DialogResult.Cancel;
			try {
				result = DialogUtils.ShowExceptionDialog(e.Exception, "Error");
			}
			catch {
				try {
					MessageBox.Show("Fatal Windows Forms Error", "Fatal Windows Forms Error", MessageBoxButtons.AbortRetryIgnore, MessageBoxIcon.Stop);
				}
				finally {
					Application.Exit();
				}
			}

			// Only Abort ends the application; any other choice lets the message loop keep
			// running.
			if (result == DialogResult.Abort) {
				Application.Exit();
			}
		}

		/// <summary>
		/// Upgrade carries forward settings from an earlier install. If it throws for any reason,
		/// the settings are reset to defaults so that startup can continue.
		/// </summary>
		void InitializeSettings() {
			try {
				Wizards.Properties.Settings.Default.Upgrade();
			}
			catch (Exception) {
				Wizards.Properties.Settings.Default.Reset();
			}

			Trace.Write("Application has initialized settings");
		}

		int Start(IList<Argument<ArgumentType>> arguments) {
			var quiet = arguments.Any(x => x.Type == ArgumentType.Quiet);
			InitializeSettings();
			ConfigureUi();

			// With /quiet a plain context is installed; otherwise a Windows Forms context is used
			// so that posted work runs on the UI thread.
			var synchronizationContext = quiet ? new SynchronizationContext() : new WindowsFormsSynchronizationContext();
			SynchronizationContext.SetSynchronizationContext(synchronizationContext);

			try {
				if (!ServerHelpers.GetIsInstalled()) throw new GarvanexException("The product is not installed. Please reinstall the product.");
				var productType = InformationHelper.GetServerProductType();

				// /managelicense is allowed only for the DEMO and LE product types. The throw is
				// caught below and reported like any other error.
				if (arguments.Any(x => x.Type == ArgumentType.ManageLicense)
					&& productType != ProductTypes.SYS_PT_DEMO
					&& productType != ProductTypes.SYS_PT_LE)
					throw new GarvanexException("Licence management is not available for the selected product.");

				// Backup/restore and archive migration are checked before configuration, so these
				// switches take precedence over the rest; if both are given, backup/restore wins.
				if (arguments.Any(x => x.Type == ArgumentType.BackupRestore)) {
					RunBackupRestoreWizard(arguments);
					return 0;
				}

				if (arguments.Any(x => x.Type == ArgumentType.MigrateArchives)) {
					RunMigrateArchivesWizard(arguments);
					return 0;
				}

				// The configuration wizard runs when there are no arguments or when
				// /configureserver is given. For example, "/managelicense" alone gives run =
				// false, and an unconfigured server then throws.
				var run = arguments.Count == 0 || arguments.Any(x => x.Type == ArgumentType.ConfigureServer);
				if (!run && !ServerHelpers.IsConfigured())
					throw new GarvanexException("The system is unable to run licence management utility because the server is not setup. Please run server setup first.");

				if (run) {
					RunConfigurationWizard(arguments);
				}

				var manageLicense = arguments.Any(x => x.Type == ArgumentType.ManageLicense);
				// With no arguments on an LE or DEMO product, the licence wizard opens after
				// configuration only if no valid licence is found.
				if (!manageLicense &&
					 arguments.Count == 0 &&
					 (productType == ProductTypes.SYS_PT_LE || productType == ProductTypes.SYS_PT_DEMO)) {
					manageLicense = !ServerHelpers.HasValidLicense();
				}

				if (manageLicense) {
					// Checked again after the configuration wizard. If the server is still not
					// configured, Start returns 0 without showing the licence wizard.
					if (!ServerHelpers.IsConfigured()) {
						return 0;
					}
					RunManageLicenseWizard(arguments);
				}
			}
			catch (CentralServer.CSException ex) {
				if (!quiet) {
					DialogUtils.ShowError(CSException.GetErrorMessage(ex.ErrorCode));
				}

				return ex.HResult;
			}
			catch (Exception ex) {
				if (!quiet) {
					DialogUtils.ShowError(ex.Message);
				}

				return ex.HResult;
			}

			return 0;
		}

		void RunBackupRestoreWizard(IList<Argument<ArgumentType>> arguments) {
			var view = new ViewDialog {
				Control = new BackupRestoreDialogView {
					ViewModel = new BackupRestoreViewModel() 
				},
				ShowInTaskbar = true, 
				StartPosition = FormStartPosition.CenterScreen
			};
			Application.Run(view);
		}

		void RunMigrateArchivesWizard(IList<Argument<ArgumentType>> arguments) {
			var view = new ViewDialog {
				Control = new MigrateArchivesDialogView {
					ViewModel = new MigrateArchivesViewModel()
				},
				ShowInTaskbar = true,
				StartPosition = FormStartPosition.CenterScreen
			};
			Application.Run(view);
		}
		
		void RunManageLicenseWizard(IList<Argument<ArgumentType>> arguments) {
			// The quick setup option is shown only when the application was launched with no
			// arguments.
			var view = new ViewDialog {
				Control = new LicenseActivationWizardDialogView {
					ViewModel = new LicenseActivationWizardViewModel {
						IsStartQuickSetupWizardVisible = arguments.Count == 0,
					},
				},
				ShowInTaskbar = true,
				StartPosition = FormStartPosition.CenterScreen
			};
			Application.Run(view);
		}

		void RunConfigurationWizard(IList<Argument<ArgumentType>> arguments) {
			var quiet = arguments.Any(x => x.Type == ArgumentType.Quiet);

			// The configuration database is upgraded before the wizard builds its view model; the
			// flag passed is !quiet.
			if (InformationHelper.IsUpgradeConfigurationDBRequired()) {
				ServerManager.Upgrade(!quiet);
			}

			var portArg = arguments.SingleOrDefault(x => x.Type == ArgumentType.Port);
			// SingleOrDefault throws if /port appears twice. int.Parse throws if the value is
			// missing or not numeric. Start catches either and returns its HResult.
			var port = portArg == null ? (int?)null : int.Parse(portArg.Value);

			var vm = new ServerSetupWizardViewModel();
			if (port != null)
			    vm.Port = port.Value;
			if (arguments.Any(x => x.Type == ArgumentType.Reset)) {
				vm.IsReset = true;
			}

			// In quiet mode the server is validated and configured directly, with no dialog; a
			// validation failure becomes a nonzero exit code through Start.
			if (quiet) {
				if (!vm.Validate()) {
					throw new Exception("Validation error");
				}
				vm.ConfigureServer();
				return;
			}

			var view = new ViewDialog {
				Control = new ServerSetupWizardDialogView {
					ViewModel = vm
				},
				ShowInTaskbar = true,
				StartPosition = FormStartPosition.CenterScreen
			};
			Application.Run(view);
		}

		public static void ConfigureUi() {
			System.Windows.Forms.Application.EnableVisualStyles();
			System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);

			var culture = CultureInfoConfiguration.GetPreferredCultureInfo();
			Trace.Write("Setting locale {0} ({1})", culture.LCID, culture.Name);
			Thread.CurrentThread.CurrentUICulture = culture;
			Thread.CurrentThread.CurrentCulture = culture;
            Quanelin.Localization.NativeLocaleHelper.UpdateLocale();
			// Native string table, keyed by UiGlobals tags and looked up without regard to case.
			var s = Quanelin.Localization.Helpers.GetTable().ToDictionary(x => UiGlobals.Tag(x.Key), x => x.Value, StringComparer.OrdinalIgnoreCase);

			var invariantResources = Oem.ResourceManager.GetResourceSet(CultureInfo.InvariantCulture, true, true);
			// Only string entries of the invariant set are kept. Their values come from GetString
			// under the UI culture set above, so the culture must be assigned first.
			var d = LocalizationHelpers.ToDictionary(invariantResources)
				.Where(x => x.Value is string)
				.ToDictionary(x => UiGlobals.Tag(x.Key), x => Oem.ResourceManager.GetString(x.Key), StringComparer.OrdinalIgnoreCase);

			// Merges the resource strings into the native table before placeholders are expanded
			// and the result is published to UiGlobals.
			s.AddFrom(d);
			UiGlobals.ExpandStrings(s);
			UiGlobals.Strings = s;
			UiGlobals.DefaultDialogIcon = Wizards.Properties.Resources.wizards_256x256;
			UiGlobals.FormaterCollection = new Wizards.Infrastructure.Formatters();
			Trace.Write("Application has configured ui");
		}

		static IList<Argument<ArgumentType>> ParseArguments(string[] args) {
			try {
				var list = new List<Argument<ArgumentType>>();
				for (var i = 0; i < args.Length; i++) {
					var arg = new Argument<ArgumentType>(ArgumentParser.GetArgument(args[i]), args[i]);
					switch (arg.Type) {
						case ArgumentType.Port:
							string nextArgument;
							// /port takes the following argument as its value and advances i
							// through ref, so that value is not parsed as a switch. If nothing
							// follows, the value is null.
							arg.Value = ArgumentParser.GetNextArgument(args, ref i, out nextArgument) ? nextArgument : null;
							break;
					}
					list.Add(arg);
				}
				return list;
			}
			catch {
				Trace.Write("Application was unable to parse command line arguments");
				throw;
			}
		}

		/// <summary>
		/// Recognised switches, matched through the CommandArgument strings. Only Port carries a
		/// value.
		/// </summary>
		enum ArgumentType {
			[CommandArgument(Argument = "/configureserver")]
			ConfigureServer,

			[CommandArgument(Argument = "/managelicense")]
			ManageLicense,

			[CommandArgument(Argument = "/backuprestore")]
			BackupRestore,

			[CommandArgument(Argument = "/migratearchives")]
			MigrateArchives,

			[CommandArgument(Argument = "/quiet")]
			Quiet,

			[CommandArgument(Argument = "/reset")]
			Reset,

			[CommandArgument(Argument = "/port")]
			Port,
		}
	}
}
