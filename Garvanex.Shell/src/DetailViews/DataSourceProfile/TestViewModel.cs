/*
 * Rebuilds the grid's item list from a list of PosData records, making one LineGridItem per record
 * and numbering each by its position.
 */
using System.ComponentModel;
using Garvanex.Controls.Grids.Heplers;
using Garvanex.Controls.Helpers;
using Garvanex.Infrastructure;
using CentralServer;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Validation;
using Garvanex.Views.Grids;
using System.Collections.Generic;
using Garvanex.Views;


namespace Garvanex.Shell.Views.DetailViews.DataSourceProfile
{
    public class TestViewModel : GridViewModel<LineGridItem>
    {
        public TestViewModel() : base((BindingList<LineGridItem>)null)
        {
        }

        public void SetData(IList<PosData> data)
        {
            // Change notifications are held back while the list is cleared and refilled, so the
            // rebuild is not announced item by item.
            using (Items.SuspendListChangedEvents(true))
            {
                Items.Clear();
                // Indexes start at zero, so three records become rows 0, 1 and 2; an empty list
                // leaves the grid empty.
                for (int i = 0; i < data.Count; i++)
                {
                    var gridItem = new LineGridItem(data[i], i);
                    Items.Add(gridItem);
                }
            }
        }
    }
}
