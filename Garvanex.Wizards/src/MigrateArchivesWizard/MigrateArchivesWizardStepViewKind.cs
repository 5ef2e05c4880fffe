/*
 * Archive-migration wizard steps: the main step, then completing, then completed or failed; no
 * member carries a View attribute.
 */
using Garvanex.Infrastructure.Bindings;


namespace Garvanex.Wizards.MigrateArchivesWizard {

    public enum MigrateArchivesWizardStepViewKind {
        MigrateArchives,

        MigrateArchivesCompleting,

        MigrateArchivesCompleted,

        MigrateArchivesFailed
    }
}
