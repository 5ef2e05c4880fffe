/*
 * Shared base for the monitoring tables. It adds a filter for critical rows, removes the inherited
 * row actions and turns on the notification badge. It computes the badge from the loaded items,
 * offers no edit command and maps each row's resource type to the matching monitoring view.
 */
using System.Linq;
using Garvanex.Controls;
using Garvanex.Infrastructure;
using Garvanex.Infrastructure.Bindings.Commands;
using CentralServer;

namespace Garvanex.Shell.Views.TableViews.Monitoring
{
    public abstract class MonitoringResourceTableViewModel<T> : ResourceTableViewModel<T> where T : MonitoringResourceTableItem
    {
        protected MonitoringResourceTableViewModel()
        {
            // ComposeText receives the number of matching rows, and the resource format string
            // turns it into the filter label.
            Filters.Add(new TableFilter<T>
            {
                GetIsVisible = x => x.TableItemStatus == TableItemStatus.Critical,
                ComposeText = count => string.Format(Properties.Resources.MonitorinTableViewModel_Filters_Critical_Format, count)
            });

            // Monitoring rows expose no actions, so anything the base class registered is dropped.
            Actions.Clear();

            SupportsNotification = true;
        }

        protected override void OnData()
        {
            // On a load error the badge shows "!" and critical rows are not counted.
            if (IsError)
            {
                Notification = "!";
                return;
            }

            var onCount = Items.Count(x => x.TableItemStatus == TableItemStatus.Critical);
            
            // With three critical rows the badge reads "3". With none the badge is null, so no
            // badge is shown.
            Notification = onCount > 0 ? onCount.ToString() : null;           
        }

        protected override ICommand GetEditCommandForItem(T item)
        {
            return null;
        }

        /// <summary>
        /// Only servers, devices and channels link to a view; any other type maps to ViewType.None.
        /// </summary>
        protected override ViewType GetViewTypeForItem(T item)
        {
            switch (item.ItemType)
            {
                case ResourceType.Server:
                    return ViewType.MonitorServers;

                case ResourceType.Device:
                    return ViewType.MonitorDevices;

                case ResourceType.Channel:
                    return ViewType.MonitorChannels;
                    
                default:
                    return ViewType.None;
            }
        }
    }
}
