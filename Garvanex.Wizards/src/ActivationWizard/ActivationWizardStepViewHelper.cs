
/*
 * Static helpers for activation wizard step views: one tells whether an activation type is an
 * upgrade, the other builds a step's header caption from its number and name.
 */
namespace Garvanex.Wizards.ActivationWizard
{
    public static class ActivationWizardStepViewHelper
    {
        public static bool IsUgrade(ActivationType activationType)
        {
            // Only the online and offline upgrade values return true.
            return activationType == ActivationType.UpgradeOnline ||
                   activationType == ActivationType.UpgradeOffline;
        }

        public static string GetStepCaption(int stepNumber, string stepName)
        {
            // stepNumber is format argument 0 and stepName is argument 1.
            return string.Format(Properties.Resources.ActivationWizardStepViewHelper_StepCaption_Format, stepNumber, stepName);
        }
    }
}
