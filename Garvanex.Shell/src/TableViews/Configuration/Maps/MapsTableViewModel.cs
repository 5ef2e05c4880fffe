/*
 * Drives the maps table. The constructor sets up one filter per resource kind, three create
 * actions, the shared edit, group and delete actions, and enables the view only when the Maps
 * feature is in the feature set. GetResourceData reads maps, geo maps and map groups from the
 * current session and flattens them into one list of table items. Each create command starts
 * creation of its resource type under the current context's parent group and hands the outcome to
 * ProcessResult.
 */
namespace Garvanex.Shell.Views.TableViews.Configuration.Maps
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using CentralServer;

    using Garvanex.Infrastructure.Annotations;

    using DevExpress.XtraGrid.Columns;

    [Id("{9D9D9E6B-DB9F-4C18-9129-035A4377BF89}")]
    public class MapsTableViewModel : ConfigurationResourceTableViewModel<MapsTableItem>
    {
        public MapsTableViewModel()
        {
            // Each filter matches rows by ItemType and formats the number of matching rows into
            // its label text.
            this.Filters.Add(new TableFilter<MapsTableItem> { GetIsVisible = x => x.ItemType == ResourceType.MapGroup, ComposeText = count => string.Format(Garvanex.Shell.Properties.Resources.MapsTableViewModel_Filters_MapGroup_Format, count) });
            this.Filters.Add(new TableFilter<MapsTableItem> { GetIsVisible = x => x.ItemType == ResourceType.Map, ComposeText = count => string.Format(Garvanex.Shell.Properties.Resources.MapsTableViewModel_Filters_Map_Format, count) });
            this.Filters.Add(new TableFilter<MapsTableItem> { GetIsVisible = x => x.ItemType == ResourceType.GeoMap, ComposeText = count => string.Format(Garvanex.Shell.Properties.Resources.MapsTableViewModel_Filters_GeoMap_Format, count) });
            this.UpdateFilters();
            
            // All three create actions pass a null can-execute delegate and are marked as default.
            // Their titles come from the object info of each object type.
            this.Actions.Add(new UserAction(this.ExecuteCreateMapCommand, (Func<bool>)null, Garvanex.Shell.Data.ServerModelHelpers.GetCsObjectInfo(CSObjectTypes.Map).NewItemCommandTitle) { ActionType = UserActionType.Create, IsDefault = true });
            this.Actions.Add(new UserAction(this.ExecuteCreateGeoMapCommand, (Func<bool>)null, Garvanex.Shell.Data.ServerModelHelpers.GetCsObjectInfo(CSObjectTypes.GeoMap).NewItemCommandTitle) { ActionType = UserActionType.Create, IsDefault = true });
            this.Actions.Add(new UserAction(this.ExecuteCreateGroupCommand, (Func<bool>)null, Garvanex.Shell.Data.ServerModelHelpers.GetCsObjectInfo(CSObjectTypes.MapGroup).NewItemCommandTitle) { ActionType = UserActionType.Create, IsDefault = true });
            
            this.AddDefaultEditAction();
            this.AddAssignGroupAction(ResourceType.Map);
            this.AddRemoveFromGroupAction();

            this.AddDefaultDeleteAction();

            this.IsEnabled = Globals.Features.Contains(Feature.Maps);
        }

        private void ExecuteCreateGroupCommand()
        {
            // The new group goes under the table's current parent group, the same context that the
            // map and geo map commands use.
            var result = Garvanex.Shell.Views.Common.Utils.CreateResource<MapGroup>(new Garvanex.Shell.Views.DetailViews.ResourceContext { ParentGroup = this.Context.ParentGroup });
            this.ProcessResult(result);
        }

        protected void ExecuteCreateMapCommand()
        {
            var result = Garvanex.Shell.Views.Common.Utils.CreateResource<Map>(new Garvanex.Shell.Views.DetailViews.ResourceContext { ParentGroup = this.Context.ParentGroup });
            this.ProcessResult(result);
        }

        protected void ExecuteCreateGeoMapCommand()
        {
            var result = Garvanex.Shell.Views.Common.Utils.CreateResource<GeoMap>(new Garvanex.Shell.Views.DetailViews.ResourceContext { ParentGroup = this.Context.ParentGroup });
            this.ProcessResult(result);
        }

        public override IList<MapsTableItem> GetResourceData()
        {
            var data = Globals.CurrentSession.DataReader.GetData(new List<CSObjectTypes>(new[] { CSObjectTypes.Map, CSObjectTypes.GeoMap, CSObjectTypes.MapGroup, CSObjectTypes.ConfigurationSettingsGroup }));

            // A null read is passed on as null, while a read with no entities yields an empty
            // list.
            if (data == null)
            {
                return null;
            }

            var maps = data.GetEntityMap<Map>();
            var geoMaps = data.GetEntityMap<GeoMap>();
            var groups = data.GetEntityMap<MapGroup>();

            // Rows are appended with maps first, then geo maps, then groups. For example, two
            // maps, one geo map and one group give four items in that order.
            var items = new List<MapsTableItem>();
            items.AddRange(maps.Select(x => new MapsTableItem(x.Value)));
            items.AddRange(geoMaps.Select(x => new MapsTableItem(x.Value)));
            items.AddRange(groups.Select(x => new MapsTableItem(x.Value)));

            return items;
        }
    }
}
