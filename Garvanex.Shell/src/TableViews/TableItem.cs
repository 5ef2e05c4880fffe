/*
 * Base for grid rows: rows start visible and unselected, and each subclass defines its own
 * ordering through CompareTo.
 */
using System;

namespace Garvanex.Shell.Views.TableViews
{
    public abstract class TableItem : ITableItem, IComparable
    {
        public abstract int CompareTo(object obj);

        protected TableItem()
        {
            IsVisible = true;
        }

        public bool IsVisible { get; set; }

        public bool IsSelected { get; set; }
    }
}
