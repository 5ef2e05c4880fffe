/*
 * Hosts the backup and restore wizard pages in the shared wizard dialog, adding only designer
 * initialization.
 */
using System.Windows.Forms;
using Garvanex.Views.Wizards;

namespace Garvanex.Wizards.BackupRestore
{
    public partial class BackupRestoreDialogView : WizardDialogView
    {
        public BackupRestoreDialogView() : base()
        {
            InitializeComponent();
        }
    }
}
