using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;

namespace Garvanex.Controls.Grids.Heplers
{
    /// <summary>
    /// Keyboard shortcuts of a grid whose rows have a check column: Ctrl+A selects every row, Space checks or unchecks
    /// the selected rows (all take the opposite of the focused row's mark).
    /// </summary>
    public class GridViewShortKeyHandler
    {
        private readonly GridView _gridView;

        public GridViewShortKeyHandler(GridView gridView)
        {
            _gridView = gridView;
            _gridView.KeyDown += GridView_KeyDown;
        }

        private void GridView_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.A && _gridView.OptionsSelection.MultiSelect)
            {
                _gridView.SelectAll();
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Space && !e.Control && !e.Alt)
            {
                var column = _gridView.VisibleColumns.FirstOrDefault(c =>
                    !c.OptionsColumn.ReadOnly && c.OptionsColumn.AllowEdit &&
                    _gridView.GetRowCellValue(_gridView.FocusedRowHandle, c) is bool);
                if (column == null) return;
                var value = !(bool)_gridView.GetRowCellValue(_gridView.FocusedRowHandle, column);
                var rows = _gridView.GetSelectedRows();
                if (rows.Length == 0) rows = new[] { _gridView.FocusedRowHandle };
                foreach (var row in rows.Where(_gridView.IsDataRow))
                    _gridView.SetRowCellValue(row, column, value);
                e.Handled = true;
            }
        }
    }
}
