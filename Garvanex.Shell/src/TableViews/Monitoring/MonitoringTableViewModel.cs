/*
 * Base view model shared by monitoring tables. Its constructor adds a filter that keeps only rows
 * whose status is Critical, clears all actions and turns notifications on. After each load, OnData
 * sets the notification to "!" when the load failed, or else to the number of Critical rows.
 */
using System.Linq;
using Garvanex.Infrastructure.Extensions;
using Garvanex.Shell.Views.TableViews;
using CentralServer;
using Garvanex.Data;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.TableViews.Monitoring
{
    public abstract class MonitoringTableViewModel<T>:VersionableCsObjectTableViewModel<T> where T:MonitoringTableItem
    {
        protected MonitoringTableViewModel()
        {
            Filters.Add(new TableFilter<T>()
            {
                GetIsVisible = x => x.TableItemStatus == TableItemStatus.Critical,
                ComposeText = count => 
                string.Format(Resources.MonitorinTableViewModel_Filters_Critical_Format, count)});

            Actions.Clear();

            SupportsNotification = true;
        }



        protected override void OnData()
        {
            if (IsError)
            {
                Notification = "!";
                return;
            }
            var criticalCount =
            Items.Count(x => x.TableItemStatus == TableItemStatus.Critical);
            // No Critical rows gives null rather than "0"; three Critical rows gives "3".
            Notification = criticalCount == 0 ? null : criticalCount.ToString();
        }
    }
}
