/*
 * Supplies the rows and user commands for the actions table. The constructor refreshes filters and
 * then registers a default Create command, followed by the standard Edit and Delete commands.
 * GetResourceData reads actions together with the resource list in one request. It wraps each
 * action in an ActionsTableItem that uses the resource map to look up related resources.
 */
using System.Collections.Generic;
using System.Linq;
using Garvanex.Controls;
using Garvanex.Infrastructure;
using CentralServer;
using Garvanex.Shell.Data;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.DetailViews;

namespace Garvanex.Shell.Views.TableViews.EventsActions.Actions
{
    /// <summary>
    /// Модель представления таблицы действий
    /// </summary>
    public class ActionsTableViewModel : EventsActionsTableViewModel<ActionsTableItem>
    {
        public ActionsTableViewModel()
        {
            UpdateFilters();

            // Create is added first and marked IsDefault. Its caption comes from the server's
            // object info for the Action type.
            Actions.Add(new UserAction(ExecuteCreateActionCommand, null,
                ServerModelHelpers.GetCsObjectInfo(CSObjectTypes.Action).NewItemCommandTitle)
            {
                ActionType = UserActionType.Create,
                IsDefault = true
            });
            AddDefaultEditAction();
            AddDefaultDeleteAction();
        }

        /// <summary>
        /// Создать действие
        /// </summary>
        public void ExecuteCreateActionCommand()
        {
            // When a row is selected, its resource is passed as CopyFrom, so the new action starts
            // as a copy of it. With no selection CopyFrom is null.
            var res = Current != null ? Current.Resource : null;
            var diRes = Utils.CreateResource<Action>(new ResourceContext {ParentGroup = Context.ParentGroup, CopyFrom = res});

            ProcessResult(diRes);
        }

        /// <summary>
        /// Получить массив ресурсов
        /// </summary>
        /// <returns></returns>
        public override IList<ActionsTableItem> GetResourceData()
        {
            // Actions and the resource list are requested in one call, so the resource map given
            // to every item comes from the same read as the actions.
            var data = Globals.CurrentSession.DataReader.GetData(new List<CSObjectTypes>
            {
                CSObjectTypes.Action,

                CSObjectTypes.ResourceList
            });

            // A null read is passed on as null rather than as an empty list, so callers can tell a
            // failed read from a table with no actions.
            if (data == null)
            {
                return null;
            }

            var actionMap = data.GetEntityMap<Action>();
            var resources = data.GetEntityMap<Resource>();

            var list = new List<ActionsTableItem>();

            // This yields one row per entry in the action map, in the map's own order. No sorting
            // is applied here, unlike the event conditions list.
            list.AddRange(actionMap.Select(x => new ActionsTableItem(x.Value, resources)));

            return list;
        }
    }
}
