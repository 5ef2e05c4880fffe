using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using Quanelin.Serialization;
using CSM.AdministrationTool.Interfaces;
using CSM.AdministrationTool.Visibility;
using CSM.Common;
using CSM.Controls;
using CSM.Controls.MVVM;
using CSM.Shared.Helpers;
using CSM.Shared.Generic;
using Microsoft.TeamFoundation.MVVM;
using Microsoft.Win32;
using CSM.Common.Extensions;

namespace CSM.AdministrationTool
{
    /// <summary>
    /// FrameViewModel.
    /// </summary>
    public class FrameViewModel : ViewModel
    {
        /// <summary>
        /// Page currently shown; the constructor sets it to the first entry of PageList.
        /// </summary>
        ViewModel _active;
        bool _isChanged;

        /// <summary>
        /// Initializes a new instance of the <see cref="FrameViewModel"/> class.
        /// </summary>
        public FrameViewModel()
        {
            // Sets frame title
            Title = ProductInformation.Replace(Properties.Resources.STR_FrameTitle);

            // Every page must implement INotifyChangeTracking, IChangeTracking and
            // IImportExportSettings, because the handlers below cast each entry without checking.
            // The list must also be non-empty for First().
            PageList = new BindingCollection<ViewModel>
                {
                    new VisibilityListViewModel()
                };

            // Attach to change notification
            PageList.ToList().ForEach(vm => { ((INotifyChangeTracking)vm).SettingsChanged += FrameViewModel_SettingsChanged; });

            Active = PageList.First();

            // Stays Cancel unless Save runs. App.OnExit turns this into the process exit code, so
            // the code reports whether anything was saved.
            ExitCode = ApplicationExitCode.Cancel;
        }

        /// <summary>
        /// Gets the save command.
        /// </summary>
        public RelayCommand SaveCommand
        {
            get
            {
                // A new command object is built on every read of the property.
                return new RelayCommand(OnExecuteSaveCommand);
            }
        }
        /// <summary>
        /// Gets the import command.
        /// </summary>
        public RelayCommand ImportCommand
        {
            get
            {
                return new RelayCommand(OnImportCommand);
            }
        }
        /// <summary>
        /// Gets the export command.
        /// </summary>
        public RelayCommand ExportCommand
        {
            get
            {
                return new RelayCommand(OnExportCommand);
            }
        }

        /// <summary>
        /// Gets or sets the page list.
        /// </summary>
        /// <value>
        /// The page list.
        /// </value>
        public BindingCollection<ViewModel> PageList { get; set; }
        /// <summary>
        /// Gets or sets the active.
        /// </summary>
        /// <value>
        /// The active.
        /// </value>
        public ViewModel Active
        {
            get { return _active; }
            set { SetProperty(ref _active, value); }
        }
        /// <summary>
        /// Gets or sets a value indicating whether this instance is changed.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is changed; otherwise, <c>false</c>.
        /// </value>
        public bool IsChanged
        {
            get { return _isChanged; }
            set { SetProperty(ref _isChanged, value); }
        }

        /// <summary>
        /// Gets the exit code.
        /// </summary>
        /// <value>The exit code.</value>
        public static ApplicationExitCode ExitCode { get; private set; }

        /// <summary>
        /// Called when [execute save command].
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        void OnExecuteSaveCommand(object parameter)
        {
            // Accept all pages changes
            PageList.ToList().ForEach(vm => { ((IChangeTracking)vm).AcceptChanges(); });

            // Cleared only here. FrameViewModel_SettingsChanged is the only place that sets it.
            IsChanged = false;

            // Once set, Ok remains even if more edits follow, since nothing sets it back to
            // Cancel.
            ExitCode = ApplicationExitCode.Ok;
        }

        /// <summary>
        /// Called when [import command].
        /// </summary>
        void OnImportCommand()
        {
            using (var dialog = new System.Windows.Forms.OpenFileDialog())
            {
                dialog.CheckFileExists = true;
                dialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                dialog.Title = Properties.Resources.FrameViewModel_OnImportCommand_Import_Settings;
                dialog.Filter = DialogFileFilterHelper.CreateFilter(
                    "Configuration file", "*.config",
                    "All files", "*.*");

                // Cancelling the dialog leaves every page unchanged.
                if (dialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                    return;

                try
                {
                    // Each page reads the same file on its own. If one throws, pages already
                    // processed keep the imported values and the rest are untouched.
                    PageList.ToList().ForEach(vm => ((IImportExportSettings)vm).ImportSettings(dialog.FileName));
                }
                catch (Exception ex)
                {
                    // Failures are shown to the user instead of propagating, so the window stays
                    // open.
                    CSM.Controls.MessageBox.Show(this, ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Hand, "");
                }
            }
        }

        /// <summary>
        /// Called when [export command].
        /// </summary>
        void OnExportCommand()
        {
            using (var dialog = new System.Windows.Forms.SaveFileDialog())
            {
                dialog.Title = Properties.Resources.FrameViewModel_OnImportCommand_Import_Settings;
                dialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                dialog.Filter = DialogFileFilterHelper.CreateFilter(
                    "Configuration file", "*.config");

                if (dialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                    return;

                try
                {
                    // Each page writes to the same path in turn.
                    PageList.ToList().ForEach(vm => ((IImportExportSettings)vm).ExportSettings(dialog.FileName));
                }
                catch (Exception ex)
                {
                    CSM.Controls.MessageBox.Show(this, ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Hand, "");
                }
            }
        }

        /// <summary>
        /// Handles the SettingsChanged event of the FrameViewModel control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        void FrameViewModel_SettingsChanged(object sender, EventArgs e)
        {
            // Any page change marks the frame changed until the next save.
            IsChanged = true;
        }
    }
}
