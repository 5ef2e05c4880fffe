/*
 * Builds a step caption by filling a resource format string with the step's number and name.
 */
namespace Garvanex.Wizards.ServerSetupWizard
{
    public static class ServerSetupWizardStepViewHelper
    {
        public static string GetStepCaption(int stepNumber, string stepName)
        {
            // The number is formatted with the current culture, since no format provider is
            // passed.
            return string.Format(Garvanex.Wizards.Properties.Resources.ServerSetupWizardStepViewHelper_StepCaption_Format, stepNumber, stepName);
        }
    }
}
