/*
 * Shows organizations as a configuration table with actions to create one, switch to one, delete
 * and edit. GetResourceData requests Organization and VideoServer data together but turns only
 * organizations into rows. The switch action changes the session's current organization id to the
 * selected row. Its can-execute check demands exactly one selected organization row, which is the
 * same condition the Single call in the execute method needs. The whole table is enabled only when
 * the Organizations feature is present.
 */
using System.Collections.Generic;
using System.Linq;
using CentralServer;
using Garvanex.Data;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Shell.Data;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.DetailViews;
using Device = CentralServer.Device;
using SysUserGroup = CentralServer.SysUserGroup;
using Resources = Garvanex.Shell.Properties.Resources;
using UserGroup = CentralServer.UserGroup;

namespace Garvanex.Shell.Views.TableViews.Configuration.Organizations
{
    /// <summary>
    /// OrganizationsTableViewModel class.
    /// </summary>
    [Id("{61E19468-E2D4-434D-AB4C-AFEB8C242693}")]
    public class OrganizationsTableViewModel : ConfigurationResourceTableViewModel<OrganizationsTableItem>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OrganizationsTableViewModel"/> class.
        /// </summary>
        public OrganizationsTableViewModel()
        {
            UpdateFilters();

            // Create has a null can-execute delegate, and its title comes from the Organization
            // object metadata.
            Actions.Add(new UserAction(
                ExecuteCreateOrganizationCommand,
                null,
                ServerModelHelpers.GetCsObjectInfo(CentralServer.CSObjectTypes.Organization).NewItemCommandTitle)
            {
                ActionType = UserActionType.Create,
                IsDefault = true,
            });

            // The switch action pairs its execute method with a can-execute check.
            Actions.Add(new UserAction(ExecuteSwitchToOrganizationCommand, CanExecuteSwitchToOrganizationCommand, Resources.OrganizationsTableViewModel_Actions_SwitchToOrganization_Text) { ActionType = UserActionType.Other });

            AddDefaultDeleteAction();
            AddDefaultEditAction();

            // IsEnabled depends only on Globals.Features containing Feature.Organizations.
            IsEnabled = Globals.Features.Contains(Feature.Organizations); // Guard against disabled products.
        }

        /// <summary>
        /// Executes the switch to organization command.
        /// </summary>
        protected void ExecuteSwitchToOrganizationCommand()
        {
            // Single throws InvalidOperationException unless exactly one selected row has ItemType
            // Organization. CanExecuteSwitchToOrganizationCommand tests that same condition.
            var item = Items.Single(x => x.IsSelected && (x.ItemType == CentralServer.ResourceType.Organization));
            // GenericGroupViewModel.GetNewItem reads this value, so groups created afterwards
            // belong to the organization chosen here.
            Globals.CurrentSession.CurrentOrganizationId = item.Id;
        }

        /// <summary>
        /// Determines whether this instance can execute switch to organization command.
        /// </summary>
        protected bool CanExecuteSwitchToOrganizationCommand()
        {
            IEnumerable<OrganizationsTableItem> selected = Items.Where(x => x.IsSelected && (x.ItemType == CentralServer.ResourceType.Organization));
            // For example, with two selected organization rows Count is 2 and the method returns
            // false; with none selected it is 0 and also false.
            return (selected.Count() == 1); // Guard against multiple selection
        }

        /// <summary>
        /// Creates an organization.
        /// </summary>
        protected void ExecuteCreateOrganizationCommand()
        {
            // ProcessResult receives the dialog result whatever its outcome.
            CsObjectViewDialogResult result = Utils.CreateResource<Organization>(null);
            ProcessResult(result);
        }

        /// <summary>
        /// Gets the resource data.
        /// </summary>
        public override IList<OrganizationsTableItem> GetResourceData()
        {
            // VideoServer is fetched with the organizations, but no VideoServer rows are built
            // below.
            var entitySet = Globals.CurrentSession.DataReader.GetData(new List<CentralServer.CSObjectTypes>
                                                                                       {
                                                                                           CentralServer.CSObjectTypes.Organization,
                                                                                           CSObjectTypes.VideoServer,
                                                                                       });

            // A missing entity set makes the method return null rather than an empty list.
            if (entitySet == null)
            {
                return null;
            }

            EntityMap<Organization> organizations = entitySet.GetEntityMap<Organization>();

            var items = new List<OrganizationsTableItem>();
            // One row is built per map entry, from the organization stored in its Value.
            items.AddRange(organizations.Select(x => new OrganizationsTableItem(x.Value)));
            return items;
        }
    }
}
