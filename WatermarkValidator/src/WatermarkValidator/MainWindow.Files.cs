using System;
using System.Windows;
using System.Windows.Input;
using Microsoft.TeamFoundation.MVVM;
using CSM.Shared.Helpers;

namespace WatermarkValidator
{
    /// <summary>
    /// The window's file entry: files dropped on the window or picked with "Add files..." go to
    /// the validation list, which checks each in turn. Closing the window stops validations still
    /// running.
    /// </summary>
    public partial class MainWindow
    {
        // Created with the window, on the UI thread, as ValidationViewModel requires.
        private readonly ValidationViewModel _validation = new ValidationViewModel();
        private ICommand _browseCommand;

        public ValidationViewModel Validation { get { return _validation; } }

        public ICommand BrowseCommand
        {
            get { return _browseCommand ?? (_browseCommand = new RelayCommand(OnBrowseCommand)); }
        }

        private void OnBrowseCommand()
        {
            var dialog = new Microsoft.Win32.OpenFileDialog
            {
                Multiselect = true,
                CheckFileExists = true,
                Filter = DialogFileFilterHelper.CreateFilter(
                    "Exported files", "*.jpg;*.jpeg;*.avi",
                    "All files", "*.*"),
            };
            if (dialog.ShowDialog(this) != true)
                return;

            foreach (string path in dialog.FileNames)
                _validation.AddFile(path);
        }

        private void OnFilesDropped(object sender, DragEventArgs e)
        {
            var paths = e.Data.GetData(DataFormats.FileDrop) as string[];
            if (paths == null)
                return;

            foreach (string path in paths)
                _validation.AddFile(path);
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            _validation.Dispose();
        }
    }
}
