/*
 * Builds a step caption by putting the step number and step name into a resource format string.
 */
namespace Garvanex.Wizards.MigrateArchivesWizard
{
	using Garvanex.Wizards.Properties;

	public static class MigrateArchivesWizardStepViewHelper
	{
		public static string GetStepCaption(int stepNumber, string stepName)
		{
			return string.Format(Resources.MigrateArchivesWizardStepViewHelper_StepCaption_Format, stepNumber, stepName);
		}
	}
}
