/*
 * Backs the import list dialog: it holds the grid's rows, takes its caption from the resources,
 * and offers OK and Cancel commands that close the dialog with true or false.
 */
using System;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Migration.Properties;

namespace Garvanex.Migration.Views
{
    /// <summary>The import list dialog: OK runs OkDelegate and closes when it succeeds.</summary>
    public class MigrationObjectsViewModel : DialogViewModel
    {
        public MigrationObjectsViewModel(MigrationObjectsGridViewModel gridViewModel)
        {
            GridViewModel = gridViewModel;
            Caption = Resources.MigrationObjectsViewModel_Caption;
            var ok = new HardCommand(ExecuteOkCommand);
            OkCommand = ok;
            RegisterCommand(ok);
            var cancel = new HardCommand(() => Close(false));
            CancelCommand = cancel;
            RegisterCommand(cancel);
        }

        public MigrationObjectsGridViewModel GridViewModel { get; private set; }

        /// <summary>Does the import; true when it succeeded.</summary>
        public Func<bool> OkDelegate { get; set; }

        public ICommand OkCommand { get; private set; }

        public ICommand CancelCommand { get; private set; }

        /// <summary>
        /// An unset OkDelegate closes the dialog as accepted at once; when the delegate returns
        /// false the dialog stays open, so the user can change the selection or cancel.
        /// </summary>
        private void ExecuteOkCommand()
        {
            if (OkDelegate == null || OkDelegate())
                Close(true);
        }
    }
}
