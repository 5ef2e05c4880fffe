using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Garvanex.Infrastructure.Bindings;

namespace Garvanex.Controls.Grids.Heplers
{
    /// <summary>
    /// Keeps a grid view's focus and selection and its view model in step: the focused row becomes the view model's
    /// Current (ICurrent) and the selected rows its selected items (ISelectItems); a change of Current or of the
    /// selection on the view model's side is shown in the grid. Rows a view model reports deleted (IDeleteItems) are
    /// removed from the grid's list.
    /// </summary>
    public class GridViewHandler
    {
        private object _dataSource;
        private bool _updating;

        public GridViewHandler(GridView gridView)
        {
            GridView = gridView;
            GridView.FocusedRowChanged += GridView_FocusedRowChanged;
            GridView.SelectionChanged += GridView_SelectionChanged;
        }

        public GridView GridView { get; private set; }

        /// <summary>The view model (ICurrent, ISelectItems) the grid's focus and selection are bound to.</summary>
        public object DataSource
        {
            get { return _dataSource; }
            set
            {
                var old = _dataSource as INotifyPropertyChanged;
                if (old != null) old.PropertyChanged -= DataSource_PropertyChanged;
                var oldDelete = _dataSource as IDeleteItems;
                if (oldDelete != null) oldDelete.Deleted -= DataSource_Deleted;
                _dataSource = value;
                var current = _dataSource as INotifyPropertyChanged;
                if (current != null) current.PropertyChanged += DataSource_PropertyChanged;
                var delete = _dataSource as IDeleteItems;
                if (delete != null) delete.Deleted += DataSource_Deleted;
                UpdateGridView();
            }
        }

        /// <summary>The data-source indexes of the selected rows.</summary>
        public IList<int> GetSelectedIndexes()
        {
            return GridView.GetSelectedRows().Where(x => GridView.IsDataRow(x)).Select(x => GridView.GetDataSourceRowIndex(x)).ToList();
        }

        /// <summary>Focuses (and selects) the row showing this item.</summary>
        public void SetFocusedItem(object item)
        {
            var handle = item == null ? DevExpress.XtraGrid.GridControl.InvalidRowHandle : GridView.FindRow(item);
            Run(() =>
            {
                GridView.FocusedRowHandle = handle;
                if (GridView.IsValidRowHandle(handle))
                {
                    GridView.ClearSelection();
                    GridView.SelectRow(handle);
                    GridView.MakeRowVisible(handle);
                }
            });
        }

        /// <summary>Selects the rows showing these items and no others.</summary>
        public void SetSelectedItems(IEnumerable items)
        {
            var list = items == null ? new List<object>() : items.Cast<object>().ToList();
            Run(() =>
            {
                GridView.ClearSelection();
                foreach (var item in list)
                {
                    var handle = GridView.FindRow(item);
                    if (GridView.IsValidRowHandle(handle)) GridView.SelectRow(handle);
                }
            });
        }

        /// <summary>Shows the view model's current item and selection in the grid.</summary>
        public void UpdateGridView()
        {
            var selectItems = _dataSource as ISelectItems;
            if (selectItems != null) SetSelectedItems(selectItems.GetSelectedItems());
            var current = _dataSource as ICurrent;
            if (current != null && current.Current != null)
            {
                var handle = GridView.FindRow(current.Current);
                Run(() => GridView.FocusedRowHandle = handle);
            }
            // A view model without a current item takes the row the grid shows focused (the grid focuses its first row
            // when it gets its rows, before the view model may be bound), so both name the same row from the start.
            else if (current != null && GridView.IsDataRow(GridView.FocusedRowHandle))
            {
                Run(() => current.Current = GridView.GetFocusedRow());
            }
        }

        private void Run(System.Action action)
        {
            if (_updating) return;
            _updating = true;
            try
            {
                action();
            }
            finally
            {
                _updating = false;
            }
        }

        private void DataSource_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (_updating) return;
            if (e.PropertyName == "Current")
            {
                var current = _dataSource as ICurrent;
                if (current != null && current.Current != GridView.GetFocusedRow()) SetFocusedItem(current.Current);
            }
        }

        private void DataSource_Deleted(object sender, DeleteEventArgs e)
        {
            var list = GridView.DataSource as IList;
            if (list == null) return;
            foreach (var item in e.Items.Cast<object>().ToList()) list.Remove(item);
        }

        private void GridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            var current = _dataSource as ICurrent;
            if (current == null || _updating) return;
            Run(() => current.Current = GridView.IsDataRow(e.FocusedRowHandle) ? GridView.GetRow(e.FocusedRowHandle) : null);
        }

        private void GridView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            var selectItems = _dataSource as ISelectItems;
            if (selectItems == null || _updating) return;
            var rows = GridView.GetSelectedRows().Where(x => GridView.IsDataRow(x)).Select(x => GridView.GetRow(x)).ToList();
            Run(() => selectItems.SetSelectedItems(rows));
        }
    }
}
