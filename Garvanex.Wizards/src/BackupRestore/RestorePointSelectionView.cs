/*
 * Lets the user pick where restore points come from: a folder to scan, whose points are listed in
 * a table, or a single file. Two check edits grouped as a selection are bound to the restore view
 * model's RestorePointSelectionKind, and each change swaps the visible input panel. Paths and
 * browse buttons bind to that same view model.
 */
using Garvanex.Controls.Helpers;
using Garvanex.Infrastructure.Bindings.Commands;
using System.Linq.Expressions;
using System.Windows.Forms;


namespace Garvanex.Wizards.BackupRestore
{
    public partial class RestorePointSelectionView : BackupRestorePageView
    {
        /// <summary>
        /// Maps the folder and file check edits to a RestorePointSelectionKind, which is exposed as
        /// Value.
        /// </summary>
        private readonly CheckEditGroup<RestorePointSelectionKind> _radioEditGroup;

        #region Constructors

        public RestorePointSelectionView()
        {
            InitializeComponent();

            _radioEditGroup = new CheckEditGroup<RestorePointSelectionKind>
                                  {
                                       {_folder.CheckEdit, RestorePointSelectionKind.Folder},
                                       {_file.CheckEdit, RestorePointSelectionKind.File},
                                  };
            // The handler is subscribed before Value is set, so any change notification from the
            // initial Folder choice reaches it and sets panel visibility.
            _radioEditGroup.PropertyChanged += _radioEditGroup_PropertyChanged;
            _radioEditGroup.Value = RestorePointSelectionKind.Folder;
        }

        private void _radioEditGroup_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Layout is suspended while visibility and row sizing change together, so the table is
            // laid out once when it resumes.
            _table.SuspendLayout();
            
            _scanFolderPanel.Visible = _radioEditGroup.Value == RestorePointSelectionKind.Folder;
            _singleFilePanel.Visible = _radioEditGroup.Value == RestorePointSelectionKind.File;

            var rowIndex = _table.GetRow(_scanFolderPanel);
            // While the folder panel is shown, its row takes a percent share of the space for the
            // restore-points table. When the panel is hidden, the row auto-sizes and collapses
            // instead of keeping that share.
            _table.RowStyles[rowIndex].SizeType = _scanFolderPanel.Visible ? SizeType.Percent : SizeType.AutoSize;

            _table.ResumeLayout();
        }

        #endregion

        #region BackupRestorePageView Overrides

        protected override void BindViewModel()
        {
            base.BindViewModel();

            ControlBindings.AddCommandBinding(_previous, BackupRestoreViewModel.PreviousCommand);
            ControlBindings.AddCommandBinding(_next, BackupRestoreViewModel.NextCommand);
            ControlBindings.AddCommandBinding(_cancel, BackupRestoreViewModel.CancelCommand);

            ControlBindings.AddCommandBinding(_selectFolder.GarvanexIconTextEditButton.SimpleButton, BackupRestoreViewModel.RestoreViewModel.SelectFolderCommand);
            ControlBindings.AddCommandBinding(_filename.GarvanexIconTextEditButton.SimpleButton, BackupRestoreViewModel.RestoreViewModel.SelectFileCommand);

            // OnPropertyChanged pushes typed text into Filename and FolderName on each edit, not
            // only when the edit is validated.
            ControlBindings.AddBinding(_filename.GarvanexIconTextEditButton.IconTextEdit, x => x.EditValue, BackupRestoreViewModel.RestoreViewModel, x => x.Filename, DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.AddBinding(_selectFolder.GarvanexIconTextEditButton.IconTextEdit, x => x.EditValue, BackupRestoreViewModel.RestoreViewModel, x => x.FolderName, DataSourceUpdateMode.OnPropertyChanged);

            ControlBindings.AddNotifyPropertyChangedBinding(_radioEditGroup, x => x.Value, BackupRestoreViewModel.RestoreViewModel, x => x.RestorePointSelectionKind);
            _restorePointsTableView.ViewModel = BackupRestoreViewModel.RestoreViewModel.RestorePointsViewModel;
        }

        protected override void UnbindViewModel()
        {
            // The table view is detached from the restore-points view model before the base class
            // removes the remaining bindings.
            _restorePointsTableView.ViewModel = null;
            base.UnbindViewModel();
        }

        #endregion
    }
}
