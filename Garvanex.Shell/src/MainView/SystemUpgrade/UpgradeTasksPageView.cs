using System;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.UserControls;
namespace Garvanex.Shell.Views.MainView.SystemUpgrade
{
	/// <summary>
	/// View component for <see cref="UpgradeTasksPageViewModel"/>.
	/// </summary>
	public partial class UpgradeTasksPageView : GarvanexXtraView
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="UpgradeTasksPageView"/> class.
		/// </summary>
		public UpgradeTasksPageView()
		{
			InitializeComponent();
			ViewModelType = typeof(UpgradeTasksPageViewModel);

			// Handlers are attached before any view model is bound, so each one checks IsBound
			// first.
			_header.SearchControl.SearchTextChanged += SearchControl_SearchTextChanged;
			_refresh.Click += _refresh_Click;
		}

		private void _refresh_Click(Object sender, EventArgs e)
		{
			// Unbound, the cast view model property yields null and there is no table to act on.
			if (IsBound == false)
			{
				return;
			}

			UpgradeTasksPageViewModel.TableViewModel.RefreshData(false);
		}

		private void SearchControl_SearchTextChanged(Object sender, SearchTextChangedEventArgs e)
		{
			if (IsBound == false)
			{
				return;
			}

			UpgradeTasksPageViewModel.TableViewModel.Search(e.SearchString);
		}

		/// <summary>
		/// Gets the view model.
		/// </summary>
		/// <value>
		/// The view model.
		/// </value>
		public UpgradeTasksPageViewModel UpgradeTasksPageViewModel => (UpgradeTasksPageViewModel) ViewModel;

		/// <summary>
		/// Binds the view model.
		/// </summary>
		protected override void BindViewModel()
		{
			_table.ViewModel = UpgradeTasksPageViewModel.TableViewModel;

			// Text typed while unbound is applied now, so the table filter matches the search box.
			// An empty box leaves the table unfiltered.
			if (String.IsNullOrEmpty(_header.SearchControl.Text) == false)
			{
				UpgradeTasksPageViewModel.TableViewModel.Search(_header.SearchControl.Text);
			}
		}

		/// <summary>
		/// Unbinds the view model.
		/// </summary>
		protected override void UnbindViewModel()
		{
			_table.ViewModel = null;

			ControlBindings.Clear();
		}
	}
}
