/*
 * Shows an external service's events and actions in two side-by-side grids separated by a vertical
 * line. Each grid gets one text column, single selection, read-only cells and no sorting. Binding
 * points the grids at the view model's lists, and unbinding detaches them.
 */
using System;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.Properties;
using Garvanex.Controls.Helpers;
using Garvanex.Infrastructure.Utililities;

namespace Garvanex.Shell.Views.DetailViews.ExternalService
{
	public partial class ExternalServiceEventsAndActionsPageView : GarvanexXtraView
	{
		public ExternalServiceEventsAndActionsPageView()
		{
			InitializeComponent();

			_eventsGridView.DefaultUi();

			ViewModelType = typeof(ExternalServiceEventsAndActionsPageViewModel);
			// The column displays each lookup entry's Text at width 200 and reuses the device
			// channels title caption.
			new Controls.Grids.Heplers.GridViewBinder(_eventsGridView).AddColumn(
				c => c.NewColumn<ILookupEntry, String>(Resources.DeviceChannelsPageView_TitleColumn_Caption, 200, x => x.Text));

			_eventsGridView
				.SingleSelect()
				.Readonly()
				.CapitalizeColumnCaptions();
			// Sorting is cleared and disabled so rows appear in the order the view model added
			// them.
			_eventsGridView.ClearSorting();
			_eventsGridView.OptionsCustomization.AllowSort = false;

			_actionsGridView.DefaultUi();

			ViewModelType = typeof(ExternalServiceEventsAndActionsPageViewModel);
			new Controls.Grids.Heplers.GridViewBinder(_actionsGridView).AddColumn(
				c => c.NewColumn<ILookupEntry, String>(Resources.DeviceChannelsPageView_TitleColumn_Caption, 200, x => x.Text));

			_actionsGridView
				.SingleSelect()
				.Readonly()
				.CapitalizeColumnCaptions();
			_actionsGridView.ClearSorting();
			_actionsGridView.OptionsCustomization.AllowSort = false;
		}

		ExternalServiceEventsAndActionsPageViewModel ExternalServiceEventsAndActionsPageViewModel
		{
			get
			{
				return (ExternalServiceEventsAndActionsPageViewModel) ViewModel;
			}
		}

		protected override void BindViewModel()
		{
			_eventsGrid.DataSource = ExternalServiceEventsAndActionsPageViewModel.Events;
			_actionsGrid.DataSource = ExternalServiceEventsAndActionsPageViewModel.Actions;
		}

		protected override void UnbindViewModel()
		{
			// Data sources are detached so the grids stop reading the previous view model's lists.
			_eventsGrid.DataSource = null;
			_actionsGrid.DataSource = null;

			ControlBindings.Clear();
		}
	}
}
