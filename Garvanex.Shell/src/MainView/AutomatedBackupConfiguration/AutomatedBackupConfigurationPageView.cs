/*
 * Presents the automated backup settings page and ties its editors to an
 * AutomatedBackupConfigurationPageViewModel. The constructor builds the controls, formats the two
 * lookup editors and attaches an error manager to the interval and history depth editors.
 * BindViewModel then fills the lookups from the view model's lists and binds each editor to one
 * view model property. UnbindViewModel detaches the error manager and drops every binding. The
 * group of schedule, history and directory fields is shown only while the backup state is on.
 */
using System.Linq.Expressions;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using static Garvanex.Controls.Helpers.LookupHelpers;
using Garvanex.Controls.UserControls;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Utililities.Controls;
using Garvanex.Shell.Views.DetailViews.Storage;

namespace Garvanex.Shell.Views.MainView.AutomatedBackupConfiguration
{
	/// <summary>
	/// This is  AutomatedBackupConfigurationPageView
	/// </summary>
	public partial class AutomatedBackupConfigurationPageView : Garvanex.Controls.Controls.GarvanexXtraView
	{
		#region Ctor
		/// <summary>
		/// One error manager is shared by the interval and history depth editors; it has no data
		/// source until BindViewModel assigns the view model.
		/// </summary>
		readonly DxPropertyErrorManager _errorProvider;
		public AutomatedBackupConfigurationPageView()
		{
			InitializeComponent();
			this.ViewModelType = typeof(AutomatedBackupConfigurationPageViewModel);
			LookupHelpers.FormatForLookupEntry(_intervalUnit.Properties);
			_intervalUnitManager = new RepositoryItemLookUpEditManager(_intervalUnit.Properties);
			LookupHelpers.FormatForLookupEntry(_backupState.LookUpEdit.Properties);
			_backupStateManager = new RepositoryItemLookUpEditManager(_backupState.LookUpEdit.Properties);

			_errorProvider = new DxPropertyErrorManager(this);
			DxBiningUtils.SetupErrorProvider(_intervalDuration, _errorProvider);
			DxBiningUtils.SetupErrorProvider(_historyDepth.TextEdit, _errorProvider);
		}
		#endregion

		#region Private members

		private RepositoryItemLookUpEditManager _intervalUnitManager;
		private RepositoryItemLookUpEditManager _backupStateManager;
		#endregion

		#region View Model

		/// <summary>
		/// Casts the base ViewModel, so it throws if a view model of another type is attached; the
		/// constructor's ViewModelType names the expected type.
		/// </summary>
		public AutomatedBackupConfigurationPageViewModel AutomatedBackupConfigurationPageViewModel
		{
			get { return (AutomatedBackupConfigurationPageViewModel) ViewModel; }
		}

		#endregion

		#region GarvanexXtraView implementation

		/// <summary>
		/// Bind view model to data item sources. Bindings are done in this method. Note: the database is not intialized at this time.
		/// </summary>
		protected override void BindViewModel()
		{
			//initialize bindings objects
			_errorProvider.DataSource = AutomatedBackupConfigurationPageViewModel;
			_intervalUnit.Properties.DataSource = AutomatedBackupConfigurationPageViewModel.DateIntervals;
			LookupHelpers.UpdateRowCount(_intervalUnit.Properties, 10);
			_backupState.LookUpEdit.Properties.DataSource = AutomatedBackupConfigurationPageViewModel.BackupStates;
			LookupHelpers.UpdateRowCount(_backupState.LookUpEdit.Properties, 10);

			// OnPropertyChanged pushes each edit into the view model as soon as the editor value
			// changes, not when the editor loses focus.
			ControlBindings.AddBinding(_dateTime, x => x.EditValue, AutomatedBackupConfigurationPageViewModel, vm => vm.PreferredDateTime, DataSourceUpdateMode.OnPropertyChanged);
			ControlBindings.AddBinding(_intervalDuration, x => x.EditValue, AutomatedBackupConfigurationPageViewModel, vm => vm.Interval, DataSourceUpdateMode.OnPropertyChanged);
			ControlBindings.AddBinding(_intervalUnit, x => x.EditValue, AutomatedBackupConfigurationPageViewModel, vm => vm.DateInterval, DataSourceUpdateMode.OnPropertyChanged);

			ControlBindings.AddBinding(_backupState.LookUpEdit, x => x.EditValue, AutomatedBackupConfigurationPageViewModel, vm => vm.BackupState, DataSourceUpdateMode.OnPropertyChanged);

			ControlBindings.AddBinding(_historyDepth.TextEdit, x => x.EditValue, AutomatedBackupConfigurationPageViewModel, vm => vm.HistryDepth, DataSourceUpdateMode.OnPropertyChanged);
			ControlBindings.AddBinding(_directory.GarvanexIconTextEditButton.IconTextEdit, x => x.EditValue, AutomatedBackupConfigurationPageViewModel, vm => vm.Directory, DataSourceUpdateMode.OnPropertyChanged);
			// The button beside the directory text box runs the view model's SelectFolderCommand.
			ControlBindings.AddCommandBinding(_directory.GarvanexIconTextEditButton.SimpleButton, AutomatedBackupConfigurationPageViewModel.SelectFolderCommand, BindingOptions.UseDefaultSettings);


			ControlBindings.AddActionBinding(this, AutomatedBackupConfigurationPageViewModel, x => x.BackupState, 
				(c, m) =>
				{
					using (this.NoRedraw())
					{
                        // The date, interval, history depth and directory group is visible only
                        // while BackupState is true; NoRedraw holds painting until the change is
                        // done.
                        _configTable.Visible = m.BackupState;
					}
				});
		}
		
		/// <summary>
		/// Unbind view model from data item sources.
		/// </summary>
		protected override void UnbindViewModel()
		{
			// Reverses BindViewModel: the error manager loses its data source and every binding
			// added there is cleared.
			_errorProvider.DataSource = null;
			ControlBindings.Clear();
		}
		#endregion 
	}
}
