/*
 * Wizard step that records which view to show, accepting any enum value as the view kind.
 */
#region

using System;
using Garvanex.Views.Wizards;

#endregion

namespace Garvanex.Wizards.BackupRestore
{
    public class BackupRestoreWizardStep : WizardStep
    {
        public BackupRestoreWizardStep(Enum kind)
        {
            ViewKind = kind;
        }
    }
}
