namespace Install.Bootstrapper.SetupWizard
{
	/// <summary>
	/// The sequence of pages the setup wizard shows. None is the state before a flow is chosen,
	/// so choosing any flow, Install included, builds its pages.
	/// </summary>
	public enum WizardFlow
	{
		None,
		Install,
		ExistingDataInstall,
		Upgrade,
		Modify,
		Uninstall,
		UnableToInstall
	}
}
