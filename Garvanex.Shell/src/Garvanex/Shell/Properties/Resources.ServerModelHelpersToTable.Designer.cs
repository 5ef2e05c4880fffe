namespace Garvanex.Shell.Properties {
    public partial class Resources {
        
        public static string ServerModelHelpers_CsObjectInfos_New_condition {
            get {
                return ResourceManager.GetString("ServerModelHelpers_CsObjectInfos_New_condition", resourceCulture);
            }
        }
        
        public static string ServerModelHelpers_CsObjectInfos_New_data_source {
            get {
                return ResourceManager.GetString("ServerModelHelpers_CsObjectInfos_New_data_source", resourceCulture);
            }
        }
        
        public static string ServerModelHelpers_CsObjectInfos_New_data_source_profile {
            get {
                return ResourceManager.GetString("ServerModelHelpers_CsObjectInfos_New_data_source_profile", resourceCulture);
            }
        }
        
        public static string ServerModelHelpers_CsObjectInfos_New_device {
            get {
                return ResourceManager.GetString("ServerModelHelpers_CsObjectInfos_New_device", resourceCulture);
            }
        }
        
        public static string ServerModelHelpers_CsObjectInfos_New_device_group {
            get {
                return ResourceManager.GetString("ServerModelHelpers_CsObjectInfos_New_device_group", resourceCulture);
            }
        }
        
        public static string ServerModelHelpers_CsObjectInfos_New_event {
            get {
                return ResourceManager.GetString("ServerModelHelpers_CsObjectInfos_New_event", resourceCulture);
            }
        }
        
        public static string ServerModelHelpers_CsObjectInfos_New_external_service {
            get {
                return ResourceManager.GetString("ServerModelHelpers_CsObjectInfos_New_external_service", resourceCulture);
            }
        }
        
        public static string ServerModelHelpers_CsObjectInfos_New_external_service_group {
            get {
                return ResourceManager.GetString("ServerModelHelpers_CsObjectInfos_New_external_service_group", resourceCulture);
            }
        }
        
        public static string ServerModelHelpers_CsObjectInfos_New_failover_cluster {
            get {
                return ResourceManager.GetString("ServerModelHelpers_CsObjectInfos_New_failover_cluster", resourceCulture);
            }
        }
        
        public static string ServerModelHelpers_CsObjectInfos_New_geomap {
            get {
                return ResourceManager.GetString("ServerModelHelpers_CsObjectInfos_New_geomap", resourceCulture);
            }
        }
        
        public static string ServerModelHelpers_CsObjectInfos_New_global_event {
            get {
                return ResourceManager.GetString("ServerModelHelpers_CsObjectInfos_New_global_event", resourceCulture);
            }
        }
        
        public static string ServerModelHelpers_CsObjectInfos_New_layout {
            get {
                return ResourceManager.GetString("ServerModelHelpers_CsObjectInfos_New_layout", resourceCulture);
            }
        }
        
        public static string ServerModelHelpers_CsObjectInfos_New_layout_group {
            get {
                return ResourceManager.GetString("ServerModelHelpers_CsObjectInfos_New_layout_group", resourceCulture);
            }
        }
        
        public static string ServerModelHelpers_CsObjectInfos_New_layout_template {
            get {
                return ResourceManager.GetString("ServerModelHelpers_CsObjectInfos_New_layout_template", resourceCulture);
            }
        }
        
        public static string ServerModelHelpers_CsObjectInfos_New_ldap_user_group {
            get {
                return ResourceManager.GetString("ServerModelHelpers_CsObjectInfos_New_ldap_user_group", resourceCulture);
            }
        }
        
        public static string ServerModelHelpers_CsObjectInfos_New_mail_server {
            get {
                return ResourceManager.GetString("ServerModelHelpers_CsObjectInfos_New_mail_server", resourceCulture);
            }
        }
        
        public static string ServerModelHelpers_CsObjectInfos_New_map {
            get {
                return ResourceManager.GetString("ServerModelHelpers_CsObjectInfos_New_map", resourceCulture);
            }
        }
        
        public static string ServerModelHelpers_CsObjectInfos_New_map_group {
            get {
                return ResourceManager.GetString("ServerModelHelpers_CsObjectInfos_New_map_group", resourceCulture);
            }
        }
        
        public static string ServerModelHelpers_CsObjectInfos_New_network {
            get {
                return ResourceManager.GetString("ServerModelHelpers_CsObjectInfos_New_network", resourceCulture);
            }
        }
        
        public static string ServerModelHelpers_CsObjectInfos_New_organisation {
            get {
                return ResourceManager.GetString("ServerModelHelpers_CsObjectInfos_New_organisation", resourceCulture);
            }
        }
        
        public static string ServerModelHelpers_CsObjectInfos_New_recording_configuration {
            get {
                return ResourceManager.GetString("ServerModelHelpers_CsObjectInfos_New_recording_configuration", resourceCulture);
            }
        }
        
        public static string ServerModelHelpers_CsObjectInfos_New_recording_profile {
            get {
                return ResourceManager.GetString("ServerModelHelpers_CsObjectInfos_New_recording_profile", resourceCulture);
            }
        }
        
        public static string ServerModelHelpers_CsObjectInfos_New_recording_schedule {
            get {
                return ResourceManager.GetString("ServerModelHelpers_CsObjectInfos_New_recording_schedule", resourceCulture);
            }
        }
        
        public static string ServerModelHelpers_CsObjectInfos_New_rule {
            get {
                return ResourceManager.GetString("ServerModelHelpers_CsObjectInfos_New_rule", resourceCulture);
            }
        }
        
        public static string ServerModelHelpers_CsObjectInfos_New_schedule {
            get {
                return ResourceManager.GetString("ServerModelHelpers_CsObjectInfos_New_schedule", resourceCulture);
            }
        }
        
        public static string ServerModelHelpers_CsObjectInfos_New_server {
            get {
                return ResourceManager.GetString("ServerModelHelpers_CsObjectInfos_New_server", resourceCulture);
            }
        }
        
        public static string ServerModelHelpers_CsObjectInfos_New_server_group {
            get {
                return ResourceManager.GetString("ServerModelHelpers_CsObjectInfos_New_server_group", resourceCulture);
            }
        }
        
        public static string ServerModelHelpers_CsObjectInfos_New_shared_channel {
            get {
                return ResourceManager.GetString("ServerModelHelpers_CsObjectInfos_New_shared_channel", resourceCulture);
            }
        }
        
        public static string ServerModelHelpers_CsObjectInfos_New_user {
            get {
                return ResourceManager.GetString("ServerModelHelpers_CsObjectInfos_New_user", resourceCulture);
            }
        }
        
        public static string ServerModelHelpers_CsObjectInfos_New_user_button {
            get {
                return ResourceManager.GetString("ServerModelHelpers_CsObjectInfos_New_user_button", resourceCulture);
            }
        }
        
        public static string ServerModelHelpers_CsObjectInfos_New_user_button_group {
            get {
                return ResourceManager.GetString("ServerModelHelpers_CsObjectInfos_New_user_button_group", resourceCulture);
            }
        }
        
        public static string ServerModelHelpers_CsObjectInfos_New_user_group {
            get {
                return ResourceManager.GetString("ServerModelHelpers_CsObjectInfos_New_user_group", resourceCulture);
            }
        }
        
        public static string ServerModelHelpers_CsObjectInfos_New_video_wall {
            get {
                return ResourceManager.GetString("ServerModelHelpers_CsObjectInfos_New_video_wall", resourceCulture);
            }
        }
        
        public static string ServerModelHelpers_CsObjectInfos_New_video_wall_group {
            get {
                return ResourceManager.GetString("ServerModelHelpers_CsObjectInfos_New_video_wall_group", resourceCulture);
            }
        }
        
        public static string ServerModelHelpers_CsObjectInfos_New_visual_group {
            get {
                return ResourceManager.GetString("ServerModelHelpers_CsObjectInfos_New_visual_group", resourceCulture);
            }
        }
        
        public static string ServerModelHelpers_UpdateStorageMap_Default {
            get {
                return ResourceManager.GetString("ServerModelHelpers_UpdateStorageMap_Default", resourceCulture);
            }
        }
        
        public static string ServerModelHelpers_UpdateStorageMap_Disabled {
            get {
                return ResourceManager.GetString("ServerModelHelpers_UpdateStorageMap_Disabled", resourceCulture);
            }
        }
        
        public static string ServerModelHelpers_UpdateStorageMap_Fallback {
            get {
                return ResourceManager.GetString("ServerModelHelpers_UpdateStorageMap_Fallback", resourceCulture);
            }
        }
        
        public static string ServerModelHelpers_UpdateStorageMap_Readonly {
            get {
                return ResourceManager.GetString("ServerModelHelpers_UpdateStorageMap_Readonly", resourceCulture);
            }
        }
        
        public static string Servers2TableView_FailoverServerTitleColumn_Caption {
            get {
                return ResourceManager.GetString("Servers2TableView_FailoverServerTitleColumn_Caption", resourceCulture);
            }
        }
        
        public static string Servers2TableView_IdColumn_Caption {
            get {
                return ResourceManager.GetString("Servers2TableView_IdColumn_Caption", resourceCulture);
            }
        }
        
        public static string Servers2TableView_ImageColumn_Caption {
            get {
                return ResourceManager.GetString("Servers2TableView_ImageColumn_Caption", resourceCulture);
            }
        }
        
        public static string Servers2TableView_TitleColumn_Caption {
            get {
                return ResourceManager.GetString("Servers2TableView_TitleColumn_Caption", resourceCulture);
            }
        }
        
        public static string Servers2TableViewModel_Actions_AddServer_Text {
            get {
                return ResourceManager.GetString("Servers2TableViewModel_Actions_AddServer_Text", resourceCulture);
            }
        }
        
        public static string Servers2TableViewModel_Actions_ChangeFailoverServer_Text {
            get {
                return ResourceManager.GetString("Servers2TableViewModel_Actions_ChangeFailoverServer_Text", resourceCulture);
            }
        }
        
        public static string Servers2TableViewModel_Actions_RemoveServer_Text {
            get {
                return ResourceManager.GetString("Servers2TableViewModel_Actions_RemoveServer_Text", resourceCulture);
            }
        }
        
        public static string ServersTableItem_ConfigurationUpdated {
            get {
                return ResourceManager.GetString("ServersTableItem_ConfigurationUpdated", resourceCulture);
            }
        }
        
        public static string ServersTableItem_Connected {
            get {
                return ResourceManager.GetString("ServersTableItem_Connected", resourceCulture);
            }
        }
        
        public static string ServersTableItem_Disconnected_Format {
            get {
                return ResourceManager.GetString("ServersTableItem_Disconnected_Format", resourceCulture);
            }
        }
        
        public static string ServersTableItem_ServersTableItem_Not_synchronized_Format {
            get {
                return ResourceManager.GetString("ServersTableItem_ServersTableItem_Not_synchronized_Format", resourceCulture);
            }
        }
        
        public static string ServersTableItem_ServersTableItem_NotConfigurationUpdated_Format {
            get {
                return ResourceManager.GetString("ServersTableItem_ServersTableItem_NotConfigurationUpdated_Format", resourceCulture);
            }
        }
        
        public static string ServersTableItem_ServersTableItem_SynchronizationPending {
            get {
                return ResourceManager.GetString("ServersTableItem_ServersTableItem_SynchronizationPending", resourceCulture);
            }
        }
        
        public static string ServersTableItem_Synchronized {
            get {
                return ResourceManager.GetString("ServersTableItem_Synchronized", resourceCulture);
            }
        }
        
        public static string ServersTableView_FailoverClusterColumn_Caption {
            get {
                return ResourceManager.GetString("ServersTableView_FailoverClusterColumn_Caption", resourceCulture);
            }
        }
        
        public static string ServersTableView_IdColumn_Caption {
            get {
                return ResourceManager.GetString("ServersTableView_IdColumn_Caption", resourceCulture);
            }
        }
        
        public static string ServersTableView_ImageColumn_Caption {
            get {
                return ResourceManager.GetString("ServersTableView_ImageColumn_Caption", resourceCulture);
            }
        }
        
        public static string ServersTableView_Internet_HttpColumn_Caption {
            get {
                return ResourceManager.GetString("ServersTableView_Internet_HttpColumn_Caption", resourceCulture);
            }
        }
        
        public static string ServersTableView_Internet_CynotecColumn_Caption {
            get {
                return ResourceManager.GetString("ServersTableView_Internet_CynotecColumn_Caption", resourceCulture);
            }
        }
        
        public static string ServersTableView_Internetl_IPColumn_Caption {
            get {
                return ResourceManager.GetString("ServersTableView_Internetl_IPColumn_Caption", resourceCulture);
            }
        }
        
        public static string ServersTableView_Local_HttpColumn_Caption {
            get {
                return ResourceManager.GetString("ServersTableView_Local_HttpColumn_Caption", resourceCulture);
            }
        }
        
        public static string ServersTableView_Local_IPColumn_Caption {
            get {
                return ResourceManager.GetString("ServersTableView_Local_IPColumn_Caption", resourceCulture);
            }
        }
        
        public static string ServersTableView_Local_CynotecColumn_Caption {
            get {
                return ResourceManager.GetString("ServersTableView_Local_CynotecColumn_Caption", resourceCulture);
            }
        }
        
        public static string ServersTableView_Monitoring_ActiveConfigurationColumn_Caption {
            get {
                return ResourceManager.GetString("ServersTableView_Monitoring_ActiveConfigurationColumn_Caption", resourceCulture);
            }
        }
        
        public static string ServersTableView_Monitoring_ConfigurationColumn_Caption {
            get {
                return ResourceManager.GetString("ServersTableView_Monitoring_ConfigurationColumn_Caption", resourceCulture);
            }
        }
        
        public static string ServersTableView_Monitoring_ConnectedColumn_Caption {
            get {
                return ResourceManager.GetString("ServersTableView_Monitoring_ConnectedColumn_Caption", resourceCulture);
            }
        }
        
        public static string ServersTableView_Monitoring_ConnectionColumn_Caption {
            get {
                return ResourceManager.GetString("ServersTableView_Monitoring_ConnectionColumn_Caption", resourceCulture);
            }
        }
        
        public static string ServersTableView_Monitoring_ConnectionResultColumn_Caption {
            get {
                return ResourceManager.GetString("ServersTableView_Monitoring_ConnectionResultColumn_Caption", resourceCulture);
            }
        }
        
        public static string ServersTableView_Monitoring_ConnectionTextColumn_Caption {
            get {
                return ResourceManager.GetString("ServersTableView_Monitoring_ConnectionTextColumn_Caption", resourceCulture);
            }
        }
        
        public static string ServersTableView_Monitoring_FailoverClusterColumn_Caption {
            get {
                return ResourceManager.GetString("ServersTableView_Monitoring_FailoverClusterColumn_Caption", resourceCulture);
            }
        }
        
        public static string ServersTableView_Monitoring_FailoverServerColumn_Caption {
            get {
                return ResourceManager.GetString("ServersTableView_Monitoring_FailoverServerColumn_Caption", resourceCulture);
            }
        }
        
        public static string ServersTableView_Monitoring_FailoverStatusColumn_Caption {
            get {
                return ResourceManager.GetString("ServersTableView_Monitoring_FailoverStatusColumn_Caption", resourceCulture);
            }
        }
        
        public static string ServersTableView_Monitoring_IdColumn_Caption {
            get {
                return ResourceManager.GetString("ServersTableView_Monitoring_IdColumn_Caption", resourceCulture);
            }
        }
        
        public static string ServersTableView_Monitoring_ImageColumn_Caption {
            get {
                return ResourceManager.GetString("ServersTableView_Monitoring_ImageColumn_Caption", resourceCulture);
            }
        }
        
        public static string ServersTableView_Monitoring_StatusUpdateTimeColumn_Caption {
            get {
                return ResourceManager.GetString("ServersTableView_Monitoring_StatusUpdateTimeColumn_Caption", resourceCulture);
            }
        }
        
        public static string ServersTableView_Monitoring_SynchronizationColumn_Caption {
            get {
                return ResourceManager.GetString("ServersTableView_Monitoring_SynchronizationColumn_Caption", resourceCulture);
            }
        }
        
        public static string ServersTableView_Monitoring_SynchronizationTextColumn_Caption {
            get {
                return ResourceManager.GetString("ServersTableView_Monitoring_SynchronizationTextColumn_Caption", resourceCulture);
            }
        }
        
        public static string ServersTableView_Monitoring_SynchronizedColumn_Caption {
            get {
                return ResourceManager.GetString("ServersTableView_Monitoring_SynchronizedColumn_Caption", resourceCulture);
            }
        }
        
        public static string ServersTableView_Monitoring_SynchronozationResultColumn_Caption {
            get {
                return ResourceManager.GetString("ServersTableView_Monitoring_SynchronozationResultColumn_Caption", resourceCulture);
            }
        }
        
        public static string ServersTableView_Monitoring_TableItemStatusColumn_Caption {
            get {
                return ResourceManager.GetString("ServersTableView_Monitoring_TableItemStatusColumn_Caption", resourceCulture);
            }
        }
        
        public static string ServersTableView_Monitoring_TitleColumn_Caption {
            get {
                return ResourceManager.GetString("ServersTableView_Monitoring_TitleColumn_Caption", resourceCulture);
            }
        }
        
        public static string ServersTableView_Monitoring_VersionColumn_Caption {
            get {
                return ResourceManager.GetString("ServersTableView_Monitoring_VersionColumn_Caption", resourceCulture);
            }
        }
        
        public static string ServersTableView_NetworkColumn_Caption {
            get {
                return ResourceManager.GetString("ServersTableView_NetworkColumn_Caption", resourceCulture);
            }
        }
        
        public static string ServersTableView_TitleColumn_Caption {
            get {
                return ResourceManager.GetString("ServersTableView_TitleColumn_Caption", resourceCulture);
            }
        }
        
        public static string ServersTableViewModel_Actions_PerformServerSearch {
            get {
                return ResourceManager.GetString("ServersTableViewModel_Actions_PerformServerSearch", resourceCulture);
            }
        }
        
        public static string ServersTableViewModel_Filters_IsConnected_Format {
            get {
                return ResourceManager.GetString("ServersTableViewModel_Filters_IsConnected_Format", resourceCulture);
            }
        }
        
        public static string ServersTableViewModel_Filters_IsSynchronized_Format {
            get {
                return ResourceManager.GetString("ServersTableViewModel_Filters_IsSynchronized_Format", resourceCulture);
            }
        }
        
        public static string ServersTableViewModel_Filters_Server_Format {
            get {
                return ResourceManager.GetString("ServersTableViewModel_Filters_Server_Format", resourceCulture);
            }
        }
        
        public static string ServersTableViewModel_Filters_ServerGroup_Format {
            get {
                return ResourceManager.GetString("ServersTableViewModel_Filters_ServerGroup_Format", resourceCulture);
            }
        }
        
        public static string ServersTableViewModel_NewMirrorServer {
            get {
                return ResourceManager.GetString("ServersTableViewModel_NewMirrorServer", resourceCulture);
            }
        }
        
        public static string ServersTableViewModel_Server_Unknown {
            get {
                return ResourceManager.GetString("ServersTableViewModel_Server_Unknown", resourceCulture);
            }
        }
        
        public static string ServerStorageDetailViewModel__TitleField_Error {
            get {
                return ResourceManager.GetString("ServerStorageDetailViewModel__TitleField_Error", resourceCulture);
            }
        }
        
        public static string ServerStorageView_Caption {
            get {
                return ResourceManager.GetString("ServerStorageView_Caption", resourceCulture);
            }
        }
        
        public static string ServerStorageView_Text {
            get {
                return ResourceManager.GetString("ServerStorageView_Text", resourceCulture);
            }
        }
        
        public static string ServersView_TitleColumn_Caption {
            get {
                return ResourceManager.GetString("ServersView_TitleColumn_Caption", resourceCulture);
            }
        }
        
        public static string ServerTitle_DisplayName {
            get {
                return ResourceManager.GetString("ServerTitle_DisplayName", resourceCulture);
            }
        }
        
        public static string ServerTitle_Missing {
            get {
                return ResourceManager.GetString("ServerTitle_Missing", resourceCulture);
            }
        }
        
        public static string ServerView_Caption {
            get {
                return ResourceManager.GetString("ServerView_Caption", resourceCulture);
            }
        }
        
        public static string ServerView_Text {
            get {
                return ResourceManager.GetString("ServerView_Text", resourceCulture);
            }
        }
        
        public static string SettingsPageViewModel_Text {
            get {
                return ResourceManager.GetString("SettingsPageViewModel_Text", resourceCulture);
            }
        }
        
        public static string SettingsView_CancelButtonText {
            get {
                return ResourceManager.GetString("SettingsView_CancelButtonText", resourceCulture);
            }
        }
        
        public static string SettingsView_OkButtonText {
            get {
                return ResourceManager.GetString("SettingsView_OkButtonText", resourceCulture);
            }
        }
        
        public static string SettingsViewModel_Caption {
            get {
                return ResourceManager.GetString("SettingsViewModel_Caption", resourceCulture);
            }
        }
        
        public static string SettingsViewModel_Validate_Application_restart_is_reqired_to_apply_the_changes {
            get {
                return ResourceManager.GetString("SettingsViewModel_Validate_Application_restart_is_reqired_to_apply_the_changes", resourceCulture);
            }
        }
        
        public static string SettingsViewModel_Validate_Language_has_been_changed {
            get {
                return ResourceManager.GetString("SettingsViewModel_Validate_Language_has_been_changed", resourceCulture);
            }
        }
        
        public static string seWizardViewModel_ExecuteUsersStep_VM_Heading {
            get {
                return ResourceManager.GetString("seWizardViewModel_ExecuteUsersStep_VM_Heading", resourceCulture);
            }
        }
        
        public static string seWizardViewModel_ExecuteUsersStep_VM_Text {
            get {
                return ResourceManager.GetString("seWizardViewModel_ExecuteUsersStep_VM_Text", resourceCulture);
            }
        }
        
        public static string SharedChannelsTableView_IdColumn_Caption {
            get {
                return ResourceManager.GetString("SharedChannelsTableView_IdColumn_Caption", resourceCulture);
            }
        }
        
        public static string SharedChannelsTableView_IsEnabledColumn_Caption {
            get {
                return ResourceManager.GetString("SharedChannelsTableView_IsEnabledColumn_Caption", resourceCulture);
            }
        }
        
        public static string SharedChannelsTableView_SourceColumn_Caption {
            get {
                return ResourceManager.GetString("SharedChannelsTableView_SourceColumn_Caption", resourceCulture);
            }
        }
        
        public static string SharedChannelsTableView_StreamTypeColumn_Caption {
            get {
                return ResourceManager.GetString("SharedChannelsTableView_StreamTypeColumn_Caption", resourceCulture);
            }
        }
        
        public static string SharedChannelsTableView_TypeColumn_Caption {
            get {
                return ResourceManager.GetString("SharedChannelsTableView_TypeColumn_Caption", resourceCulture);
            }
        }
        
        public static string SharedChannelsTableViewModel_Actions_DisableChannel_Text {
            get {
                return ResourceManager.GetString("SharedChannelsTableViewModel_Actions_DisableChannel_Text", resourceCulture);
            }
        }
        
        public static string SharedChannelsTableViewModel_Actions_EnableChannel_Text {
            get {
                return ResourceManager.GetString("SharedChannelsTableViewModel_Actions_EnableChannel_Text", resourceCulture);
            }
        }
        
        public static string SharedChannelsTableViewModel_Filters_IsDisabled_Format {
            get {
                return ResourceManager.GetString("SharedChannelsTableViewModel_Filters_IsDisabled_Format", resourceCulture);
            }
        }
        
        public static string SharedChannelsTableViewModel_Filters_IsEnabled_Format {
            get {
                return ResourceManager.GetString("SharedChannelsTableViewModel_Filters_IsEnabled_Format", resourceCulture);
            }
        }
        
        public static string SharedChannelView_Details {
            get {
                return ResourceManager.GetString("SharedChannelView_Details", resourceCulture);
            }
        }
        
        public static string SmallBusinessWizardViewModel_Caption {
            get {
                return ResourceManager.GetString("SmallBusinessWizardViewModel_Caption", resourceCulture);
            }
        }
        
        public static string SmallBusinessWizardViewModel_Description_Line1 {
            get {
                return ResourceManager.GetString("SmallBusinessWizardViewModel_Description_Line1", resourceCulture);
            }
        }
        
        public static string SmallBusinessWizardViewModel_Description_Line2 {
            get {
                return ResourceManager.GetString("SmallBusinessWizardViewModel_Description_Line2", resourceCulture);
            }
        }
        
        public static string SmallBusinessWizardViewModel_Device_ActionDescription {
            get {
                return ResourceManager.GetString("SmallBusinessWizardViewModel_Device_ActionDescription", resourceCulture);
            }
        }
        
        public static string SmallBusinessWizardViewModel_Device_Caption {
            get {
                return ResourceManager.GetString("SmallBusinessWizardViewModel_Device_Caption", resourceCulture);
            }
        }
        
        public static string SmallBusinessWizardViewModel_Device_DefaultDescription {
            get {
                return ResourceManager.GetString("SmallBusinessWizardViewModel_Device_DefaultDescription", resourceCulture);
            }
        }
        
        public static string SmallBusinessWizardViewModel_EventsActions_ActionDescription {
            get {
                return ResourceManager.GetString("SmallBusinessWizardViewModel_EventsActions_ActionDescription", resourceCulture);
            }
        }
        
        public static string SmallBusinessWizardViewModel_EventsActions_Caption {
            get {
                return ResourceManager.GetString("SmallBusinessWizardViewModel_EventsActions_Caption", resourceCulture);
            }
        }
        
        public static string SmallBusinessWizardViewModel_EventsActions_DefaultDescription {
            get {
                return ResourceManager.GetString("SmallBusinessWizardViewModel_EventsActions_DefaultDescription", resourceCulture);
            }
        }
        
        public static string SmallBusinessWizardViewModel_ExecuteDeviceAndChannelsStep_Completed_Format {
            get {
                return ResourceManager.GetString("SmallBusinessWizardViewModel_ExecuteDeviceAndChannelsStep_Completed_Format", resourceCulture);
            }
        }
        
        public static string SmallBusinessWizardViewModel_ExecuteEventsActionsStep_Completed_Format {
            get {
                return ResourceManager.GetString("SmallBusinessWizardViewModel_ExecuteEventsActionsStep_Completed_Format", resourceCulture);
            }
        }
        
        public static string SmallBusinessWizardViewModel_ExecuteUsersStep_Completed_Format {
            get {
                return ResourceManager.GetString("SmallBusinessWizardViewModel_ExecuteUsersStep_Completed_Format", resourceCulture);
            }
        }
        
        public static string SmallBusinessWizardViewModel_ExecuteUsersStep_Question {
            get {
                return ResourceManager.GetString("SmallBusinessWizardViewModel_ExecuteUsersStep_Question", resourceCulture);
            }
        }
        
        public static string SmallBusinessWizardViewModel_ExecuteUsersStep_VM_Heading {
            get {
                return ResourceManager.GetString("SmallBusinessWizardViewModel_ExecuteUsersStep_VM_Heading", resourceCulture);
            }
        }
        
        public static string SmallBusinessWizardViewModel_ExecuteUsersStep_VM_Question {
            get {
                return ResourceManager.GetString("SmallBusinessWizardViewModel_ExecuteUsersStep_VM_Question", resourceCulture);
            }
        }
        
        public static string SmallBusinessWizardViewModel_ExecuteUsersStep_VM_Text {
            get {
                return ResourceManager.GetString("SmallBusinessWizardViewModel_ExecuteUsersStep_VM_Text", resourceCulture);
            }
        }
        
        public static string SmallBusinessWizardViewModel_StepsDescription {
            get {
                return ResourceManager.GetString("SmallBusinessWizardViewModel_StepsDescription", resourceCulture);
            }
        }
        
        public static string SmallBusinessWizardViewModel_User_ActionDescription {
            get {
                return ResourceManager.GetString("SmallBusinessWizardViewModel_User_ActionDescription", resourceCulture);
            }
        }
        
        public static string SmallBusinessWizardViewModel_User_Caption {
            get {
                return ResourceManager.GetString("SmallBusinessWizardViewModel_User_Caption", resourceCulture);
            }
        }
        
        public static string SmallBusinessWizardViewModel_User_DefaultDescription {
            get {
                return ResourceManager.GetString("SmallBusinessWizardViewModel_User_DefaultDescription", resourceCulture);
            }
        }
        
        public static string SmallBusinessWizardViewModel_WizardViewModelSteps_Caption_Step_Format {
            get {
                return ResourceManager.GetString("SmallBusinessWizardViewModel_WizardViewModelSteps_Caption_Step_Format", resourceCulture);
            }
        }
        
        public static string SnmpTrapActionDetailViewModel_GenerateTitle_Format {
            get {
                return ResourceManager.GetString("SnmpTrapActionDetailViewModel_GenerateTitle_Format", resourceCulture);
            }
        }
        
        public static string StorageDialogView_CancelButtonText {
            get {
                return ResourceManager.GetString("StorageDialogView_CancelButtonText", resourceCulture);
            }
        }
        
        public static string StorageDialogView_OkButtonText {
            get {
                return ResourceManager.GetString("StorageDialogView_OkButtonText", resourceCulture);
            }
        }
        
        public static string StorageDialogViewModel_Caption {
            get {
                return ResourceManager.GetString("StorageDialogViewModel_Caption", resourceCulture);
            }
        }
        
        public static string StorageDialogViewModel_Text {
            get {
                return ResourceManager.GetString("StorageDialogViewModel_Text", resourceCulture);
            }
        }
        
        public static string StoragesTableView_Free_space_Column {
            get {
                return ResourceManager.GetString("StoragesTableView_Free_space_Column", resourceCulture);
            }
        }
        
        public static string StoragesTableView_Free_space_percent_Column {
            get {
                return ResourceManager.GetString("StoragesTableView_Free_space_percent_Column", resourceCulture);
            }
        }
        
        public static string StoragesTableView_Id_Column {
            get {
                return ResourceManager.GetString("StoragesTableView_Id_Column", resourceCulture);
            }
        }
        
        public static string StoragesTableView_Information_Column {
            get {
                return ResourceManager.GetString("StoragesTableView_Information_Column", resourceCulture);
            }
        }
        
        public static string StoragesTableView_Path_Column {
            get {
                return ResourceManager.GetString("StoragesTableView_Path_Column", resourceCulture);
            }
        }
        
        public static string StoragesTableView_Server_Column {
            get {
                return ResourceManager.GetString("StoragesTableView_Server_Column", resourceCulture);
            }
        }
        
        public static string StoragesTableView_Status_Column {
            get {
                return ResourceManager.GetString("StoragesTableView_Status_Column", resourceCulture);
            }
        }
        
        public static string StoragesTableView_Status_update_time_Column {
            get {
                return ResourceManager.GetString("StoragesTableView_Status_update_time_Column", resourceCulture);
            }
        }
        
        public static string StoragesTableView_Title_Column {
            get {
                return ResourceManager.GetString("StoragesTableView_Title_Column", resourceCulture);
            }
        }
        
        public static string StoragesTableView_Total_space_Column {
            get {
                return ResourceManager.GetString("StoragesTableView_Total_space_Column", resourceCulture);
            }
        }
        
        public static string StreamType_Mainstream {
            get {
                return ResourceManager.GetString("StreamType_Mainstream", resourceCulture);
            }
        }
        
        public static string StreamType_Substream {
            get {
                return ResourceManager.GetString("StreamType_Substream", resourceCulture);
            }
        }
        
        public static string STRING_NO {
            get {
                return ResourceManager.GetString("STRING_NO", resourceCulture);
            }
        }
        
        public static string STRING_OFF {
            get {
                return ResourceManager.GetString("STRING_OFF", resourceCulture);
            }
        }
        
        public static string STRING_ON {
            get {
                return ResourceManager.GetString("STRING_ON", resourceCulture);
            }
        }
        
        public static string STRING_YES {
            get {
                return ResourceManager.GetString("STRING_YES", resourceCulture);
            }
        }
        
        public static string Table_AudioSourceColumn_Caption {
            get {
                return ResourceManager.GetString("Table_AudioSourceColumn_Caption", resourceCulture);
            }
        }
        
        public static string Table_DataSourceColumn_Caption {
            get {
                return ResourceManager.GetString("Table_DataSourceColumn_Caption", resourceCulture);
            }
        }
        
        public static string Table_DataSourceProfileColumn_Caption {
            get {
                return ResourceManager.GetString("Table_DataSourceProfileColumn_Caption", resourceCulture);
            }
        }
        
        public static string Table_IdColumn_Caption {
            get {
                return ResourceManager.GetString("Table_IdColumn_Caption", resourceCulture);
            }
        }
        
        public static string Table_ServerColumn_Caption {
            get {
                return ResourceManager.GetString("Table_ServerColumn_Caption", resourceCulture);
            }
        }
    }
}
