/*
 * Shows upgrade tasks in a read-only grid whose columns are declared once in the constructor
 * through a GridViewBinder, and ties the designer's buttons to view-model commands. Binding a view
 * model attaches row visibility, the data source, search delegates and command bindings, then
 * starts a timer with a 5000 ms interval that refreshes the model on each tick while bound.
 * Unbinding stops the timer first and then detaches all of this. The view model is reached by
 * casting the base ViewModel, so it must be an UpgradeTasksTableViewModel.
 */
using System;
using System.Linq;
using Garvanex.Controls;
using Garvanex.Controls.Grids.Heplers;
using CentralServer;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Grids.CustomGrid;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.MainView.SystemUpgrade
{
	public partial class UpgradeTasksTableView : GarvanexXtraView
	{
		protected readonly GridViewBinder GridViewBinder;
		protected readonly GridViewHandler GridViewHandler;

		public UpgradeTasksTableView()
		{
			InitializeComponent();
			#region DevExpress Initialization
			_gridView.DefaultUi();
			#endregion

			GridViewBinder = new GridViewBinder(_gridView);

			// Columns show in the order added: a filler column; a fixed 30-pixel image column left
			// out of search and sort; the Id column, shown only when the ShowIds setting is on;
			// Title at 200 pixels; then text columns at 100 pixels each.
			GridViewBinder
				.AddColumn(c => c.NewFillerColumn(0, "_dummy"))
				.AddColumn(
					c =>
						c.NewColumn<UpgradeTaskGridItem, ImageType>(GridColumnType.ColumnWithAutomaticOverridenHeaderSize,
							width: 30, getter: x => x.ImageType)
						.FormatWith(Globals.Formatters.ImageTypeToHtmlStringFormatter)
						.AllowHtmlDraw(UiGlobals.ImageStore16.ImageCollection)
						.SetFixedWidth()
						.Search(false)
						.Sort(false))
				.AddColumn(
					c =>
						c.NewColumn<UpgradeTaskGridItem, int>(Garvanex.Shell.Properties.Resources.UpgradeTasksTableView_IdColumn, 75, x => x.Id)
						 .FormatWith(Globals.Formatters.IdFormatter)
						 .Do(x => x.GridColumn.Visible = global::Garvanex.Shell.Properties.Settings.Default.ShowIds))
				.AddColumn(
					c =>
						c.NewColumn<UpgradeTaskGridItem, string>(Garvanex.Shell.Properties.Resources.UpgradeTasksTableView_TitleColumn,200, x => x.Title)
						 .CompareWith(UiGlobals.Comparers.DefaultStringComparer))
				.AddColumn(
					c =>
						c.NewTextColumn<UpgradeTaskGridItem, Int32?>(Garvanex.Shell.Properties.Resources.UpgradeTasksTableView_ProductArchitcureColumn, 100, x => x.ProductArchitecture))
				.AddColumn(
					c =>
						c.NewTextColumn<UpgradeTaskGridItem, String>(Garvanex.Shell.Properties.Resources.UpgradeTasksTableView_ConnectionColumn, 100, x => x.Connection))
				.AddColumn(
					c =>
						c.NewTextColumn<UpgradeTaskGridItem, Version>(Garvanex.Shell.Properties.Resources.UpgradeTasksTableView_ProductVersionColumn, 100, x => x.ProductVersion))
				.AddColumn(
					c =>
						c.NewTextColumn<UpgradeTaskGridItem, Version>(Garvanex.Shell.Properties.Resources.UpgradeTasksTableView_TargetVersionColumn, 100, x => x.TargetVersion))
				.AddColumn(
					c =>
						c.NewTextColumn<UpgradeTaskGridItem, InstallationStates?>(Garvanex.Shell.Properties.Resources.UpgradeTasksTableView_UpgradeStatusColumn, 100, x => x.InstalationState))
				.AddColumn(
					c =>
						c.NewTextColumn<UpgradeTaskGridItem, String>(Garvanex.Shell.Properties.Resources.UpgradeTasksTableView_UpgradeStatusTextColumn, 100, x => x.Message))
				.AddColumn(
					c =>
						c.NewTextColumn<UpgradeTaskGridItem, Int32?>(Garvanex.Shell.Properties.Resources.UpgradeTasksTableView_ProgressColumn, 100, x => x.Progress));

			// Rows cannot be edited, but several can be selected at once.
			_gridView.MultiSelect(true).Readonly().CapitalizeColumnCaptions();

			GridViewHandler = new GridViewHandler(_gridView);

			_timer.Tick += _timer_Tick;
		}

		private void _timer_Tick( object sender, EventArgs e )
		{	
			// The guard keeps a tick that fires while no view model is bound from reaching the
			// model.
			if (IsBound)
			{
				UpgradeTasksTableViewModel.RefreshData(false);
			}
		}

		/// <summary>
		/// The cast throws if the bound ViewModel is of another type.
		/// </summary>
		public UpgradeTasksTableViewModel UpgradeTasksTableViewModel
		{
			get { return (UpgradeTasksTableViewModel)ViewModel; }
		}

		protected override void BindViewModel()
		{
			// Row visibility and the handler's source are set before the grid gets its data
			// source.
			GridViewBinder.SetRowVisibilityByDataSourceRowIndex(UpgradeTasksTableViewModel.GetIsItemVisible);
			GridViewHandler.DataSource = UpgradeTasksTableViewModel;
			UpgradeTasksTableViewModel.Searching += UpgradeTasksTableViewModel_Searching;

			_grid.DataSource = UpgradeTasksTableViewModel.ItemsSource;

			// Download, install and cancel share one Command and differ only in the
			// InstallationTaskCommands value passed with it. Reset configuration uses its own
			// command.
			ControlBindings.AddCommandBinding(_download, UpgradeTasksTableViewModel.Command, Infrastructure.Bindings.Commands.BindingOptions.OneWay, InstallationTaskCommands.Add);
			ControlBindings.AddCommandBinding(_install, UpgradeTasksTableViewModel.Command, Infrastructure.Bindings.Commands.BindingOptions.OneWay, InstallationTaskCommands.Install);
			ControlBindings.AddCommandBinding(_cancel, UpgradeTasksTableViewModel.Command, Infrastructure.Bindings.Commands.BindingOptions.OneWay, InstallationTaskCommands.Cancel);
			ControlBindings.AddCommandBinding( _resetConfiguration, UpgradeTasksTableViewModel.ResetConfigurationCommand );

			// The timer starts only after every binding exists, so the first tick finds a fully
			// bound view.
			_timer.Enabled = true;
			// Column widths are fitted after the data source is attached, so the fit can use the
			// loaded rows.
			this._gridView.BestFitColumns();
		}

		private void UpgradeTasksTableViewModel_Searching( object sender, Infrastructure.Bindings.SearchingEventArgs e )
		{
			// Column text getters are collected fresh on each search, so columns marked
			// Search(false), such as the image column, are not matched.
			e.SearchDelegates = GridViewBinder.GetSearchableColumnTextDelegates().ToList();
		}

		protected override void UnbindViewModel()
		{
			// The timer stops before anything is detached, so no tick reaches a half-unbound
			// model.
			_timer.Enabled = false;
			GridViewBinder.ResetVisibility();
			GridViewHandler.DataSource = null;
			_grid.DataSource = null;
			// This removal matches the subscription made in BindViewModel, so binding again does
			// not add a second handler.
			UpgradeTasksTableViewModel.Searching -= UpgradeTasksTableViewModel_Searching;
			ControlBindings.Clear();
		}
	}
}
