using System.Collections.Generic;
using System.Linq;
using CentralServer;
using Garvanex.Controls;
using Garvanex.Shell.Data;
using Garvanex.Shell.Views.Common;

namespace Garvanex.Shell.Views.TableViews.Configuration
{
    /// <summary>
    /// Класс является базовым для всех видов объектов ресурсов в настройках сервера (ресурсы сервера, каналов и т.д.), список которых отображается, как таблица.
    /// </summary>
    public abstract class ConfigurationResourceTableViewModel<T> : ResourceTableViewModel<T> where T : ResourceTableItem
    {
        /// <summary>
        /// Возвращает вид, в котором нужно открыть переданный объект.
        /// </summary>
        protected override ViewType GetViewTypeForItem(T item)
        {
            // A group opens the list of its members. Other types fall back to the base, which
            // opens no view, so those items are edited instead.
            switch (item.ItemType)
            {
                case ResourceType.ServerGroup:
                    return ViewType.Servers;
                case ResourceType.UserGroup:
                    return ViewType.Users;
                case ResourceType.DeviceGroup:
                    return ViewType.Devices;
                case ResourceType.ChannelGroup:
                    return ViewType.Channels;
                case ResourceType.VideoWallGroup:
                    return ViewType.VideoWalls;
                case ResourceType.UserButtonGroup:
                    return ViewType.UserButtons;
                default:
                    return base.GetViewTypeForItem(item);
            }
        }

        /// <summary>
        /// Сортирует данные.
        /// </summary>
        protected override void SortData(ref IList<T> data)
        {
            if (data == null)
            {
                return;
            }

            // Items are grouped by resource type and then ordered by title with the shared UI
            // string comparer; the data is replaced with a new list.
            data = data.OrderBy(x => x.Resource.Type).ThenBy(x => x.Resource.Title, UiGlobals.Comparers.DefaultStringComparer).ToList();
        }
    }
}
