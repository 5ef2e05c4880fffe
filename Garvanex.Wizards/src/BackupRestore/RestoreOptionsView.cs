/*
 * Builds the restore options page, which shows the content groups and description of the chosen
 * backup and binds them to the wizard's RestoreViewModel. The Previous, Next and Cancel buttons
 * run the parent wizard's commands. Each check box has two bindings: its value follows an Include
 * flag and its Enabled state follows the matching AllowChange flag. This lets the model lock a
 * group while still deciding whether it is ticked. OnPropertyChanged pushes each tick back to the
 * model at once. The designer makes the description memo read-only, so that binding in practice
 * only displays the stored text.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Garvanex.Controls.Helpers;

namespace Garvanex.Wizards.BackupRestore
{
    public partial class RestoreOptionsView : BackupRestorePageView
    {
        public RestoreOptionsView()
        {
            InitializeComponent();
        }

        protected override void BindViewModel()
        {
            base.BindViewModel();

            ControlBindings.AddCommandBinding(_previous, BackupRestoreViewModel.PreviousCommand);
            ControlBindings.AddCommandBinding(_next, BackupRestoreViewModel.NextCommand);
            ControlBindings.AddCommandBinding(_cancel, BackupRestoreViewModel.CancelCommand);

            ControlBindings.AddBinding(_configuration.CheckEdit, x => x.EditValue, BackupRestoreViewModel.RestoreViewModel, x => x.IncludeConfiguration, DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.AddBinding(_configuration.CheckEdit, x => x.Enabled, BackupRestoreViewModel.RestoreViewModel, x => x.AllowChangeConfiguration, DataSourceUpdateMode.OnPropertyChanged);

            ControlBindings.AddBinding(_events.CheckEdit, x => x.EditValue, BackupRestoreViewModel.RestoreViewModel, x => x.IncludeEvents, DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.AddBinding(_events.CheckEdit, x => x.Enabled, BackupRestoreViewModel.RestoreViewModel, x => x.AllowChangeEvents, DataSourceUpdateMode.OnPropertyChanged);

            ControlBindings.AddBinding(_audit.CheckEdit, x => x.EditValue, BackupRestoreViewModel.RestoreViewModel, x => x.IncludeAudit, DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.AddBinding(_audit.CheckEdit, x => x.Enabled, BackupRestoreViewModel.RestoreViewModel, x => x.AllowChangeAudit, DataSourceUpdateMode.OnPropertyChanged);

            ControlBindings.AddBinding(_description.MemoEdit, x => x.EditValue, BackupRestoreViewModel.RestoreViewModel, x => x.Description, DataSourceUpdateMode.OnPropertyChanged);
        }
    }
}
