using System;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Migration.Properties;

namespace Garvanex.Migration.Views
{
    /// <summary>
    /// The import preview dialog: the objects and what importing each does. OK runs the import (OkDelegate) and
    /// closes the dialog when it succeeded; Cancel closes it without importing.
    /// </summary>
    public class MigrationObjectsViewModel : DialogViewModel
    {
        public MigrationObjectsViewModel(MigrationObjectsGridViewModel gridViewModel)
        {
            GridViewModel = gridViewModel;
            Caption = Resources.MigrationObjectsViewModel_Caption;
            Result = new ViewDialogResult(false);
            RegisterCommand(OkCommand = new HardCommand(ExecuteOkCommand));
            RegisterCommand(CancelCommand = new HardCommand(() => Close(false)));
        }

        public MigrationObjectsGridViewModel GridViewModel { get; private set; }

        /// <summary>Runs the import; false keeps the dialog open.</summary>
        public Func<bool> OkDelegate { get; set; }

        public ICommand OkCommand { get; private set; }

        public ICommand CancelCommand { get; private set; }

        private void ExecuteOkCommand()
        {
            if (OkDelegate == null || OkDelegate())
                Close(true);
        }
    }
}
