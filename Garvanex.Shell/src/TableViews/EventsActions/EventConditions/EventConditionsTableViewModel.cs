/*
 * Supplies the rows and user commands for the event conditions table. The constructor refreshes
 * filters and then registers Create, Edit and Delete commands, with Create as the default.
 * GetResourceData fetches event conditions together with the resource list and wraps each
 * condition with the resource map. It returns the rows sorted.
 */
using System.Collections.Generic;
using System.Linq;
using Garvanex.Controls;
using Garvanex.Infrastructure;
using CentralServer;
using Garvanex.Shell.Data;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.DetailViews;

namespace Garvanex.Shell.Views.TableViews.EventsActions.EventConditions
{
    /// <summary>
    /// Модель представления таблицы условий событий
    /// </summary>
    public class EventConditionsTableViewModel : EventsActionsTableViewModel<EventConditionsTableItem>
    {
        public EventConditionsTableViewModel()
        {
            UpdateFilters();

            Actions.Add(new UserAction(ExecuteCreateConditionCommand, null,
                ServerModelHelpers.GetCsObjectInfo(CSObjectTypes.EventCondition).NewItemCommandTitle)
            {
                ActionType = UserActionType.Create,
                IsDefault = true
            });
            AddDefaultEditAction();
            AddDefaultDeleteAction();
        }

        /// <summary>
        /// Создать условие события
        /// </summary>
        public void ExecuteCreateConditionCommand()
        {
            // Unlike creating an action, the current selection is not passed as a copy source. The
            // new condition takes only the context's parent group.
            var diRes = Utils.CreateResource<EventCondition>(new ResourceContext { ParentGroup = Context.ParentGroup });

            ProcessResult(diRes);
        }

        /// <summary>
        /// Получить массив ресурсов
        /// </summary>
        /// <returns></returns>
        public override IList<EventConditionsTableItem> GetResourceData()
        {
            var data = Globals.CurrentSession.DataReader.GetData(new List<CSObjectTypes>
            {
                CSObjectTypes.EventCondition,

                CSObjectTypes.ResourceList
            });

            // A null read is returned as null, not as an empty list.
            if (data == null)
            {
                return null;
            }

            var condMap = data.GetEntityMap<EventCondition>();
            var resources = data.GetEntityMap<Resource>();

            var list = new List<EventConditionsTableItem>();

            list.AddRange(condMap.Select(x => new EventConditionsTableItem(x.Value, resources)));

            // Rows are sorted by ItemType and then by Title. For example, two items of the same
            // type titled "B" and "A" come out as A then B.
            var ordList = list.OrderBy(x => x.ItemType).ThenBy(x => x.Title).ToList();

            return ordList;
        }
    }
}
