using Garvanex.Views.Wizards;

namespace Install.Bootstrapper.SetupWizard
{
	/// <summary>
	/// A step of the setup wizard; its kind picks the page that shows it.
	/// </summary>
	public class SetupWizardStep : WizardStep
	{
		public SetupWizardStep(SetupWizardStepViewKind kind)
		{
			ViewKind = kind;
		}
	}
}
