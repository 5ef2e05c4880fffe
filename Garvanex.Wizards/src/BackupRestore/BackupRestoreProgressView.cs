/*
 * Shows the progress of a running backup or restore. The wizard buttons are wired to the view
 * model's commands, and the percent label follows the Percent value. The headings, wait message
 * and Cancel visibility are rebuilt whenever FlowKind changes, so one page serves both flows.
 */
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Wizards.Properties;

namespace Garvanex.Wizards.BackupRestore
{
    public partial class BackupRestoreProgressView : BackupRestorePageView
    {
        public BackupRestoreProgressView()
        {
            InitializeComponent();
        }

        protected override void BindViewModel()
        {
            base.BindViewModel();

            ControlBindings.AddCommandBinding(_previous, BackupRestoreViewModel.PreviousCommand);
            ControlBindings.AddCommandBinding(_next, BackupRestoreViewModel.NextCommand);
            ControlBindings.AddCommandBinding(_cancel, BackupRestoreViewModel.CancelCommand);

            // Formats Percent with a spaced percent sign, so a value of 42 is shown as "42 %".
            ControlBindings.AddBinding(_progress, x => x.Text, BackupRestoreViewModel, x => x.Percent, x => string.Format("{0} %", x));

            // The action runs again on each FlowKind change. A kind other than Backup or Restore
            // matches no case and leaves the texts and Cancel visibility as they were.
            ControlBindings.AddActionBinding(this, BackupRestoreViewModel, x => x.FlowKind,
                (view, model) =>
                {
                    switch (model.FlowKind)
                    {
                        case FlowKind.Backup:
                            _header.Text = Resources.BackupRestoreProgressView_Creating_backup;
                            _caption.Text = Resources.BackupRestoreProgressView_Creating_backup;
                            _description.Text = Resources.BackupRestoreProgressView_BackupWaitMessage;
                            _marqueeProgress.Text = Resources.BackupRestoreProgressView_Creating_backup;
                            // Cancel is offered during a backup but hidden while restoring.
                            IsCancelVisible = true;
                            break;
                        case FlowKind.Restore:
                            _header.Text = Resources.BackupRestoreProgressView_Restoring_from_backup;
                            _caption.Text = Resources.BackupRestoreProgressView_Restoring_from_backup;
                            _description.Text = Resources.BackupRestoreProgressView_RestoreWaitMessage;
                            _marqueeProgress.Text = Resources.BackupRestoreProgressView_Restoring_from_backup;
                            IsCancelVisible = false;
                            break;
                    }
                });
        }
    }
}
