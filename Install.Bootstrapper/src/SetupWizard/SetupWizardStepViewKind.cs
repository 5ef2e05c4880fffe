using Garvanex.Infrastructure.Bindings;
using Install.Bootstrapper.SetupWizard.Pages;

namespace Install.Bootstrapper.SetupWizard
{
	/// <summary>
	/// The pages of the setup wizard. Each kind's View attribute names the page that shows it;
	/// the welcome and completed kinds share one page each, which words itself by kind.
	/// </summary>
	public enum SetupWizardStepViewKind
	{
		[View(typeof(WelcomePageView))]
		InstallWelcome,

		[View(typeof(WelcomePageView))]
		UpgradeWelcome,

		[View(typeof(WelcomePageView))]
		ModifyWelcome,

		[View(typeof(LicenseAgreementPageView))]
		LicenseAgreement,

		[View(typeof(ExistingLicDetectedPageView))]
		ExistingLicenseDetected,

		[View(typeof(ExistingConfDetectedPageView))]
		ExistingConfigurationaDetected,

		[View(typeof(DestinationFolderPageView))]
		DestinationFolder,

		[View(typeof(ComponentSelectionPageView))]
		ComponentSelection,

		[View(typeof(InstallProgressPageView))]
		Installing,

		[View(typeof(CompletedPageView))]
		Completed,

		[View(typeof(ExistingDataInstallCompletedPageView))]
		ExistingDataCompleted,

		[View(typeof(CompletedPageView))]
		UpgradeCompleted,

		[View(typeof(CompletedPageView))]
		ModifyCompleted,

		[View(typeof(UninstallOptionsPageView))]
		UninstallOptions,

		[View(typeof(UninstallProgressPageView))]
		Uninstalling,

		[View(typeof(CompletedPageView))]
		UninstallCompleted,

		[View(typeof(ErrorPageView))]
		AnotherVersionDetected
	}
}
