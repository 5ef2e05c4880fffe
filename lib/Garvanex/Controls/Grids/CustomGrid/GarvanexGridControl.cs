/*
 * Lets a key pressed outside the grid act on it as if pressed in it. CanPerformKeyDown decides
 * from the key and the main view whether the grid acts. PerformKeyDown checks that again, then
 * moves the focus by visible row index through FocusVisible, which keeps the index in range and
 * selects the new row alone.
 */
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace Garvanex.Controls.Grids.CustomGrid
{
    /// <summary>
    /// The product's grid control. A key pressed elsewhere in its view (arrows, paging, Home/End, Ctrl+A) can be passed
    /// on to the grid: CanPerformKeyDown says whether the grid acts on it, PerformKeyDown does it.
    /// </summary>
    public class GarvanexGridControl : GridControl
    {
        public bool CanPerformKeyDown(KeyEventArgs e)
        {
            var view = MainView as GridView;
            // Without a grid view or with no data rows, no key is taken.
            if (view == null || view.DataRowCount == 0) return false;
            switch (e.KeyCode)
            {
                case Keys.Up:
                case Keys.Down:
                case Keys.PageUp:
                case Keys.PageDown:
                    return true;
                // Home and End count only with Ctrl; Ctrl+A counts only when the view allows
                // selecting several rows.
                case Keys.Home:
                case Keys.End:
                    return e.Control;
                case Keys.A:
                    return e.Control && view.OptionsSelection.MultiSelect;
                default:
                    return false;
            }
        }

        public void PerformKeyDown(KeyEventArgs e)
        {
            var view = MainView as GridView;
            if (view == null || !CanPerformKeyDown(e)) return;
            // Moves are counted in visible order, not in row handles.
            var index = view.GetVisibleIndex(view.FocusedRowHandle);
            var page = 10;
            switch (e.KeyCode)
            {
                case Keys.Up: FocusVisible(view, index - 1); break;
                case Keys.Down: FocusVisible(view, index + 1); break;
                case Keys.PageUp: FocusVisible(view, index - page); break;
                case Keys.PageDown: FocusVisible(view, index + page); break;
                case Keys.Home: view.MoveFirst(); break;
                case Keys.End: view.MoveLast(); break;
                case Keys.A: view.SelectAll(); break;
            }
        }

        private static void FocusVisible(GridView view, int visibleIndex)
        {
            // Kept inside the visible rows: at index 3, PageUp gives -7, so the first row gets the
            // focus.
            if (visibleIndex < 0) visibleIndex = 0;
            if (visibleIndex >= view.RowCount) visibleIndex = view.RowCount - 1;
            var handle = view.GetVisibleRowHandle(visibleIndex);
            if (view.IsValidRowHandle(handle))
            {
                view.FocusedRowHandle = handle;
                // The row moved to becomes the only selected one.
                view.ClearSelection();
                view.SelectRow(handle);
            }
        }
    }
}
