/*
 * Supplies the filters, actions and rows of the external services configuration table. The
 * constructor registers one filter for service groups and one for services, each showing a
 * formatted count, and then calls UpdateFilters. It adds a default action that creates a group,
 * plus the shared edit and delete actions. The view is enabled only when the external services
 * feature is present. GetResourceData builds the rows from a single read of the session's data
 * reader.
 */
using System.Collections.Generic;
using CentralServer;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.Data;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.DetailViews;
using System.Linq;

namespace Garvanex.Shell.Views.TableViews.Configuration.ExternalServices
{
  [Id("{06F9C884-3727-46AD-88A2-E770203B765E}")]
  public class ExternalServicesTableViewModel : ConfigurationResourceTableViewModel<ExternalServicesTableItem>
  {
    public ExternalServicesTableViewModel()
    {
      Filters.Add(new TableFilter<ExternalServicesTableItem>()
      {
        GetIsVisible = x => x.ItemType == ResourceType.ExternalServiceGroup,
        ComposeText = count =>
          string.Format(Properties.Resources.ExternalServicesTableViewModel_Filters_ExternalServicesGroups_Format, count)
      });
      Filters.Add(new TableFilter<ExternalServicesTableItem>()
      {
        GetIsVisible = x => x.ItemType == ResourceType.ExternalService,
        ComposeText = count =>
          string.Format(Properties.Resources.ExternalServicesTableViewModel_Filters_ExternalServices_Format, count)
      });
      UpdateFilters();

      // The create-group action is marked as the default, and its caption comes from the object
      // info for ExternalServiceGroup.
      Actions.Add(new UserAction(ExecuteCreateExternalServiceGroupCommand, null, ServerModelHelpers.GetCsObjectInfo(CSObjectTypes.ExternalServiceGroup).NewItemCommandTitle)
      {
        ActionType = UserActionType.Create,
        IsDefault = true
      });
      AddDefaultEditAction();
      AddDefaultDeleteAction();
      IsEnabled = Globals.Features.Contains(Feature.ExternalServices);
    }

    private void ExecuteCreateExternalServiceGroupCommand()
    {
      // The new group is created under the table context's parent group, and the outcome is handed
      // to ProcessResult.
      var result = Common.Utils.CreateResource<ExternalServiceGroup>(new ResourceContext { ParentGroup = Context.ParentGroup });
      ProcessResult(result);
    }

    public override IList<ExternalServicesTableItem> GetResourceData()
    {
      var data = Globals.CurrentSession.DataReader.GetData(new List<CSObjectTypes>
      {
        CSObjectTypes.ExternalServiceGroup,
        CSObjectTypes.ExternalService,
        CSObjectTypes.ExternalServiceLink,
      });
      // A null read yields null rather than an empty list.
      if (data == null)
        return null;

      var externalServiceMap = data.GetEntityMap<ExternalService>();
      var externalServiceGroupMap = data.GetEntityMap<ExternalServiceGroup>();

      // Services come first in the list, followed by groups, and each map value becomes one row.
      var result = externalServiceMap.Select(externalService => new ExternalServicesTableItem(externalService.Value)).ToList();
      result.AddRange(externalServiceGroupMap.Select(x => new ExternalServicesTableItem(x.Value)).ToList());
      return result;
    }
  }
}
