/*
 * Lists recording configurations, profiles and schedules in one table. Each type has its own
 * filter and its own create action, and default edit and delete actions are added as well. Each
 * filter matches rows on ItemType and builds its label by formatting the row count into a resource
 * string. GetResourceData loads all three types plus VideoServer in a single request. It then
 * appends rows in a fixed order: configs first, then profiles, then schedules.
 */
using System.Collections.Generic;
using System.Linq;
using CentralServer;
using Garvanex.Data;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Shell.Data;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.DetailViews;
using RecordingConfig = CentralServer.RecordingConfig;
using RecordingProfile = CentralServer.RecordingProfile;
using RecordingSchedule = CentralServer.RecordingSchedule;

namespace Garvanex.Shell.Views.TableViews.Configuration.Recording
{
    /// <summary>
    /// Resource manage editor for recording.
    /// </summary>
    [Id("{5A038BB7-F927-46B0-9C94-066FEA6E18FC}")]
    public class RecordingTableViewModel : ConfigurationResourceTableViewModel<RecordingTableItem>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RecordingTableViewModel"/> class.
        /// </summary>
        public RecordingTableViewModel()
        {
            // This filter keeps rows whose ItemType is RecordingConfig. ComposeText passes the
            // count of matching rows as the single format argument.
            Filters.Add(new TableFilter<RecordingTableItem>
                        {
                            GetIsVisible = x => x.ItemType == CentralServer.ResourceType.RecordingConfig,
                            ComposeText = count => string.Format(Shell.Properties.Resources.RecordingTableViewModel_Filters_RecordingConfig_Format, count)
                        });
            // This filter uses the same pattern for RecordingProfile rows with its own format
            // string.
            Filters.Add(new TableFilter<RecordingTableItem>
                        {
                            GetIsVisible = x => x.ItemType == CentralServer.ResourceType.RecordingProfile,
                            ComposeText = count => string.Format(Shell.Properties.Resources.RecordingTableViewModel_Filters_RecordingProfile_Format, count)
                        });
            // This filter does the same for RecordingSchedule rows.
            Filters.Add(new TableFilter<RecordingTableItem>
                        {
                            GetIsVisible = x => x.ItemType == CentralServer.ResourceType.RecordingSchedule,
                            ComposeText = count => string.Format(Shell.Properties.Resources.RecordingTableViewModel_Filters_RecordingSchedule_Format, count)
                        });

            // UpdateFilters runs only after all three filters have been added, so it covers the
            // full filter list.
            UpdateFilters();
            // Only the RecordingConfig create action is marked IsDefault. Like the other two
            // create actions, it has a null can-execute delegate.
            Actions.Add(new UserAction(ExecuteCreateRecordingConfigCommand, null, ServerModelHelpers.GetCsObjectInfo(CentralServer.CSObjectTypes.RecordingConfig).NewItemCommandTitle) { ActionType = UserActionType.Create, IsDefault = true });
            // The create title comes from the RecordingProfile object metadata.
            Actions.Add(new UserAction(ExecuteCreateRecordingProfileCommand, null, ServerModelHelpers.GetCsObjectInfo(CentralServer.CSObjectTypes.RecordingProfile).NewItemCommandTitle) { ActionType = UserActionType.Create });
            // The create title comes from the RecordingSchedule object metadata.
            Actions.Add(new UserAction(ExecuteCreateRecordingScheduleCommand, null, ServerModelHelpers.GetCsObjectInfo(CentralServer.CSObjectTypes.RecordingSchedule).NewItemCommandTitle) { ActionType = UserActionType.Create });
            AddDefaultEditAction();
            AddDefaultDeleteAction();
        }

        /// <summary>
        /// Executes the create recording config command.
        /// </summary>
        protected void ExecuteCreateRecordingConfigCommand()
        {
            // Each create command passes null to Utils.CreateResource with its own resource type,
            // then hands the result to ProcessResult.
            CsObjectViewDialogResult result = Utils.CreateResource<RecordingConfig>(null);

            ProcessResult(result);
        }

        /// <summary>
        /// Executes the create recording profile command.
        /// </summary>
        protected void ExecuteCreateRecordingProfileCommand()
        {
            // This is the same flow for RecordingProfile.
            CsObjectViewDialogResult result = Utils.CreateResource<RecordingProfile>(null);

            ProcessResult(result);

        }

        /// <summary>
        /// Executes the create recording schedule command.
        /// </summary>
        protected void ExecuteCreateRecordingScheduleCommand()
        {
            // This is the same flow for RecordingSchedule.
            CsObjectViewDialogResult result = Utils.CreateResource<RecordingSchedule>(null);

            ProcessResult(result);
        }

        /// <summary>
        /// Gets the resource data.
        /// </summary>
        public override IList<RecordingTableItem> GetResourceData()
        {
            // A single request covers all three recording types. VideoServer is requested too but
            // yields no rows here.
            EntitySet entitySet = Globals.CurrentSession.DataReader.GetData(new List<CentralServer.CSObjectTypes>
                                                                            {
                                                                                CentralServer.CSObjectTypes.RecordingConfig,
                                                                                CentralServer.CSObjectTypes.RecordingProfile,
                                                                                CentralServer.CSObjectTypes.RecordingSchedule,
                                                                                CSObjectTypes.VideoServer
                                                                            });

            // A missing entity set makes the method return null, not an empty list.
            if (entitySet == null)
            {
                return null;
            }

            // Each type is read from the same entity set into its own map.
            EntityMap<RecordingConfig> configs = entitySet.GetEntityMap<RecordingConfig>();
            EntityMap<RecordingProfile> profiles = entitySet.GetEntityMap<RecordingProfile>();
            EntityMap<RecordingSchedule> schedules = entitySet.GetEntityMap<RecordingSchedule>();
            var items = new List<RecordingTableItem>();
                        
            // The AddRange order sets the row order. For example, 2 configs, 1 profile and 3
            // schedules give 6 rows: indices 0–1 are configs, 2 is the profile and 3–5 are
            // schedules.
            items.AddRange(configs.Select(x => (new RecordingTableItem(x.Value))));
            items.AddRange(profiles.Select(x => (new RecordingTableItem(x.Value))));
            items.AddRange(schedules.Select(x => (new RecordingTableItem(x.Value))));
            
            // Every row wraps its resource through the IResource constructor, so the filters tell
            // the types apart only by ItemType.
            return items;
        }
    }
}
