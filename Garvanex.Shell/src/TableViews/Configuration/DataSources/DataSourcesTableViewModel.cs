/*
 * Lists data sources and data source profiles together in one table view model. The constructor
 * registers the create, edit, enable, disable and delete actions and four counting filters.
 * GetData then loads both kinds from the current session's data reader and wraps each entity in a
 * table item. The enable, disable and delete actions work on the selected items and send their
 * changes through Utils. When that succeeds, they reload the table with RefreshDataAsync. The
 * whole view is enabled only when the ExternalData feature is present.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Data;
using Garvanex.Infrastructure;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Data;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.TableViews;

namespace Garvanex.Shell.Views.TableViews.Configuration.DataSources
{
  /// <summary>
  /// Table view models for data sources.
  /// </summary>
  /// <seealso cref="Garvanex.Shell.Views.TableViews.VersionableCsObjectTableViewModel{Garvanex.Shell.Views.TableViews.Configuration.DataSources.DataSourcesTableItem}" />
  [Id("{FE391FE7-869B-4B69-BB77-0C058F8E3E4F}")]
  public class DataSourcesTableViewModel : VersionableCsObjectTableViewModel<DataSourcesTableItem>
  {
    /// <summary>
    /// Default constructor, configures actions and filters.
    /// </summary>
    public DataSourcesTableViewModel()
    {
      // Creating a data source is the default action, and it can always run because its check
      // returns true.
      this.Actions.Add(new UserAction(
        this.ExecuteCreateNewDataSourceCommand,
        this.CanExecuteCreateNewDataSourceCommand,
        ServerModelHelpers.GetCsObjectInfo(CSObjectTypes.DataSource).NewItemCommandTitle)
      {
        ActionType = UserActionType.Create,
        IsDefault = true
      });
      // Creating a profile takes its title from the object info for the DataSourceProfile type,
      // not the DataSource type.
      this.Actions.Add(new UserAction(
        this.ExecuteCreateNewDataSourceProfileCommand,
        this.CanExecuteCreateNewDataSourceProfileCommand,
        ServerModelHelpers.GetCsObjectInfo(CSObjectTypes.DataSourceProfile).NewItemCommandTitle)
      {
        ActionType = UserActionType.Create
      });
      this.AddDefaultEditAction();
      // Disable and Enable are bound to multiple selection, and each one acts on every qualifying
      // selected data source at once.
      this.Actions.Add(new UserAction(
        this.ExecuteDisableDataSourceCommand,
        this.CanExecuteDisableDataSourceCommand,
        Resources.DataSourcesTableViewModel_Actions_DisableChannel_Text)
      {
        ActionType = UserActionType.Other,
        BindingOption = BindingOptions.MultipleSelection
      });
      this.Actions.Add(new UserAction(
        this.ExecuteEnableDataSourceCommand,
        this.CanExecuteEnableDataSourceCommand,
        Resources.DataSourcesTableViewModel_Actions_EnableChannel_Text)
      {
        ActionType = UserActionType.Other,
        BindingOption = BindingOptions.MultipleSelection
      });
      // No title is passed for the delete action; only its Delete action type is set here.
      this.Actions.Add(new UserAction(
        this.ExecuteDeleteSelectedCommand,
        this.CanExecuteDeleteSelectedCommand,
        null)
      {
        ActionType = UserActionType.Delete
      });

      // The first two filters split rows by item type. The last two look only at data sources and
      // split them by the Enabled flag, so profiles are counted by neither of those two.
      this.Filters.Add(new TableFilter<DataSourcesTableItem>
      {
        GetIsVisible = x => x.ItemType == ResourceType.DataSource,
        ComposeText = count => string.Format(
          Resources.DataSourcesTableViewModel_Filters_DataSource_Format,
          count)
      });
      this.Filters.Add(new TableFilter<DataSourcesTableItem>
      {
        GetIsVisible = x => x.ItemType == ResourceType.DataSourceProfile,
        ComposeText = count => string.Format(
          Resources.DataSourcesTableViewModel_Filters_DataSourceProfile_Format,
          count)
      });
      // Resource.Type is tested before the cast, so the && short-circuit keeps profile rows away
      // from the DataSource cast.
      this.Filters.Add(new TableFilter<DataSourcesTableItem>
     {
       GetIsVisible = x => x.Resource.Type == ResourceType.DataSource && ((DataSource)x.Resource).Enabled,
       ComposeText = count => string.Format(
         Resources.DataSourcesTableViewModel_Filters_IsEnabled_Format,
         count)
     });
      this.Filters.Add(new TableFilter<DataSourcesTableItem>
      {
        GetIsVisible = x => x.Resource.Type == ResourceType.DataSource && !((DataSource)x.Resource).Enabled,
        ComposeText = count => string.Format(
          Resources.DataSourcesTableViewModel_Filters_IsDisabled_Format,
          count)
      });
      this.UpdateFilters();

      // The view is enabled or disabled only from the feature set at construction.
      this.IsEnabled = Globals.Features.Contains(Feature.ExternalData);
    }

    private bool CanExecuteEnableDataSourceCommand()
    {
      // Enable is available when at least one selected data source is disabled. The ObjectType
      // test comes first so that profiles never reach the cast.
      return this.Items.Any(
        x => x.ObjectType == CSObjectTypes.DataSource && x.IsSelected && !((DataSource)x.Resource).Enabled);
    }

    private async void ExecuteEnableDataSourceCommand()
    {
      // The objects sent are the results of Clone on each resource, not the table's own resources.
      // For example, with three selected data sources of which one is already enabled, two objects
      // are sent.
      var updateRequestObjects = this.Items
        .Where(x => x.ObjectType == CSObjectTypes.DataSource && x.IsSelected && !((DataSource)x.Resource).Enabled)
        .Select(x => (DataSource)((ICloneable)x.Resource).Clone()).ToList();

      // When UpdateEnabled reports false, the table is not reloaded.
      if (!Utils.UpdateEnabled(updateRequestObjects, true))
        return;

      await this.RefreshDataAsync();
    }

    private bool CanExecuteDisableDataSourceCommand()
    {
      // Unlike Enable, Disable is unavailable in organization mode, even when enabled data sources
      // are selected.
      return !Globals.CurrentSession.IsOrganizationMode && this.Items.Any(
        x => x.ObjectType == CSObjectTypes.DataSource && x.IsSelected && ((DataSource)x.Resource).Enabled);
    }

    private async void ExecuteDisableDataSourceCommand()
    {
      var updateRequestObjects = this.Items
        .Where(x => x.ObjectType == CSObjectTypes.DataSource && x.IsSelected && ((DataSource)x.Resource).Enabled)
        .Select(x => (DataSource)((ICloneable)x.Resource).Clone()).ToList();

      if (!Utils.UpdateEnabled(updateRequestObjects, false))
        return;

      await this.RefreshDataAsync();
    }

    private bool CanExecuteDeleteSelectedCommand()
    {
      return this.GetSelectedItems().Any();
    }

    /// <summary>
    /// Executes the delete selected command.
    /// </summary>
    protected virtual async void ExecuteDeleteSelectedCommand()
    {
      // Any answer other than Yes returns before any state change or request.
      if (this.ShowDeletionConfirmation() != DialogResult.Yes)
        return;

      // Freeze the UI
      this.UpdateState();

      // A single UpdateRequest collects one Delete object for every selected item, whether data
      // source or profile. All of them go out in one Utils.UpdateObjects call.
      var changeRequest = new UpdateRequest();

      // Prepare the changes
      foreach (var channel in this.GetSelectedItems())
      {
        var updateRequest = new UpdateRequestObject(
          RequestOperationType.Delete,
          channel.CsObject);

        changeRequest.UpdateRequestObjects.Add(updateRequest);
      }

      // Save the changes
      var result = Utils.UpdateObjects(changeRequest);

      // A null result is handled the same as an error code. UpdateState is called a second time
      // and no reload happens.
      if (result == null || result.ErrorCode != RequestResult.NoError)
      {
        this.UpdateState();
        return;
      }

      // The data is reloaded only after the server reports NoError.
      await this.RefreshDataAsync();
    }

    private bool CanExecuteCreateNewDataSourceCommand()
    {
      return true;
    }

    private void ExecuteCreateNewDataSourceCommand()
    {
      // The new data source is placed in the parent group of the current context, and
      // ProcessResult handles whatever the creation returns.
      var result = Utils.CreateResource<DataSource>(new DetailViews.ResourceContext
      {
        ParentGroup = this.Context.ParentGroup
      });

      this.ProcessResult(result);
    }

    private bool CanExecuteCreateNewDataSourceProfileCommand()
    {
      return true;
    }

    private void ExecuteCreateNewDataSourceProfileCommand()
    {
      var result = Utils.CreateResource<DataSourceProfile>(new DetailViews.ResourceContext
      {
        ParentGroup = this.Context.ParentGroup
      });

      this.ProcessResult(result);
    }

    /// <inheritdoc />
    protected override IList<DataSourcesTableItem> GetData()
    {
      // Four object types are requested, but only data sources and profiles become rows.
      var result = Globals.CurrentSession.DataReader.GetData(new List<CSObjectTypes>
      {
        CSObjectTypes.DataSourceProfile, CSObjectTypes.DataSource, CSObjectTypes.Channel, CSObjectTypes.GatewayProcess
      });

      // A null result from the reader is passed on to the caller as null rather than as an empty
      // list.
      if (result == null)
        return null;

      var dataSources = result.GetEntityMap<DataSource>();
      var dataSourceProfiles = result.GetEntityMap<DataSourceProfile>();
   
      var items = new List<DataSourcesTableItem>();

      // Data sources are added before profiles, so in the unsorted list every data source precedes
      // every profile.
      items.AddRange(
        dataSources.Select(
          x => new DataSourcesTableItem(x.Value)));

      items.AddRange(
      dataSourceProfiles.Select(
        x => new DataSourcesTableItem(x.Value)));

      return items;
    }
  }
}
