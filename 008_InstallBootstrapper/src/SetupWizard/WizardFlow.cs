namespace Install.Bootstrapper.SetupWizard
{
	/// <summary>
	/// The sequence of pages the setup wizard shows.
	/// </summary>
	public enum WizardFlow
	{
		Install,
		ExistingDataInstall,
		Upgrade,
		Modify,
		Uninstall,
		UnableToInstall
	}
}
