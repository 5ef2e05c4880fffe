/*
 * First page of the backup and restore wizard, where the user picks backup or restore through two
 * check boxes that act as one choice group bound to the view model's FlowKind, with Next and
 * Cancel mapped to the view model's commands.
 */
using Garvanex.Controls.Helpers;
using Garvanex.Controls.UserControls;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;

namespace Garvanex.Wizards.BackupRestore
{
    public partial class BackupRestoreStartView : BackupRestorePageView
    {
        private readonly CheckEditGroup<FlowKind> _radioEditGroup;

        public BackupRestoreStartView()
        {
            InitializeComponent();

            // Pairs each check edit with the FlowKind it stands for, so the group's Value is the
            // chosen flow that the binding below writes to the view model.
            _radioEditGroup = new CheckEditGroup<FlowKind>();
            _radioEditGroup.Add(_backup.CheckEdit, FlowKind.Backup);
            _radioEditGroup.Add(_restore.CheckEdit, FlowKind.Restore);
        }

        protected override void BindViewModel()
        {
            base.BindViewModel();

            ControlBindings.AddCommandBinding(_next, BackupRestoreViewModel.NextCommand);
            ControlBindings.AddCommandBinding(_cancel, BackupRestoreViewModel.CancelCommand);

            ControlBindings.AddNotifyPropertyChangedBinding(_radioEditGroup,
                                                            x => x.Value,
                                                            BackupRestoreViewModel,
                                                            x => x.FlowKind);
        }
    }
}
