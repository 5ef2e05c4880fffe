/*
 * Shows a read-only, single-select grid of items, each with an icon and a title, taken from an
 * IListViewModel. The constructor sets up the grid and its columns. BindViewModel gives the model
 * to the grid handler and its ItemsSource to the grid; UnbindViewModel clears both and the control
 * bindings.
 */
using Garvanex.Controls;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Grids.Heplers;
using Garvanex.Controls.Helpers;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Logic;
using Garvanex.Shell.Models;
using Garvanex.Shell.Properties;
using DevExpress.XtraGrid;

namespace Garvanex.Shell.Views.Wizards.InitialSetup
{
	public partial class ListView : GarvanexXtraView
	{
		protected readonly GridViewBinder GridViewBinder;

		[UsedImplicitly]
		protected readonly GridViewHandler GridViewHandler;

		public ListView()
		{
			InitializeComponent();

			_gridView.DefaultUi();
			GridViewBinder = new GridViewBinder(_gridView);
			GridViewHandler = new GridViewHandler(_gridView);

			// The icon column is a fixed 30 pixels wide and is left out of search and sorting. The
			// title column starts at 200 wide and sorts by its displayed text with the shared
			// string comparer.
			GridViewBinder.AddColumn(c => c.NewColumn<IResourceTableItem, ImageType>(GridColumnType.Image, null, 30, x => x.ImageType)
					.FormatWith(Globals.Formatters.ImageTypeToHtmlStringFormatter, null)
					.AllowHtmlDraw(UiGlobals.ImageStore16.ImageCollection)
					.SetFixedWidth().Search(false).Sort(false))
				.AddColumn(c => c.NewColumn<IResourceTableItem, string>(Resources.ListView_TitleColumn_Caption, 200, x => x.Title).CompareWith(UiGlobals.Comparers.DefaultStringComparer, ColumnSortMode.DisplayText));
			_gridView.SingleSelect().Readonly().ColumnAutoWidth(true).CapitalizeColumnCaptions();
		}

		public IListViewModel ListViewModel
		{
			get { return (IListViewModel)ViewModel; }
		}

		[UsedImplicitly]
		public string Caption
		{
			get { return _caption.Text; }
			set { _caption.Text = value; }
		}

		protected override void BindViewModel()
		{
			// The handler gets the whole view model, but the grid gets only its item collection.
			GridViewHandler.DataSource = ListViewModel;
			_grid.DataSource = ListViewModel.ItemsSource;
		}

		protected override void UnbindViewModel()
		{
			GridViewHandler.DataSource = null;
			_grid.DataSource = null;
			ControlBindings.Clear();
		}
	}
}
