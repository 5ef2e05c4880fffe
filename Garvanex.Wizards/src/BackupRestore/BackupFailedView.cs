/*
 * Shows the page reached after a backup fails. The view inherits a page with its Cancel, Next and
 * Previous buttons hidden, and its exit and restart buttons are bound to the parent view model's
 * commands. The description label follows the view model's ErrorCode, so the message updates
 * whenever the code changes.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Wizards.Properties;

namespace Garvanex.Wizards.BackupRestore
{
    public partial class BackupFailedView : BackupRestorePageView
    {
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public BackupFailedView()
        {
            InitializeComponent();
        }

        protected override void BindViewModel()
        {
            base.BindViewModel();
            // Base bindings are set up first so that the inherited page controls such as _exit
            // exist in ControlBindings before this page adds its own bindings.
            ControlBindings.AddCommandBinding(_exit, BackupRestoreViewModel.ExitCommand); ;
            ControlBindings.AddCommandBinding(_restart, BackupRestoreViewModel.RestartCommand);

            // Every change to ErrorCode is formatted through the shared result formatter and
            // placed into the localized failure message shown in the description label.
            ControlBindings.AddBinding(_description,
                                       x => x.Text,
                                       BackupRestoreViewModel,
                                       x => x.ErrorCode,
                                       x => String.Format(Resources.BackupFailedViewl_Backup_failed_format,
                                                          Conversion.FormatWith(x, Garvanex.Controls.UiGlobals.FormaterCollection.ResultFormatter)));
        }
    }
}
