using System.Linq;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Grids.CustomGrid;
using Garvanex.Controls.Grids.Heplers;
using Garvanex.Controls.UserControls;
using Garvanex.Infrastructure.Bindings;

namespace Garvanex.Views.Grids
{
    /// <summary>
    /// A view showing a grid view model's rows: a header (caption, search box, command buttons in its control
    /// panel) above a grid. Derived views add their columns to GridViewBinder. Bound to the view model, the grid
    /// shows its items (IItemList), the grid's focus and selection follow its Current and selected items, and its
    /// searches run over the texts of the searchable columns.
    /// </summary>
    public class TableView : GarvanexXtraView
    {
        protected GarvanexViewHeaderControl _header;
        protected GarvanexGridControl _grid;
        protected GarvanexGridView _gridView;

        public TableView()
        {
            _header = new GarvanexViewHeaderControl { Dock = DockStyle.Top, Name = "_header" };
            _grid = new GarvanexGridControl { Dock = DockStyle.Fill, Name = "_grid" };
            _gridView = new GarvanexGridView();
            _grid.MainView = _gridView;
            _gridView.GridControl = _grid;
            Controls.Add(_grid);
            Controls.Add(_header);

            GridViewBinder = new GridViewBinder(_gridView);
            GridViewHandler = new GridViewHandler(_gridView);
            _header.SearchControl.SearchTextChanged += SearchControl_SearchTextChanged;
        }

        protected GridViewBinder GridViewBinder { get; private set; }

        protected GridViewHandler GridViewHandler { get; private set; }

        protected override void BindViewModel()
        {
            base.BindViewModel();
            var searching = ViewModel as ISearching;
            if (searching != null)
                searching.Searching += ViewModel_Searching;
            GridViewHandler.DataSource = ViewModel;
            var itemList = ViewModel as IItemList;
            _grid.DataSource = itemList != null ? itemList.Items : null;
        }

        protected override void UnbindViewModel()
        {
            var searching = ViewModel as ISearching;
            if (searching != null)
                searching.Searching -= ViewModel_Searching;
            GridViewHandler.DataSource = null;
            _grid.DataSource = null;
            ControlBindings.Clear();
            base.UnbindViewModel();
        }

        private void ViewModel_Searching(object sender, SearchingEventArgs e)
        {
            e.SearchDelegates = GridViewBinder.GetSearchableColumnTextDelegates().ToList();
        }

        private void SearchControl_SearchTextChanged(object sender, SearchTextChangedEventArgs e)
        {
            var searchable = ViewModel as ISearchable;
            if (searchable != null)
                searchable.Search(e.SearchString);
            else
                GridViewBinder.SetSearchString(e.SearchString);
        }
    }
}
