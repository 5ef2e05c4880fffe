using System;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Grids.CustomGrid;
using Garvanex.Controls.Grids.Heplers;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.UserControls;

namespace Garvanex.Views.Grids
{
    /// <summary>
    /// A grid of a GridViewModel's rows under an optional caption (_header). The derived view
    /// adds its columns through GridViewBinder; binding shows the view model's Items, and the
    /// focused row follows Current both ways.
    /// </summary>
    public class TableView : GarvanexXtraView
    {
        protected GarvanexViewHeaderControl _header;
        protected GarvanexGridControl _grid;
        protected GarvanexGridView _gridView;
        protected readonly GridViewBinder GridViewBinder;

        private object _items;
        private bool _updatingCurrent;

        public TableView()
        {
            _header = new GarvanexViewHeaderControl { Dock = DockStyle.Top, Visible = false };
            _grid = new GarvanexGridControl { Dock = DockStyle.Fill };
            _gridView = new GarvanexGridView(_grid);
            _grid.MainView = _gridView;
            Controls.Add(_grid);
            Controls.Add(_header);

            GridViewBinder = new GridViewBinder(_gridView);
        }

        protected override void BindViewModel()
        {
            _items = GetMember("Items");
            _grid.DataSource = _items;
            _gridView.FocusedRowChanged += GridView_FocusedRowChanged;
            var changed = ViewModel.GetType().GetEvent("CurrentChanged");
            if (changed != null) changed.AddEventHandler(ViewModel, new EventHandler(ViewModel_CurrentChanged));
            ViewModel_CurrentChanged(this, EventArgs.Empty);
        }

        protected override void UnbindViewModel()
        {
            _gridView.FocusedRowChanged -= GridView_FocusedRowChanged;
            var changed = ViewModel.GetType().GetEvent("CurrentChanged");
            if (changed != null) changed.RemoveEventHandler(ViewModel, new EventHandler(ViewModel_CurrentChanged));
            _grid.DataSource = null;
            _items = null;
            ControlBindings.Clear();
        }

        private object GetMember(string name)
        {
            var property = ViewModel.GetType().GetProperty(name);
            return property == null ? null : property.GetValue(ViewModel, null);
        }

        private void GridView_FocusedRowChanged(object sender, EventArgs e)
        {
            if (_updatingCurrent) return;
            var property = ViewModel.GetType().GetProperty("Current");
            if (property == null || !property.CanWrite) return;
            _updatingCurrent = true;
            try
            {
                var row = _gridView.GetFocusedRow();
                if (row == null || property.PropertyType.IsInstanceOfType(row)) property.SetValue(ViewModel, row, null);
            }
            finally
            {
                _updatingCurrent = false;
            }
        }

        private void ViewModel_CurrentChanged(object sender, EventArgs e)
        {
            if (_updatingCurrent) return;
            var current = GetMember("Current");
            var list = _items as System.Collections.IList;
            if (current == null || list == null) return;
            var index = list.IndexOf(current);
            if (index < 0) return;
            _updatingCurrent = true;
            try
            {
                _gridView.FocusedRowHandle = _gridView.GetRowHandle(index);
            }
            finally
            {
                _updatingCurrent = false;
            }
        }
    }
}
