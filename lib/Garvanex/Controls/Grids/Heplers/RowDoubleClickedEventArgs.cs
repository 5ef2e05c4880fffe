using System;

namespace Garvanex.Controls.Grids.Heplers
{
    /// <summary>A double-click on a grid row: the row's handle and the item it shows (null outside a data row).</summary>
    public class RowDoubleClickedEventArgs : EventArgs
    {
        public RowDoubleClickedEventArgs(int rowHandle, object item)
        {
            RowHandle = rowHandle;
            Item = item;
        }

        public int RowHandle { get; private set; }

        public object Item { get; private set; }
    }
}
