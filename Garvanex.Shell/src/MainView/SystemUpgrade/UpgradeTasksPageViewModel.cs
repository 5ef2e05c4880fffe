/*
 * Page that hosts the upgrade tasks grid. Load resets tracked changes, rebuilds the table from
 * scratch with RefreshData(true) and then raises Loaded. Save does nothing, since the grid's
 * commands send their requests straight to the data manager.
 */
using Garvanex.Controls;
using Garvanex.Controls.NavBar;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Properties;
using Garvanex.Views;
using System;
using System.Linq.Expressions;

namespace Garvanex.Shell.Views.MainView.SystemUpgrade
{
    [View(typeof (UpgradeTasksPageView))]
    public class UpgradeTasksPageViewModel : PageViewModel
    {
        public UpgradeTasksPageViewModel(SystemUpgradeViewModel parent)
        {
            Parent = parent;

            // The table gets a null items source; its rows come only from RefreshData.
            TableViewModel = new UpgradeTasksTableViewModel(null); 

        }

        public SystemUpgradeViewModel Parent { get; private set; }

        public override void Load()
        {
            ResetChanges();

            // true clears the existing rows before rebuilding them, unlike the commands'
            // refreshes, which update rows in place.
            TableViewModel.RefreshData(true);
            OnLoaded();
        }

        public override void Save()
        {
        }

        public event EventHandler Loaded;
        protected virtual void OnLoaded()
        {
            var handler = Loaded;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        public UpgradeTasksTableViewModel TableViewModel { get; private set; }
    }
}
