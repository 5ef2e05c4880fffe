using System.Collections;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Grids.CustomGrid;
using Garvanex.Controls.Grids.Heplers;
using Garvanex.Controls.UserControls;

namespace Garvanex.Views.Grids
{
    /// <summary>
    /// A view of one grid under a header: subclasses add their columns through <see cref="GridViewBinder"/>; the grid
    /// shows the Items list of the view model (a <see cref="GridViewModel{T}"/>).
    /// </summary>
    public class TableView : GarvanexXtraView
    {
        protected GarvanexViewHeaderControl _header;
        protected GarvanexGridControl _grid;
        protected GarvanexGridView _gridView;
        protected readonly GridViewBinder GridViewBinder;

        public TableView()
        {
            _header = new GarvanexViewHeaderControl { Dock = DockStyle.Top, Name = "_header" };
            _grid = new GarvanexGridControl { Dock = DockStyle.Fill, Name = "_grid" };
            _gridView = new GarvanexGridView();
            _grid.MainView = _gridView;
            Controls.Add(_grid);
            Controls.Add(_header);
            GridViewBinder = new GridViewBinder(_gridView);
        }

        protected override void BindViewModel()
        {
            base.BindViewModel();
            var property = ViewModel != null ? ViewModel.GetType().GetProperty("Items") : null;
            _grid.DataSource = property != null ? property.GetValue(ViewModel, null) as IList : null;
        }

        protected override void UnbindViewModel()
        {
            _grid.DataSource = null;
            base.UnbindViewModel();
        }
    }
}
