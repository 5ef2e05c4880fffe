/*
 * Runs a WiX Burn setup wizard. Initialize reads engine variables, the registry, package details
 * and existing data, then picks a WizardFlow. Each change of WizardFlow rebuilds the step list and
 * restarts the wizard. Engine events arrive through a SynchronizedWixHandler. When the Detect
 * phase completes, the handler compares the detected package with the bundled one and can switch
 * the flow to Modify, Upgrade or UnableToInstall. It also runs the package and feature tests that
 * gate component selection. Entering an Installing or Uninstalling step calls PlanAndApply, which
 * writes the user's choices into engine variables and starts Plan. A successful Plan completion
 * starts Apply, and Apply's completion either advances the wizard or switches it to the error
 * flow. IsBusy is set when a phase begins and cleared when it ends, and it holds Next and
 * auto-forward back in the meantime.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Garvanex.Controls;
using Garvanex.Controls.Controls;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Bindings.Commands.Generic;
using Garvanex.Infrastructure.Setup;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Infrastructure.Validation;
using Garvanex.Views;
using Garvanex.Views.Wizards;
using Microsoft.Win32;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
using Install.Bootstrapper.Properties;
using Install.Bootstrapper.SetupWizard;
using Install.Tests;
using Garvanex;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.API.Native;

namespace Install.Bootstrapper
{
	public class SetupWizardViewModel : WizardViewModelBase
	{
		#region Fields

		/// <summary>
		/// Tree items for the visible features of the installable package. RunTests rebuilds this
		/// list after Detect, and the view reads it through Features.
		/// </summary>
		private readonly BindingList<TreeListItem> _features;
		/// <summary>
		/// Full path of Help.pdf next to the executing assembly, or null when that file does not
		/// exist. Null disables HelpCommand.
		/// </summary>
		private readonly string _helpFileName;
		/// <summary>
		/// Set by PlanAndApply so that a successful Plan completion goes straight on to Apply.
		/// Cleared when Apply completes.
		/// </summary>
		private bool _applyAfterPlan = false;
		protected DvrBootstrapperApplication _bootstrapper;
		protected int _httpPort;
		private bool _ignoreExistingConfiguration = false;
		private bool _ignoreExistingLicense = false;
		private string _installFolder;
		/// <summary>
		/// LCID of the language the wizard itself runs in. It starts as neutral English and is
		/// replaced in Initialize by GetInstallLocale.
		/// </summary>
		private int _installLocale = CultureInfo.GetCultureInfo("en").LCID;
		private bool _isLicenseAgreementAccepted;
		/// <summary>
		/// True when the engine's WixBundleInstalled variable is non-zero. A Detect that passes the
		/// package tests then turns any flow other than Uninstall or UnableToInstall into Modify.
		/// </summary>
		protected bool _isWixBundleInstalled;
		private bool _keepConfiguration;
		private bool _keepLicense;
		/// <summary>
		/// Product locale, written to the LOCALE engine variable by FlushValues. It is distinct
		/// from the wizard's own InstallLocale.
		/// </summary>
		private int _locale = CultureInfo.GetCultureInfo("en").LCID;
		private WizardFlow _wizardFlow;
		/// <summary>
		/// Starts true, so the "Port taken" validation rule on HttpPort reports an error until some
		/// code sets this to false.
		/// </summary>
		protected bool isPortTaken = true;
		/// <summary>
		/// Counts Retry answers in the files-in-use dialog. A non-zero value makes the next
		/// files-in-use callback retry without asking. Every phase begin resets it to zero.
		/// </summary>
		private int _retryCount;

		#endregion

		#region Constructors

		public SetupWizardViewModel()
		{
			Caption = Resources.SetupWizardViewModel_Caption.ToUi();

			// Each command pairs an execute method with a can-execute check. The two bool commands
			// receive whether the existing license or configuration is to be used.
			var useExistingLicenseCommand = new HardCommand<bool>(ExecuteUseExistingLicenseCommand, CanExecuteUseExistingLicenseCommand);
			var useExistingConfigurationCommand = new HardCommand<bool>(ExecuteUseExistingConfigurationCommand, CanExecuteUseExistingConfigurationCommand);
			var helpCommand = new HardCommand(ExecuteHelpCommand, CanExecuteHelpCommand);
			var checkHttpPortCommand = new HardCommand(ExecuteCheckHttpPortCommand, CanExecuteCheckHttpPortCommand);

			// The assignment inside the call stores the command in its public property and
			// registers that same instance with the base view model.
			RegisterCommand(UseExistingLicenseCommand = useExistingLicenseCommand);
			RegisterCommand(UseExistingConfigurationCommand = useExistingConfigurationCommand);
			RegisterCommand(HelpCommand = helpCommand);
			RegisterCommand(CheckHttpPortCommand = checkHttpPortCommand);

			Locales = new BindingList<ILookupEntry>();
			// The license agreement text is looked up next to the executing assembly, not in the
			// install folder.
			LicenseAgreementFilename = Path.Combine(ReflectionHelpers.GetDirectoryName(Assembly.GetExecutingAssembly()), "LicenseAgreement.rtf");
			// Defaults used until Initialize replaces them with engine values. InstallFolder is
			// built from these two, so they are assigned first.
			TargetFolder = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
            Manufacturer = "[ManufacturerName]".ToUi();
			InstallFolder = Path.Combine(TargetFolder, Manufacturer);
			_features = new BindingList<TreeListItem>();

			// The help file is optional. When it is missing, _helpFileName stays null and
			// HelpCommand cannot execute.
			var help = Path.Combine(ReflectionHelpers.GetDirectoryName(Assembly.GetExecutingAssembly()), "Help.pdf");
			if (File.Exists(help))
				_helpFileName = help;

			ErrorCaption = Resources.SetupWizardViewModel_MessageCaption_InstallationCannotContinue;
			// Goes through the WizardFlow setter, which rebuilds the steps and calls Start only
			// when the value differs from the field's current value. Here _bootstrapper is still
			// null, and step delegates that use it run only when a step is evaluated or entered.
			WizardFlow = WizardFlow.Install;

			// Config Port
			AddValidationRule(() => HttpPort, () => this, x => ValidationHelpers.IsValidPort(x.HttpPort), x => "Invalid port");

			// port taken
			AddValidationRule(() => HttpPort, () => this, x => !isPortTaken, x => "Port taken");

            // Stays false unless Initialize computes a value from the installed and bundled
            // editions.
            CrossOEMUpgradeAllowed = false;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Bound to ExecuteCheckHttpPortCommand and CanExecuteCheckHttpPortCommand, which derived
		/// classes can override.
		/// </summary>
		public ICommand CheckHttpPortCommand
		{
			get;
			private set;
		}

		[NotifyPropertyChanged(false)]
		public string ExistingLicenseInformation { get; protected set; }

		[NotifyPropertyChanged(false)]
		public string ExistingConfigurationInformation { get; protected set; }

		[NotifyPropertyChanged(false)]
		public string StepCaption
		{
			get;
			protected set;
		}

		public ICommand UseExistingLicenseCommand
		{
			get;
			private set;
		}

		public ICommand UseExistingConfigurationCommand
		{
			get;
			private set;
		}

		/// <summary>
		/// Feeds IGNORELICENSE in FlushValues. Entering the existing-license step forces it to true
		/// when the detected license is not valid.
		/// </summary>
		public bool IgnoreExistingLicense
		{
			get { return _ignoreExistingLicense; }
			set { SetProperty2(ref _ignoreExistingLicense, value, "IgnoreExistingLicense"); }
		}

		/// <summary>
		/// Feeds IGNORECONFIGURATION and the default of STARTSERVICES in FlushValues. Entering a
		/// configuration-detected step forces it to true when the configuration is not valid.
		/// </summary>
		public bool IgnoreExistingConfiguration
		{
			get { return _ignoreExistingConfiguration; }
			set { SetProperty2(ref _ignoreExistingConfiguration, value, "IgnoreExistingConfiguration"); }
		}

		/// <summary>
		/// Checked by the two validation rules added in the constructor.
		/// </summary>
		public int HttpPort
		{
			get { return _httpPort; }
			set { SetProperty2(ref _httpPort, value, "HttpPort"); }
		}

		/// <summary>
		/// True only when installed package info exists and carries an MSI version.
		/// UpdateComponents can supply that info during Detect.
		/// </summary>
		[NotifyPropertyChanged(false)]
		public bool IsUpgrade
		{
			get { return InstalledPackageInfo != null && InstalledPackageInfo.MsiVersion != null; }
		}

		/// <summary>
		/// Switching the flow is the only way the step list changes. Assigning the current value is
		/// ignored, so steps that depend on ExistingData or CrossOEMUpgradeAllowed are not
		/// re-evaluated unless the flow actually changes.
		/// </summary>
		[NotifyPropertyChanged(false)]
		public WizardFlow WizardFlow
		{
			get { return _wizardFlow; }
			set
			{
				if (!PropertyChangedNotifier.SetField(ref _wizardFlow, value))
					return;

				InitializeWizardFlow(value);
				Start();
			}
		}

		/// <summary>
		/// Written to KEEPLICENSE by FlushValues. Initialize seeds it from the engine variable of
		/// the same name.
		/// </summary>
		public bool KeepLicense
		{
			get { return _keepLicense; }
			set { SetProperty2(ref _keepLicense, value, "KeepLicense"); }
		}

		public bool KeepConfiguration
		{
			get { return _keepConfiguration; }
			set { SetProperty2(ref _keepConfiguration, value, "KeepConfiguration"); }
		}

		/// <summary>
		/// IDs of the visible features currently planned as Local. ComponentSelection enables Next
		/// only when this yields at least one ID. Single requires exactly one installable package
		/// and throws otherwise.
		/// </summary>
		public IEnumerable<string> SelectedIds
		{
			get
			{
				var installable = _bootstrapper.Packages.Single(x => x.IsInstallable);
				if (installable == null)
					return Enumerable.Empty<string>();

				// Hidden features are left out even when planned Local, so they never count toward
				// the required selection.
				return installable.Features.Where(x => x.IsVisible && x.PlannedState == FeatureState.Local).Select(x => x.Id);
			}
		}

		public BindingList<TreeListItem> Features
		{
			get { return _features; }
		}

		public BindingList<ILookupEntry> Locales
		{
			get;
			private set;
		}

		/// <summary>
		/// On change, switches both the UI culture and the formatting culture of the current
		/// thread. It then reloads the bootstrapper strings and the caption, and raises DisplayStep
		/// so the current page redraws. It uses _bootstrapper, so it must not change value before
		/// Initialize assigns it.
		/// </summary>
		public int InstallLocale
		{
			get { return _installLocale; }
			set
			{
				if (!SetProperty2(ref _installLocale, value, "InstallLocale"))
					return;

				// Expects an LCID that CultureInfo knows. Values produced by GetInstallLocale come
				// from the Locales list or are English.
				var culture = CultureInfo.GetCultureInfo(value);
				Thread.CurrentThread.CurrentUICulture = culture;
				Thread.CurrentThread.CurrentCulture = culture;

				_bootstrapper.RefreshStrings();
				Caption = Resources.SetupWizardViewModel_Caption.ToUi();
				OnPropertyChanged(() => DisplayStep);
			}
		}

		/// <summary>
		/// Chosen product locale. GetProductLocale seeds it and falls back to InstallLocale.
		/// </summary>
		public int Locale
		{
			get { return _locale; }
			set { SetProperty2(ref _locale, value, "Locale"); }
		}

		/// <summary>
		/// Percentage of the current package, clamped by OnInstallProgress.
		/// </summary>
		[NotifyPropertyChanged(false)]
		public int ProgressPercentage
		{
			get;
			private set;
		}

		/// <summary>
		/// Overall progress, clamped the same way and passed on to the bootstrapper on each
		/// progress event.
		/// </summary>
		[NotifyPropertyChanged(false)]
		public int OverallProgressPercenatage
		{
			get;
			private set;
		}

		/// <summary>
		/// Gates Next on every LicenseAgreement step. Initialize pre-accepts it for silent and
		/// passive runs.
		/// </summary>
		public bool IsLicenseAgreementAccepted
		{
			get { return _isLicenseAgreementAccepted; }
			set { SetProperty2(ref _isLicenseAgreementAccepted, value, "IsLicenseAgreementAccepted"); }
		}

		[NotifyPropertyChanged(false)]
		public string LicenseAgreementFilename
		{
			get;
			protected set;
		}

		public string InstallFolder
		{
			get { return _installFolder; }
			set{ SetProperty2(ref _installFolder, value, "InstallFolder"); }
		}

		[NotifyPropertyChanged(false)]
		public string TargetFolder
		{
			get;
			protected set;
		}

		[NotifyPropertyChanged(false)]
		public string Manufacturer
		{
			get;
			protected set;
		}

		/// <summary>
		/// Both size properties read 0 until Initialize assigns _bootstrapper.
		/// </summary>
		[NotifyPropertyChanged(false)]
		public long MinimumBytesRequired
		{
			get { return _bootstrapper == null ? 0 : _bootstrapper.MinimumBytesRequired; }
		}

		[NotifyPropertyChanged(false)]
		public long BytesRequired
		{
			get { return _bootstrapper == null ? 0 : _bootstrapper.BytesRequired; }
		}

		/// <summary>
		/// True from a phase begin until that phase's completion clears it. For a plan that leads
		/// on to apply, it stays true until Apply completes.
		/// </summary>
		[NotifyPropertyChanged(false)]
		public bool IsBusy
		{
			get;
			private set;
		}

		/// <summary>
		/// The base GetInstalledPackageInfo returns null. UpdateComponents fills it from the
		/// detected MSI state during Detect.
		/// </summary>
		public PackageInfo InstalledPackageInfo
		{
			get;
			protected set;
		}

		public PackageInfo PackageInfo
		{
			get;
			protected set;
		}

		/// <summary>
		/// Null in the base class. When present, it decides both the initial flow and which
		/// optional detected-data steps are added.
		/// </summary>
		public ExistingData ExistingData
		{
			get;
			protected set;
		}

		/// <summary>
		/// Lets an upgrade over a different edition pass the Detect edition check. In the Upgrade
		/// flow it also gates the existing-configuration step.
		/// </summary>
		public bool CrossOEMUpgradeAllowed {
			get;
			protected set;
		}

		[NotifyPropertyChanged(false)]
		public string ErrorHeader
		{
			get;
			protected set;
		}

		[NotifyPropertyChanged(false)]
		public string ErrorMessage
		{
			get;
			protected set;
		}

		[NotifyPropertyChanged(false)]
		public string ErrorCaption
		{
			get;
			protected set;
		}

		/// <summary>
		/// Exit code of the run. Initialize, phase completions and OnClosed set it, and the last
		/// assignment wins.
		/// </summary>
		public MsiExitCode Status { get; protected set; }

		/// <summary>
		/// Phase reported by the most recent phase-complete event.
		/// </summary>
		public Phase Phase { get; private set; }

		public ApplyRestart ApplyRestart { get; private set; }

		/// <summary>
		/// When true, Cancel is disabled on the Installing and Uninstalling steps.
		/// </summary>
		public bool IsForwardOnly
		{
			get;
			set;
		}

		#endregion

		#region Methods

		/// <summary>
		/// The base implementation reports the port as usable. Derived classes override it.
		/// </summary>
		protected virtual bool CheckHttpPort()
		{
			return true;
		}

		/// <summary>
		/// Rebuilds _steps from scratch for the given flow. Optional steps are decided from
		/// ExistingData, PackageInfo and CrossOEMUpgradeAllowed as they are at this moment.
		/// IsIndexed and IndexGroup mark the steps that take part in indexing, and steps given the
		/// same IndexGroup number are grouped together.
		/// </summary>
		protected virtual void InitializeWizardFlow(WizardFlow flow)
		{
			_steps.Clear();
			switch (flow)
			{
				case WizardFlow.Modify:
					_steps.Add(new SetupWizardStep(SetupWizardStepViewKind.ModifyWelcome)
					{
						CanExecuteNextStepDelegate = () => !IsBusy,
						CanExecuteCancelDelegate = () => true
					});

					// Entering the step first unplans failing editable features. Next then needs a
					// non-busy wizard, at least one selected visible feature, and no Local feature
					// with a failed test.
					_steps.Add(new SetupWizardStep(SetupWizardStepViewKind.ComponentSelection)
					{
						EnterDelegate = (x) =>
						{
							// This is a work around for sets the state of the failed features back to Absent so that
							// the Next button is enabled. If we don't do this the next button have to be disable since
							// there are failed features and we actually want to enable the next button for this situation.
							CheckFailedMandatoryFeatures();
						},
						CanExecuteNextStepDelegate = () => !IsBusy && SelectedIds.Any() && ValidateFeatures(),
						CanExecutePreviousStepDelegate = () => !IsBusy,
						CanExecuteCancelDelegate = () => true,
						IsIndexed = true,
						IndexGroup = 1,
					});

					// Entering this step starts plan and apply. Apply completion moves on to
					// ModifyCompleted, or switches the flow to UnableToInstall when it fails.
					_steps.Add(new SetupWizardStep(SetupWizardStepViewKind.Installing)
					{
						EnterDelegate = (x) => PlanAndApply(LaunchAction.Modify),
						CanExecuteCancelDelegate = () => !IsForwardOnly,
						CancelDelegate = () =>
						{
							// A cancel request is passed to the engine only while Apply runs.
							// During Plan, or when idle, pressing Cancel does nothing here.
							if (IsBusy && _bootstrapper.CurrentPhase == Phase.Apply)
								_bootstrapper.RequestCancel();
						},
                        IsRequired = true
					});

					_steps.Add(new SetupWizardStep(SetupWizardStepViewKind.ModifyCompleted)
					{
						EnterDelegate = (x) => InstallCompleted(),
						CanExecuteCancelDelegate = () => true,
					});
					break;
				// The uninstall flow has no feature selection, and the Uninstalling step plans the
				// whole uninstall.
				case WizardFlow.Uninstall:
					_steps.Add(new SetupWizardStep(SetupWizardStepViewKind.ModifyWelcome)
					{
						CanExecuteNextStepDelegate = () => !IsBusy,
						CanExecuteCancelDelegate = () => true
					});

					_steps.Add(new SetupWizardStep(SetupWizardStepViewKind.UninstallOptions)
					{
						CanExecuteNextStepDelegate = () => !IsBusy,
						CanExecutePreviousStepDelegate = () => !IsBusy,
						CanExecuteCancelDelegate = () => true,
					});

					_steps.Add(new SetupWizardStep(SetupWizardStepViewKind.Uninstalling)
					{
						CanExecuteCancelDelegate = () => !IsForwardOnly,
						CancelDelegate = () =>
						{
							if (IsBusy && _bootstrapper.CurrentPhase == Phase.Apply)
								_bootstrapper.RequestCancel();
						},
						EnterDelegate = (x) => PlanAndApply(LaunchAction.Uninstall),
                        IsRequired = true
					});

					_steps.Add(new SetupWizardStep(SetupWizardStepViewKind.UninstallCompleted)
					{
						CanExecuteCancelDelegate = () => true,
					});
					break;

				// Feature selection is the last step before installing. The group numbers skip 2,
				// which ExistingDataInstall uses for its detected-data steps.
				case WizardFlow.Install:
					_steps.Add(new SetupWizardStep(SetupWizardStepViewKind.InstallWelcome)
					{
						CanExecuteNextStepDelegate = () => !IsBusy,
						CanExecuteCancelDelegate = () => true
					});

					_steps.Add(new SetupWizardStep(SetupWizardStepViewKind.LicenseAgreement)
					{
						CanExecuteNextStepDelegate = () => !IsBusy && IsLicenseAgreementAccepted,
						CanExecutePreviousStepDelegate = () => !IsBusy,
						CanExecuteCancelDelegate = () => true,
						IsIndexed = true,
						IndexGroup = 1,
					});

					_steps.Add(new SetupWizardStep(SetupWizardStepViewKind.DestinationFolder)
					{
						CanExecuteNextStepDelegate = () => !IsBusy,
						CanExecutePreviousStepDelegate = () => !IsBusy,
						CanExecuteCancelDelegate = () => true,
						IsIndexed = true,
						IndexGroup = 3,
					});

					_steps.Add(new SetupWizardStep(SetupWizardStepViewKind.ComponentSelection)
					{
						EnterDelegate = (x) => 
						{
							// This is a work around for sets the state of the failed features back to Absent so that
							// the Next button is enabled. If we don't do this the next button have to be disable since
							// there are failed features and we actually want to enable the next button for this situation.
							CheckFailedMandatoryFeatures();
						},
						CanExecuteNextStepDelegate = () => !IsBusy && SelectedIds.Any() && ValidateFeatures(),
						CanExecutePreviousStepDelegate = () => !IsBusy,
						CanExecuteCancelDelegate = () => true,
						IsIndexed = true,
						IndexGroup = 4,
					});

					_steps.Add(new SetupWizardStep(SetupWizardStepViewKind.Installing)
					{
						EnterDelegate = (x) => PlanAndApply(LaunchAction.Install),
						CanExecuteCancelDelegate = () => !IsForwardOnly,
						CancelDelegate = () =>
						{
							if (IsBusy && _bootstrapper.CurrentPhase == Phase.Apply)
								_bootstrapper.RequestCancel();
						},
                        IsRequired = true
					});

					_steps.Add(new SetupWizardStep(SetupWizardStepViewKind.Completed)
					{
						EnterDelegate = (x) => InstallCompleted(),
						CanExecuteCancelDelegate = () => true,
					});
					break;
				// Same as Install, with optional steps for a detected license or configuration
				// between the license agreement and the destination folder.
				case WizardFlow.ExistingDataInstall:
					_steps.Add(new SetupWizardStep(SetupWizardStepViewKind.InstallWelcome)
					{
						CanExecuteNextStepDelegate = () => !IsBusy,
						CanExecuteCancelDelegate = () => true
					});

					_steps.Add(new SetupWizardStep(SetupWizardStepViewKind.LicenseAgreement)
					{
						CanExecuteNextStepDelegate = () => !IsBusy && IsLicenseAgreementAccepted,
						CanExecutePreviousStepDelegate = () => !IsBusy,
						CanExecuteCancelDelegate = () => true,
						IsIndexed = true,
						IndexGroup = 1,
					});

					// The license step is added only when a license was detected and this package
					// carries one. PackageInfo must already be set, as Initialize does before
					// choosing this flow.
					if (ExistingData != null && ExistingData.License != null && ExistingData.License.IsDetected && PackageInfo.HasLicense)
					{
						_steps.Add(new SetupWizardStep(SetupWizardStepViewKind.ExistingLicenseDetected)
						{
							CanExecuteNextStepDelegate = () => !IsBusy,
							CanExecutePreviousStepDelegate = () => !IsBusy,
							CanExecuteCancelDelegate = () => true,
							EnterDelegate = (x) => 
							{
								// Entering the step copies the detected caption and details for
								// display. An invalid license is forced to be ignored, and
								// UpdateState refreshes the command states.
								StepCaption = ExistingData.License.Caption;
								ExistingLicenseInformation = ExistingData.License.Info;
								if(!ExistingData.License.IsValid)
									IgnoreExistingLicense = true;

								UpdateState();
							},
							IsIndexed = true,
							IndexGroup = 2,
						});
					}

					// Unlike the license step, the configuration step does not depend on
					// HasLicense.
					if (ExistingData != null && ExistingData.Configuration != null && ExistingData.Configuration.IsDetected)
					{
						_steps.Add(new SetupWizardStep(SetupWizardStepViewKind.ExistingConfigurationaDetected)
						{
							CanExecuteNextStepDelegate = () => !IsBusy,
							CanExecutePreviousStepDelegate = () => !IsBusy,
							CanExecuteCancelDelegate = () => true,
							EnterDelegate = (x) => 
							{
								StepCaption = ExistingData.Configuration.Caption;
								ExistingConfigurationInformation = ExistingData.Configuration.Info;
								if(!ExistingData.Configuration.IsValid)
									IgnoreExistingConfiguration = true;

								UpdateState();
							},
							IsIndexed = true,
							IndexGroup = 2,

						});
					}

					_steps.Add(new SetupWizardStep(SetupWizardStepViewKind.DestinationFolder)
					{
						CanExecuteNextStepDelegate = () => !IsBusy,
						CanExecutePreviousStepDelegate = () => !IsBusy,
						CanExecuteCancelDelegate = () => true,
						IsIndexed = true,
						IndexGroup = 3,
					});

					_steps.Add(new SetupWizardStep(SetupWizardStepViewKind.ComponentSelection)
					{
						EnterDelegate = (x) =>
						{
							// This is a work around for sets the state of the failed features back to Absent so that
							// the Next button is enabled. If we don't do this the next button have to be disable since
							// there are failed features and we actually want to enable the next button for this situation.
							CheckFailedMandatoryFeatures();
						},
						CanExecuteNextStepDelegate = () => !IsBusy && SelectedIds.Any() && ValidateFeatures(),
						CanExecutePreviousStepDelegate = () => !IsBusy,
						CanExecuteCancelDelegate = () => true,
						IsIndexed = true,
						IndexGroup = 4,
					});

					_steps.Add(new SetupWizardStep(SetupWizardStepViewKind.Installing)
					{
						EnterDelegate = (x) => PlanAndApply(LaunchAction.Install),
						CanExecuteCancelDelegate = () => !IsForwardOnly,
						CancelDelegate = () =>
						{
							if (IsBusy && _bootstrapper.CurrentPhase == Phase.Apply)
								_bootstrapper.RequestCancel();
						},
                        IsRequired = true
					});

					_steps.Add(new SetupWizardStep(SetupWizardStepViewKind.ExistingDataCompleted)
					{
						EnterDelegate = (x) => InstallCompleted(),
						CanExecuteCancelDelegate = () => true,
					});
					break;

				// The upgrade flow keeps the existing install folder, so it has no destination
				// step. It offers the existing configuration only for cross-edition upgrades.
				case WizardFlow.Upgrade:
					_steps.Add(new SetupWizardStep(SetupWizardStepViewKind.UpgradeWelcome)
					{
						CanExecuteNextStepDelegate = () => !IsBusy,
						CanExecuteCancelDelegate = () => true
					});

					_steps.Add(new SetupWizardStep(SetupWizardStepViewKind.LicenseAgreement)
					{
						CanExecuteNextStepDelegate = () => !IsBusy && IsLicenseAgreementAccepted,
						CanExecutePreviousStepDelegate = () => !IsBusy,
						CanExecuteCancelDelegate = () => true,
						IsIndexed = true,
						IndexGroup = 1,
					});

                    if (ExistingData != null && ExistingData.Configuration != null && ExistingData.Configuration.IsDetected && CrossOEMUpgradeAllowed)
					{
						_steps.Add(new SetupWizardStep(SetupWizardStepViewKind.ExistingConfigurationaDetected)
						{
							CanExecuteNextStepDelegate = () => !IsBusy,
							CanExecutePreviousStepDelegate = () => !IsBusy,
							CanExecuteCancelDelegate = () => true,
							EnterDelegate = (x) =>
							{
								StepCaption = ExistingData.Configuration.Caption;
								ExistingConfigurationInformation = ExistingData.Configuration.Info;
								if(!ExistingData.Configuration.IsValid)
									IgnoreExistingConfiguration = true;

								UpdateState();
							},
							IsIndexed = true,
							IndexGroup = 1,

						});
					}

					_steps.Add(new SetupWizardStep(SetupWizardStepViewKind.ComponentSelection)
					{
						EnterDelegate = (x) =>
						{
							// This is a work around for sets the state of the failed features back to Absent so that
							// the Next button is enabled. If we don't do this the next button have to be disable since
							// there are failed features and we actually want to enable the next button for this situation.
							CheckFailedMandatoryFeatures();
						},
						CanExecuteNextStepDelegate = () => !IsBusy && SelectedIds.Any() && ValidateFeatures(),
						CanExecutePreviousStepDelegate = () => !IsBusy,
						CanExecuteCancelDelegate = () => true,
						IsIndexed = true,
						IndexGroup = 1,
					});

					_steps.Add(new SetupWizardStep(SetupWizardStepViewKind.Installing)
					{
						EnterDelegate = (x) => PlanAndApply(LaunchAction.Install),
						CanExecuteCancelDelegate = () => !IsForwardOnly,
						CancelDelegate = () =>
						{
							if (IsBusy && _bootstrapper.CurrentPhase == Phase.Apply)
								_bootstrapper.RequestCancel();
						},
                        IsRequired = true
					});

					_steps.Add(new SetupWizardStep(SetupWizardStepViewKind.UpgradeCompleted)
					{
						EnterDelegate = (x) => InstallCompleted(),
						CanExecuteCancelDelegate = () => true,
					});
					break;

				// A single required step with no navigation delegates. Callers set ErrorCaption,
				// ErrorMessage, ErrorHeader and Status before switching to this flow.
				case WizardFlow.UnableToInstall:
					_steps.Add(new SetupWizardStep(SetupWizardStepViewKind.AnotherVersionDetected)
					{
                        IsRequired = true
					});
					break;
			}
		}

		/// <summary>
		/// Binds the view model to the bootstrapper exactly once. The order matters: locales come
		/// before the install locale, the install locale before the product locale, the target
		/// folder before the install folder, and all data before the flow is chosen.
		/// </summary>
		public void Initialize(DvrBootstrapperApplication bootstrapper)
		{
			if (bootstrapper == null)
				throw new ArgumentNullException("bootstrapper");

			if (_bootstrapper != null)
				throw new InvalidOperationException("Object already initialized");

			_bootstrapper = bootstrapper;
			// Records whether the bundle is already registered. The Detect handler later turns
			// this into a Modify flow.
			_isWixBundleInstalled = bootstrapper.Engine.NumericVariables["WixBundleInstalled"] != 0;

			// The handler re-raises engine callbacks as events. The files-in-use and restart
			// prompts are wired only when the run has UI, so silent runs never show these dialogs.
			var wix = new SynchronizedWixHandler(bootstrapper, null);

			if(_bootstrapper.Command.Display != Display.None)
				wix.ExecuteFilesInUse += OnExecuteFilesInUse;

			if (_bootstrapper.Command.Display != Display.None)
				wix.RestartRequired += OnRestartRequired;

			wix.PhaseBegin += OnPhaseBegin;
			wix.PhaseComplete += OnPhaseComplete;
			wix.InstallProgress += OnInstallProgress;

			Manufacturer = _bootstrapper.Engine.StringVariables["WixBundleManufacturer"];
			// Locales must be filled before GetInstallLocale, which accepts only LCIDs already in
			// the list.
			RefreshLocales(Locales);

			// Switches the thread cultures before the resource strings below are read, so the
			// error texts come out in the chosen language.
			InstallLocale = GetInstallLocale();
			var platform = GetPlatform();

			// An X64 package, or one whose PLATFORM is missing or unparsable (Unknown), cannot run
			// on a 32-bit Windows. The wizard stops there and skips all further setup.
			if (platform != Platform.IA32 && !Environment.Is64BitOperatingSystem)
			{
				ErrorCaption = Resources.SetupWizardViewModel_MessageCaption_InstallationCannotContinue;
                ErrorMessage = Resources.SetupWizardViewModel_Message_IncompatiblePlatform.ToUi();
				ErrorHeader = Resources.SetupWizardViewModel_Message_WelcomeToWizard.ToUi();
				WizardFlow = WizardFlow.UnableToInstall;
				Status = MsiExitCode.ERROR_INSTALL_PLATFORM_UNSUPPORTED;

				return;
			}

			// Silent and passive runs have no page on which to accept the license, so acceptance
			// is implied.
			IsLicenseAgreementAccepted = _bootstrapper.Command.Display == Display.None || _bootstrapper.Command.Display == Display.Passive;

			PackageInfo = GetPackageInfo();
			InstalledPackageInfo = GetInstalledPackageInfo();

            try
            {
                // Any exception, for example when no installed package info exists, is swallowed
                // and leaves CrossOEMUpgradeAllowed at false from the constructor.
                CrossOEMUpgradeAllowed = InstallationDefines.CrossOEMUpgradeAllowed(InstalledPackageInfo.Edition, PackageInfo.Edition);
            }
            catch (Exception)
            {
            }

			// TargetFolder is set first because GetInstallFolder falls back to TargetFolder
			// combined with Manufacturer.
			TargetFolder = GetTargetFolder();
			InstallFolder = GetInstallFolder();
			// A missing KEEPLICENSE or KEEPCONFIGURATION variable counts as 0, that is false. Any
			// non-zero value counts as true.
			var keepLicense = _bootstrapper.Engine.NumericVariables.Contains("KEEPLICENSE") ? _bootstrapper.Engine.NumericVariables["KEEPLICENSE"] : 0;
			KeepLicense = keepLicense != 0;
			var keepConfiguration = _bootstrapper.Engine.NumericVariables.Contains("KEEPCONFIGURATION") ? _bootstrapper.Engine.NumericVariables["KEEPCONFIGURATION"] : 0;
			KeepConfiguration = keepConfiguration != 0;
			// Runs after InstallLocale because GetProductLocale falls back to it.
			Locale = GetProductLocale();

			ExistingData = GetExistingData();

			// The command-line action wins. Otherwise detected existing data selects
			// ExistingDataInstall. The Detect phase can still change the result to Modify, Upgrade
			// or UnableToInstall.
			if (_bootstrapper.Command.Action == LaunchAction.Uninstall)
			{
				WizardFlow = WizardFlow.Uninstall;
			}
			else if (_bootstrapper.Command.Action == LaunchAction.Modify)
			{
				WizardFlow = WizardFlow.Modify;
			}
			else if (ExistingData != null && ExistingData.License != null && ExistingData.License.IsDetected)
			{
				WizardFlow = WizardFlow.ExistingDataInstall;
			}
			else if (ExistingData != null && ExistingData.Configuration != null && ExistingData.Configuration.IsDetected)
			{
				WizardFlow = WizardFlow.ExistingDataInstall;
			}
			else
			{
				WizardFlow = WizardFlow.Install;
			}
		}

		/// <summary>
		/// FormatString expands engine variable references in the stored value. A missing, empty or
		/// whitespace result falls back to the Program Files folder.
		/// </summary>
		protected virtual string GetTargetFolder()
		{
			string targetFolder = null;
			if (_bootstrapper.Engine.StringVariables.Contains("TARGETFOLDER"))
			{
				targetFolder = _bootstrapper.Engine.StringVariables["TARGETFOLDER"];
				targetFolder = _bootstrapper.Engine.FormatString(targetFolder);
			}

			return string.IsNullOrWhiteSpace(targetFolder) ? Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) : targetFolder;
		}

		/// <summary>
		/// Only a missing or empty value falls back. For example, TargetFolder "C:\Program Files"
		/// and Manufacturer "M" give "C:\Program Files\M".
		/// </summary>
		protected virtual string GetInstallFolder()
		{
			string installFolder = null;
			if (_bootstrapper.Engine.StringVariables.Contains("INSTALLFOLDER"))
			{
				installFolder = _bootstrapper.Engine.StringVariables["INSTALLFOLDER"];
				installFolder = _bootstrapper.Engine.FormatString(installFolder);
			}

			if (string.IsNullOrEmpty(installFolder))
				installFolder = Path.Combine(TargetFolder, Manufacturer);

			return installFolder;
		}

		/// <summary>
		/// Parses the PLATFORM engine variable into the Platform enum. A missing variable or text
		/// that does not parse gives Platform.Unknown.
		/// </summary>
		protected virtual Platform GetPlatform()
		{
			Platform platform;
			if (!_bootstrapper.Engine.StringVariables.Contains("PLATFORM") || !Enum.TryParse(_bootstrapper.Engine.StringVariables["PLATFORM"], out platform))
				platform = Platform.Unknown;

			return platform;
		}

		/// <summary>
		/// The MSI version comes from the WiX package data entry whose id equals the bootstrapper's
		/// PackageId. Single throws unless exactly one entry matches, and Version.Parse throws on
		/// malformed text.
		/// </summary>
		protected virtual PackageInfo GetPackageInfo()
		{
			var packageInfo = new PackageInfo()
			{
				Edition = _bootstrapper.Engine.StringVariables["PRODUCTNAME"],
				PackageType = _bootstrapper.Engine.StringVariables["PACKAGETYPE"],
				MsiVersion = Version.Parse(_bootstrapper.WixData.WixPackages.Single(x => x.Package == _bootstrapper.PackageId).Version),
				BundleVersion = _bootstrapper.Engine.VersionVariables["WixBundleVersion"],
				Platform = GetPlatform(),
				HasLicense = _bootstrapper.Engine.NumericVariables.Contains("HASLICENSE") && _bootstrapper.Engine.NumericVariables["HASLICENSE"] != 0
			};

			return packageInfo;
		}

		/// <summary>
		/// The base class knows nothing about an installed product. Derived classes can supply it,
		/// and Detect fills it in otherwise.
		/// </summary>
		protected virtual PackageInfo GetInstalledPackageInfo()
		{
			return null;
		}

		/// <summary>
		/// Refills the list with one entry per LCID, showing the culture's display name.
		/// List-change events are suspended while it does so. LCIDs that CultureInfo rejects are
		/// skipped.
		/// </summary>
		private void RefreshLocales(BindingList<ILookupEntry> locales)
		{
			using (locales.SuspendListChangedEvents(true))
			{
				locales.Clear();

				var lcids = GetLcids();
				foreach (var lcid in lcids)
				{
					try
					{
						var culture = CultureInfo.GetCultureInfo(lcid);
						var entry = new LookupEntry<int>(lcid, culture.DisplayName);
						locales.Add(entry);
					}
					catch
					{
					}
				}
			}
		}

		/// <summary>
		/// English always comes first. Then each subfolder name of Languages next to the assembly
		/// is read as a culture name, and duplicates are dropped. For example, folders "de", "en"
		/// and "fr" give en, de, fr.
		/// </summary>
		private IEnumerable<int> GetLcids()
		{
			var lcids = new List<int>() { CultureInfo.GetCultureInfo("en").LCID };
			try
			{
				var folder = Path.Combine(ReflectionHelpers.GetDirectoryName(Assembly.GetExecutingAssembly()), "Languages");
				foreach (var locale in Directory.EnumerateDirectories(folder).Select(Path.GetFileName))
				{
					try
					{
						var lcid = CultureInfo.GetCultureInfo(locale).LCID;
						if (!lcids.Contains(lcid))
							lcids.Add(lcid);
					}
					catch
					{
						// A folder name that is not a culture is logged and skipped, and the other
						// folders are still read.
						_bootstrapper.Log(string.Format("Unknown locale {0}", locale), LogLevel.Error, "GetLcids");
					}
				}
			}
			catch (Exception ex)
			{
				// A missing or unreadable Languages folder is logged, and English alone is
				// returned.
				_bootstrapper.Log(ex.Message, LogLevel.Error, "GetLcids");
			}

			return lcids;
		}

		/// <summary>
		/// Looks first at the "Install" value of the product's machine-wide Locale registry key,
		/// read in the registry view that matches the package platform, then at INSTALLLOCALE. For
		/// example, INSTALLLOCALE holding the LCID of "de" is used only if a "de" language folder
		/// exists. Otherwise the result is English.
		/// </summary>
		protected virtual int GetInstallLocale()
		{
			var platform = GetPlatform();
			var view = platform == Platform.X64 ? RegistryView.Registry64 : (platform == Platform.IA32 ? RegistryView.Registry32 : RegistryView.Default);
			var installLocale = Misc.GetRegistryValue(RegistryHive.LocalMachine, @"SOFTWARE\CYTETIX\LuxRiot\Locale", "Install", view, 0);
			if (installLocale == 0)
				installLocale = _bootstrapper.Engine.NumericVariables.Contains("INSTALLLOCALE") ? (int)_bootstrapper.Engine.NumericVariables["INSTALLLOCALE"] : 0;

			// Zero means not found at either source. object.Equals compares the lookup key with
			// the LCID by value.
			if (installLocale == 0 || !Locales.Any(x => object.Equals(x.Key, installLocale)))
				installLocale = CultureInfo.GetCultureInfo("en").LCID;

			return installLocale;
		}

		/// <summary>
		/// Same lookup order as GetInstallLocale, using the "Default" registry value and the LOCALE
		/// variable. An unknown or missing value falls back to the wizard's InstallLocale rather
		/// than to English.
		/// </summary>
		protected virtual int GetProductLocale()
		{
			var platform = GetPlatform();
			var view = platform == Platform.X64 ? RegistryView.Registry64 : (platform == Platform.IA32 ? RegistryView.Registry32 : RegistryView.Default);
			var productLocale = Misc.GetRegistryValue(RegistryHive.LocalMachine, @"SOFTWARE\CYTETIX\LuxRiot\Locale", "Default", view, 0);
			if (productLocale == 0)
				productLocale = _bootstrapper.Engine.NumericVariables.Contains("LOCALE") ? (int)_bootstrapper.Engine.NumericVariables["LOCALE"] : 0;

			if (productLocale == 0 || !Locales.Any(x => object.Equals(x.Key, productLocale)))
				productLocale = InstallLocale;

			return productLocale;
		}

		/// <summary>
		/// The base class detects no existing license or configuration.
		/// </summary>
		protected virtual ExistingData GetExistingData()
		{
			return null;
		}

		/// <summary>
		/// Help is available only when Help.pdf was found at construction.
		/// </summary>
		private bool CanExecuteHelpCommand()
		{
			return _helpFileName != null;
		}

		private void ExecuteHelpCommand()
		{
			try
			{
				// Opens the PDF with its associated program. Any exception, such as no associated
				// viewer, is ignored.
				Process.Start(_helpFileName);
			}
			catch
			{
			}
		}

		protected virtual bool CanExecuteCheckHttpPortCommand()
		{
			return true;
		}

		protected virtual void ExecuteCheckHttpPortCommand()
		{
		}

		protected void InstallCompleted()
		{
		}

		/// <summary>
		/// With arg false, a detected license is enough. With arg true, it must also be valid.
		/// FlushValues passes true. For example, a detected but invalid license returns true for
		/// false and false for true.
		/// </summary>
		protected bool CanExecuteUseExistingLicenseCommand(bool arg)
		{
			if (ExistingData == null)
				return false;

			if (ExistingData.License == null)
				return false;

			if (!ExistingData.License.IsDetected)
				return false;

			if (!arg)
				return true;

			return ExistingData.License.IsValid;
		}

		private void ExecuteUseExistingLicenseCommand(bool obj)
		{
		}

		/// <summary>
		/// Same rules as the license check, applied to the detected configuration.
		/// </summary>
		protected bool CanExecuteUseExistingConfigurationCommand(bool arg)
		{
			if (ExistingData == null)
				return false;

			if (ExistingData.Configuration == null)
				return false;

			if (!ExistingData.Configuration.IsDetected)
				return false;

			if (!arg)
				return true;

			return ExistingData.Configuration.IsValid;
		}

		private void ExecuteUseExistingConfigurationCommand(bool obj)
		{
		}

		/// <summary>
		/// Asks whether to reboot now. Only a Yes answer sets e.Restart, and No leaves the reboot
		/// to the user.
		/// </summary>
		private void OnRestartRequired(object sender, RestartRequiredEventArgs e)
		{
			var caption = Caption;
			var messageHeader = Resources.SetupWizardViewModel_OnRestartRequired_MessageHeader;
			var messageText = Resources.SetupWizardViewModel_OnRestartRequired_MessageText;
			var buttons = MessageBoxButtons.YesNo;
			var icon = MessageBoxIcon.Warning;
			var defautButton = MessageBoxDefaultButton.Button1;
			var mode = GarvanexMessageBoxViewModel.MessageBoxMode.Normal;
			var captions = new Dictionary<DialogResult, string>();
			captions.Add(DialogResult.Yes, Resources.SetupWizardViewModel_OnRestartRequired_RebootNow);
			captions.Add(DialogResult.No, Resources.SetupWizardViewModel_OnRestartRequired_Manually_reboot_later);

			var result = DialogUtils.ShowMessageBox(caption, messageHeader, messageText, buttons, icon, defautButton, null, mode, captions, false);
			e.Restart = result == DialogResult.Yes;
		}

		/// <summary>
		/// After a Retry answer, the next files-in-use callback retries without asking and clears
		/// the counter. A dialog Retry is therefore followed by one silent retry before the dialog
		/// appears again.
		/// </summary>
		private void OnExecuteFilesInUse(object sender, ExecuteFilesInUseEventArgs e)
		{
			if (_retryCount > 0)
			{
				_retryCount = 0;
				e.Result = Result.Retry;
				return;
			}

			var files = new List<string>();
			// Files holds pairs: the even entry is shown as the process id and the odd entry as
			// the name. Pairs with a blank id are skipped. For example, "1234" and "app.exe" give
			// "app.exe (Process Id: 1234)".
			for (var i = 0; i < e.Files.Count; i += 2)
			{
				if (!string.IsNullOrWhiteSpace(e.Files[i]))
					files.Add(!e.Files[i + 1].Contains(e.Files[i]) ? string.Format("{0} (Process Id: {1})", e.Files[i + 1], e.Files[i]) : e.Files[i + 1]);
			}

			var filesInUse = string.Join(Environment.NewLine, files);

			var result = DialogUtils.ShowMessageBox(Caption, Resources.SetupWizardViewModel_OnExecuteFilesInUse_MessageHeader, string.Format(Resources.SetupWizardViewModel_OnExecuteFilesInUse_MessageTextFormat, filesInUse), MessageBoxButtons.AbortRetryIgnore, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
			switch (result)
			{
				case DialogResult.Abort:
					e.Result = Result.Abort;
					break;
				case DialogResult.Retry:
					e.Result = Result.Retry;
					_retryCount += 1;
					break;
				// Ignore, and any other way of closing the dialog, lets the engine continue past
				// the files in use.
				default:
					e.Result = Result.Ignore;
					break;
			}
		}

		/// <summary>
		/// Sets to Absent every visible, editable feature that has a failed test, and raises
		/// FeaturesChanged for each one so the view can untick it. Hidden or locked failing
		/// features keep their planned state.
		/// </summary>
		private void UnplanFailedFeatures()
		{
			var installable = _bootstrapper.Packages.Single(x => x.IsInstallable);
			if (installable == null)
				return;

			foreach (var feature in installable.Features.Where(x => x.Tests.Any(t => !t.Passed)).Where(x => x.IsEditable && x.IsVisible))
			{
				feature.PlannedState = FeatureState.Absent;
				OnFeaturesChanged(new FeatureEventArgs(feature));
			}
		}

		public event EventHandler<FeatureEventArgs> FeaturesChanged;

		/// <summary>
		/// Runs on entering ComponentSelection. After unplanning, any Local feature that still
		/// fails its tests must be hidden or locked. That case is reported to the user unless the
		/// run is silent, and UpdateState then re-evaluates Next.
		/// </summary>
		protected void CheckFailedMandatoryFeatures()
		{
			UnplanFailedFeatures();
			if (!ValidateFeatures())
			{
				if (_bootstrapper.Command.Display != Display.None)
					WarnFailedFeatures();
			}
			UpdateState();
		}

		private void WarnFailedFeatures()
		{
			var installable = _bootstrapper.Packages.Single(x => x.IsInstallable);
			if (installable != null)
			{
				// Collects the messages of every failed test on Local features, separated by blank
				// lines, into one error dialog.
				var message = string.Join(Environment.NewLine + Environment.NewLine,
					installable.Features.Where(x => x.PlannedState == FeatureState.Local && x.Tests.Any(t => !t.Passed)).Select(feature =>
						string.Join(Environment.NewLine + Environment.NewLine, feature.Tests.Where(x => !x.Passed).Select(x => x.Message))));
				DialogUtils.ShowError(string.Format(message.ToUi()), Resources.SetupWizardViewModel_Error_Header, Resources.SetupWizardViewModel_Error_Caption);
			}
		}

		/// <summary>
		/// Returns false together with the failed package test messages joined by blank lines, or
		/// true with a null message. It relies on RunTests having filled Tests, which Detect does
		/// for every action that reaches this call.
		/// </summary>
		private bool ValidatePackage(out string message)
		{
			var installable = _bootstrapper.Packages.Single(x => x.IsInstallable);
			if (installable != null)
			{
				if (installable.Tests.Any(t => !t.Passed))
				{
					message = string.Join(Environment.NewLine + Environment.NewLine,
						installable.Tests.Where(x => !x.Passed).Select(t => string.Join(Environment.NewLine + Environment.NewLine, t.Message)));
					return false;
				}
			}

			message = null;
			return true;
		}

		/// <summary>
		/// Blocks Next when any Local feature, hidden or locked ones included, has a failed test.
		/// Absent features are not checked.
		/// </summary>
		protected bool ValidateFeatures()
		{
			var installable = _bootstrapper.Packages.Single(x => x.IsInstallable);
			if (installable != null)
			{
				return
					!installable.Features.Any(x => x.PlannedState == FeatureState.Local && x.Tests.Any(t => !t.Passed));
			}

			return true;
		}

		private void OnInstallProgress(object sender, InstallProgressEventArgs e)
		{
			// Values outside 0 to 100 are shown as 0, not clamped to the nearest bound. For
			// example, 120 becomes 0.
			ProgressPercentage = e.ProgressPercentage >= 0 && e.ProgressPercentage <= 100 ? e.ProgressPercentage : 0;
			OverallProgressPercenatage = e.OverallProgressPercentage >= 0 && e.OverallProgressPercentage <= 100 ? e.OverallProgressPercentage : 0;

			UpdateState();

			// Reports overall progress to the bootstrapper after the wizard state has been
			// refreshed.
			_bootstrapper.NotifyProgress(OverallProgressPercenatage);
		}

		private void OnPhaseBegin(object sender, PhaseBeginEventArgs e)
		{
			// Clearing the counter stops a Retry from an earlier phase from silently retrying in
			// this one.
			_retryCount = 0;
			IsBusy = true;
			UpdateState();
		}

        /// <summary>
        /// Picks one of two message formats depending on whether this package's edition matches one
        /// specific edition name, ignoring case. Both formats insert the installed edition.
        /// </summary>
        private string GetAnotherOemIsInstalledMessage()
        {
            if (String.Compare(PackageInfo.Edition, "Privaza MISANOR", StringComparison.OrdinalIgnoreCase) == 0)
            {
                return string.Format(Resources.SetupWizardViewModel_Message_AnotherOemInstalled_Format2, InstalledPackageInfo.Edition).ToUi();
            }
            else
            {
                return string.Format(Resources.SetupWizardViewModel_Message_AnotherOemInstalled_Format, InstalledPackageInfo.Edition).ToUi();
            }
        }

		/// <summary>
		/// Records the phase and its status as the exit code, then reacts per phase. UpdateState
		/// runs at the end for every phase.
		/// </summary>
		private void OnPhaseComplete(object sender, PhaseCompletedEventArgs e)
		{
			Phase = e.Phase;
			Status = (MsiExitCode)e.Status;

			switch (e.Phase)
			{
				case Phase.Detect:
					// Must run before the installed-package checks below, because it may create
					// InstalledPackageInfo from the detected MSI state.
					UpdateComponents();
					// Only a silent uninstall skips the tests. Every other run fills the package
					// and feature tests and the feature list.
					if (!((_bootstrapper.Command.Display == Display.None && _bootstrapper.Command.Action == LaunchAction.Uninstall)))
						RunTests();

					string invalidTestsMessage;
					if (_bootstrapper.Command.Action == LaunchAction.Uninstall)
					{
						// An uninstall fails only when neither installed package info nor a
						// registered bundle exists.
						if (InstalledPackageInfo == null && !_isWixBundleInstalled)
						{
							ErrorCaption = Resources.SetupWizardViewModel_MessageCaption_ProductNotInstalled;
                            ErrorMessage = Resources.SetupWizardViewModel_MessageCaption_ProductNotInstalled.ToUi();
							ErrorHeader = Resources.SetupWizardViewModel_Message_WelcomeToWizard.ToUi();
							Status = MsiExitCode.ERROR_PRODUCT_UNINSTALLED;
							WizardFlow = WizardFlow.UnableToInstall;
						}
					}
					else if (!ValidatePackage(out invalidTestsMessage) && WizardFlow != WizardFlow.Uninstall && WizardFlow != WizardFlow.UnableToInstall)
					{
						ErrorCaption = Resources.SetupWizardViewModel_MessageCaption_InstallationCannotContinue;
						ErrorMessage = invalidTestsMessage.ToUi();
						ErrorHeader = Resources.SetupWizardViewModel_Message_WelcomeToWizard.ToUi();
						Status = MsiExitCode.ERROR_INSTALL_FAILURE;
						WizardFlow = WizardFlow.UnableToInstall;
					}
					else if (_isWixBundleInstalled)
					{
						if (WizardFlow != WizardFlow.Uninstall && WizardFlow != WizardFlow.UnableToInstall)
							WizardFlow = WizardFlow.Modify;
					}
					else if (InstalledPackageInfo != null)
					{
						// The checks run in order: edition (unless cross-OEM upgrade is allowed),
						// package type, platform, newer installed version, then same version. The
						// first mismatch ends in UnableToInstall. For example, installed 2.1
						// against a bundled 2.0 reports a newer version.
						if (InstalledPackageInfo.Edition != PackageInfo.Edition && !CrossOEMUpgradeAllowed)
						{
							ErrorCaption = Resources.SetupWizardViewModel_MessageCaption_AnotherVersionDetected;
							ErrorMessage = GetAnotherOemIsInstalledMessage();
							ErrorHeader = Resources.SetupWizardViewModel_Message_WelcomeToWizard.ToUi();
							Status = MsiExitCode.ERROR_PRODUCT_VERSION;
							WizardFlow = WizardFlow.UnableToInstall;
						}
						else if (InstalledPackageInfo.PackageType != PackageInfo.PackageType)
						{
							ErrorCaption = Resources.SetupWizardViewModel_MessageCaption_AnotherVersionDetected;
                            ErrorMessage = Resources.SetupWizardViewModel_Message_AnotherEditionInstalled.ToUi();
                            ErrorHeader = Resources.SetupWizardViewModel_Message_WelcomeToWizard.ToUi();
							Status = MsiExitCode.ERROR_PRODUCT_VERSION;
							WizardFlow = WizardFlow.UnableToInstall;
						}
						else if (InstalledPackageInfo.Platform != PackageInfo.Platform)
						{
							ErrorCaption = Resources.SetupWizardViewModel_MessageCaption_AnotherVersionDetected;
                            ErrorMessage = Resources.SetupWizardViewModel_Message_IncomaptiblePlatformInstalled.ToUi();
                            ErrorHeader = Resources.SetupWizardViewModel_Message_WelcomeToWizard.ToUi();
							Status = MsiExitCode.ERROR_PRODUCT_VERSION;
							WizardFlow = WizardFlow.UnableToInstall;
						}
						else if (InstalledPackageInfo.MsiVersion > PackageInfo.MsiVersion)
						{
							ErrorCaption = Resources.SetupWizardViewModel_MessageCaption_AnotherVersionDetected;
							ErrorMessage = Resources.SetupWizardViewModel_Message_NewerVersionInstalled.ToUi();
							ErrorHeader = Resources.SetupWizardViewModel_Message_WelcomeToWizard.ToUi();
							Status = MsiExitCode.ERROR_PRODUCT_VERSION;
							WizardFlow = WizardFlow.UnableToInstall;
						}
						else if (InstalledPackageInfo.MsiVersion == PackageInfo.MsiVersion)
						{
							ErrorCaption = Resources.SetupWizardViewModel_MessageCaption_AnotherVersionDetected;
                            ErrorMessage = Resources.SetupWizardViewModel_Message_AnotherVersionInstalled.ToUi();
                            ErrorHeader = Resources.SetupWizardViewModel_Message_WelcomeToWizard.ToUi();
							Status = MsiExitCode.ERROR_PRODUCT_VERSION;
							WizardFlow = WizardFlow.UnableToInstall;
						}
						else if (InstalledPackageInfo.MsiVersion != null)
						{
							if (WizardFlow == WizardFlow.Install || WizardFlow == WizardFlow.ExistingDataInstall)
								WizardFlow = WizardFlow.Upgrade;
						}
					}
					
					// Detection is finished, so navigation can resume.
					IsBusy = false;
					break;

				case Phase.Plan:
					// A successful plan made by PlanAndApply continues straight into Apply without
					// a parent window handle, and IsBusy stays true. Any other outcome clears
					// IsBusy.
					if (e.Status == 0 && _applyAfterPlan)
					{
						_bootstrapper.Engine.Apply(IntPtr.Zero);
					}
					else
					{
						IsBusy = false;
					}
					break;

				case Phase.Apply:
					// The restart result is kept for callers. In a UI run, a required restart is
					// announced with a warning.
					ApplyRestart = e.Restart;
					_applyAfterPlan = false;

					if (e.Restart == ApplyRestart.RestartRequired)
					{
						if (_bootstrapper.Command.Display != Display.None)
						{
							DialogUtils.ShowWarning(Caption, Resources.SetupWizardViewModel_OnRestartRequired_MessageHeader, Resources.SetupWizardViewModel_RebootRequiredToProceed_MessageText);
						}
					}

					IsBusy = false;

					// On success, the wizard moves past the progress step to the completed page.
					// On failure, the HRESULT text becomes the error message and the flow switches
					// to UnableToInstall.
					if (e.Status == 0)
					{
						ExecuteNextCommand();
					}
					else
					{
						ErrorCaption = Resources.SetupWizardViewModel_MessageCaption_InstallationCannotContinue;
						ErrorMessage = GetMessage(e.Status);
						ErrorHeader = Resources.SetupWizardViewModel_Message_InstallationFailed.ToUi();
						WizardFlow = WizardFlow.UnableToInstall;
					}
					break;
			}
			UpdateState();
		}


		/// <summary>
		/// Turns an engine status into text. For example, a status of 1 yields "0x00000001".
		/// </summary>
		private string GetMessage(int hResult)
		{
			// GetExceptionForHR can return null for a value that is not a failure code, and
			// the raw value is shown then.
			var exception = Marshal.GetExceptionForHR(hResult);
			return exception != null ? exception.Message : string.Format(CultureInfo.InvariantCulture, "0x{0:X8}", hResult);
		}


		private void UpdateComponents()
		{
			var installable = _bootstrapper.Packages.Single(x => x.IsInstallable);
			if (installable == null)
				return;

			// Without installed info from elsewhere, the detected MSI state fills it in; a package
			// reported installed borrows this package's edition, package type and platform so the
			// edition, package type and platform checks pass.
			if (InstalledPackageInfo == null && installable.IsInstalled)
			{
				InstalledPackageInfo = new PackageInfo()
				{
					MsiVersion = installable.InstalledVersion,
					Edition = PackageInfo.Edition,
					PackageType = PackageInfo.PackageType,
					Platform = PackageInfo.Platform
				};
			}
			else if (InstalledPackageInfo == null && installable.State == PackageState.Present)
			{
				InstalledPackageInfo = new PackageInfo()
				{
					MsiVersion = installable.InstalledVersion
				};
			}
			else if (InstalledPackageInfo != null && installable.State == PackageState.Present)
			{
				InstalledPackageInfo.MsiVersion = installable.InstalledVersion;
			}
		}

		/// <summary>
		/// Package and feature tests run only while their Tests are null, so a repeated Detect
		/// reuses earlier results. The feature list is rebuilt with one item per visible feature,
		/// enabled only when the feature is editable.
		/// </summary>
		private void RunTests()
		{
			var installable = _bootstrapper.Packages.Single(x => x.IsInstallable);
			if (installable != null)
			{
				if (installable.Tests == null)
					installable.Tests = _bootstrapper.RunTests(installable.TestListType);
			}

			using (_features.SuspendListChangedEvents(true))
			{
				_features.Clear();

				// Returning inside the using block still ends the event suspension, and the list
				// is left empty.
				if (installable == null)
					return;

				foreach (var feature in installable.Features)
				{
					if (feature.IsVisible)
					{
						var item = new TreeListItem(feature.Id)
						{
							Text = string.Format(Resources.SetupWizardViewModel_TreeListItem_Text_Format, feature.Name.ToUi()),
							IsEnabled = feature.IsEditable
						};
						_features.Add(item);
					}

					//
					// We fetch the tests for all the features in case someone have an internal feature that
					// are not visible to the user. That feature will be required for something else.
					//

					if (feature.Tests == null)
						feature.Tests = _bootstrapper.RunTests(feature.TestListType);
				}
			}
		}

		/// <summary>
		/// Sets the planned state of one feature from a tick in the view, then refreshes commands.
		/// Single throws unless exactly one feature has the id. FeaturesChanged is not raised here.
		/// </summary>
		public void UpdateFeature(string id, bool isSelected)
		{
			var installable = _bootstrapper.Packages.Single(x => x.IsInstallable);
			if (installable != null)
			{
				var feature = installable.Features.Single(x => x.Id == id);
				feature.PlannedState = isSelected ? FeatureState.Local : FeatureState.Absent;
			}

			UpdateState();
		}

		public Feature GetFeature(string id)
		{
			var installable = _bootstrapper.Packages.Single(x => x.IsInstallable);
			if (installable == null)
				return null;

			// Single throws unless exactly one feature has the given id.
			var feature = installable.Features.Single(x => x.Id == id);
			return feature;
		}

		/// <summary>
		/// Variables are flushed before Plan so the engine plans with the user's choices. The flag
		/// is set before Plan so that the Plan completion starts Apply.
		/// </summary>
		public void PlanAndApply(LaunchAction launchAction)
		{
			FlushValues();

			_applyAfterPlan = true;
			_bootstrapper.Engine.Plan(launchAction);
		}

		/// <summary>
		/// Copies the wizard's choices into engine variables. IGNORELICENSE is 0 only when a valid
		/// existing license is detected and not ignored. For example, a detected but invalid
		/// license gives 1.
		/// </summary>
		public virtual void FlushValues()
		{
			_bootstrapper.Engine.StringVariables["INSTALLFOLDER"] = InstallFolder;
			_bootstrapper.Engine.NumericVariables["INSTALLLOCALE"] = InstallLocale;
			_bootstrapper.Engine.NumericVariables["LOCALE"] = Locale;
			_bootstrapper.Engine.NumericVariables["KEEPLICENSE"] = KeepLicense ? 1 : 0;
			_bootstrapper.Engine.NumericVariables["KEEPCONFIGURATION"] = KeepConfiguration ? 1 : 0;
			_bootstrapper.Engine.NumericVariables["IGNORELICENSE"] = CanExecuteUseExistingLicenseCommand(true) && !IgnoreExistingLicense ? 0 : 1;
			_bootstrapper.Engine.NumericVariables["IGNORECONFIGURATION"] = CanExecuteUseExistingConfigurationCommand(true) && !IgnoreExistingConfiguration ? 0 : 1;
			// A STARTSERVICES entry in the bootstrapper's Variables wins and is read as a long.
			// Otherwise services start only when a valid existing configuration is kept.
			_bootstrapper.Engine.NumericVariables["STARTSERVICES"] = _bootstrapper.Variables.TryGetValue("STARTSERVICES", out object value) ? (long)value : (CanExecuteUseExistingConfigurationCommand(true) && !IgnoreExistingConfiguration ? 1 : 0);
		}

		protected virtual void OnFeaturesChanged(FeatureEventArgs e)
		{
			// Copying the handler to a local first keeps the null check and the call on the same
			// delegate.
			EventHandler<FeatureEventArgs> handler = this.FeaturesChanged;
			if (handler != null) handler(this, e);
		}

		protected override bool CanAutoForward()
		{
			// Auto-forward waits while an engine phase is running.
			return !IsBusy && base.CanAutoForward();
		}

		protected override void OnClosed(ClosedEventArgs e)
		{
			// Closing without accepting records a user exit and replaces any earlier status.
			if (!e.IsAccepted)
				Status = MsiExitCode.ERROR_INSTALL_USEREXIT;

			base.OnClosed(e);
		}

		#endregion
	}
}
