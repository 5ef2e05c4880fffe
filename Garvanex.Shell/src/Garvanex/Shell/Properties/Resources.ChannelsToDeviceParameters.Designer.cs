namespace Garvanex.Shell.Properties {
    public partial class Resources {
        public static string ChannelsTableViewModel_Actions_AssignRecordingConfig_Text {
            get {
                return ResourceManager.GetString("ChannelsTableViewModel_Actions_AssignRecordingConfig_Text", resourceCulture);
            }
        }
        
        public static string ChannelsTableViewModel_Actions_AssignSubstreamRecordingConfig_Text {
            get {
                return ResourceManager.GetString("ChannelsTableViewModel_Actions_AssignSubstreamRecordingConfig_Text", resourceCulture);
            }
        }
        
        public static string ChannelsTableViewModel_Actions_CreateGroup_Text {
            get {
                return ResourceManager.GetString("ChannelsTableViewModel_Actions_CreateGroup_Text", resourceCulture);
            }
        }
        
        public static string ChannelsTableViewModel_Actions_CreateReplication_Text {
            get {
                return ResourceManager.GetString("ChannelsTableViewModel_Actions_CreateReplication_Text", resourceCulture);
            }
        }
        
        public static string ChannelsTableViewModel_Actions_DisableChannel_Text {
            get {
                return ResourceManager.GetString("ChannelsTableViewModel_Actions_DisableChannel_Text", resourceCulture);
            }
        }
        
        public static string ChannelsTableViewModel_Actions_EnableChannel_Text {
            get {
                return ResourceManager.GetString("ChannelsTableViewModel_Actions_EnableChannel_Text", resourceCulture);
            }
        }
        
        public static string ChannelsTableViewModel_DeviceChannel_Unknown {
            get {
                return ResourceManager.GetString("ChannelsTableViewModel_DeviceChannel_Unknown", resourceCulture);
            }
        }
        
        public static string ChannelsTableViewModel_Filters_Channel_Format {
            get {
                return ResourceManager.GetString("ChannelsTableViewModel_Filters_Channel_Format", resourceCulture);
            }
        }
        
        public static string ChannelsTableViewModel_Filters_ChannelGroup_Format {
            get {
                return ResourceManager.GetString("ChannelsTableViewModel_Filters_ChannelGroup_Format", resourceCulture);
            }
        }
        
        public static string ChannelsTableViewModel_Filters_IsAttached_Format {
            get {
                return ResourceManager.GetString("ChannelsTableViewModel_Filters_IsAttached_Format", resourceCulture);
            }
        }
        
        public static string ChannelsTableViewModel_Filters_IsDisabled_Format {
            get {
                return ResourceManager.GetString("ChannelsTableViewModel_Filters_IsDisabled_Format", resourceCulture);
            }
        }
        
        public static string ChannelsTableViewModel_Filters_IsEnabled_Format {
            get {
                return ResourceManager.GetString("ChannelsTableViewModel_Filters_IsEnabled_Format", resourceCulture);
            }
        }
        
        public static string ChannelsTableViewModel_Filters_IsReplication_Format {
            get {
                return ResourceManager.GetString("ChannelsTableViewModel_Filters_IsReplication_Format", resourceCulture);
            }
        }
        
        public static string ChannelsView_NullText_Empty {
            get {
                return ResourceManager.GetString("ChannelsView_NullText_Empty", resourceCulture);
            }
        }
        
        public static string ChannelsViewModel_Apply_Message_Format {
            get {
                return ResourceManager.GetString("ChannelsViewModel_Apply_Message_Format", resourceCulture);
            }
        }
        
        public static string ChannelsViewModel_Channel_DisplayName {
            get {
                return ResourceManager.GetString("ChannelsViewModel_Channel_DisplayName", resourceCulture);
            }
        }
        
        public static string ChannelsViewModel_ChannelNameProperty_DisplayName {
            get {
                return ResourceManager.GetString("ChannelsViewModel_ChannelNameProperty_DisplayName", resourceCulture);
            }
        }
        
        public static string ChannelsViewModel_GetRecordingConfigTitle_None {
            get {
                return ResourceManager.GetString("ChannelsViewModel_GetRecordingConfigTitle_None", resourceCulture);
            }
        }
        
        public static string ChannelsViewModel_Recording_Config_DisplayName {
            get {
                return ResourceManager.GetString("ChannelsViewModel_Recording_Config_DisplayName", resourceCulture);
            }
        }
        
        public static string ChannelsViewModel_RecordingConfigProperty_DisplayName {
            get {
                return ResourceManager.GetString("ChannelsViewModel_RecordingConfigProperty_DisplayName", resourceCulture);
            }
        }
        
        public static string ChannelView_ChannelView_Caption {
            get {
                return ResourceManager.GetString("ChannelView_ChannelView_Caption", resourceCulture);
            }
        }
        
        public static string ChannelView_ChannelView_Text {
            get {
                return ResourceManager.GetString("ChannelView_ChannelView_Text", resourceCulture);
            }
        }
        
        public static string ChannelViewModel_SaveObject_ConfirmationCaption {
            get {
                return ResourceManager.GetString("ChannelViewModel_SaveObject_ConfirmationCaption", resourceCulture);
            }
        }
        
        public static string ChannelViewModel_SaveObject_ConfirmationInfo {
            get {
                return ResourceManager.GetString("ChannelViewModel_SaveObject_ConfirmationInfo", resourceCulture);
            }
        }
        
        public static string ChannelViewModel_SaveObject_ConfirmationQuestion {
            get {
                return ResourceManager.GetString("ChannelViewModel_SaveObject_ConfirmationQuestion", resourceCulture);
            }
        }
        
        public static string CheckedGridControl_GridColumnType_BooleanCheckbox_Caption {
            get {
                return ResourceManager.GetString("CheckedGridControl_GridColumnType_BooleanCheckbox_Caption", resourceCulture);
            }
        }
        
        public static string CheckedGridControl_GridColumnType_Text_Caption {
            get {
                return ResourceManager.GetString("CheckedGridControl_GridColumnType_Text_Caption", resourceCulture);
            }
        }
        
        public static string ClusterTitle_Missing {
            get {
                return ResourceManager.GetString("ClusterTitle_Missing", resourceCulture);
            }
        }
        
        public static System.Drawing.Icon console_256x256 {
            get {
                object obj = ResourceManager.GetObject("console_256x256", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        public static string ConsoleApplication_CheckForUpdates_Never_check_for_updates {
            get {
                return ResourceManager.GetString("ConsoleApplication_CheckForUpdates_Never_check_for_updates", resourceCulture);
            }
        }
        
        public static string ConsoleApplication_CheckForUpdates_Remind_me_later {
            get {
                return ResourceManager.GetString("ConsoleApplication_CheckForUpdates_Remind_me_later", resourceCulture);
            }
        }
        
        public static string ConsoleApplication_CheckForUpdates_Skip_this_update {
            get {
                return ResourceManager.GetString("ConsoleApplication_CheckForUpdates_Skip_this_update", resourceCulture);
            }
        }
        
        public static string ConsoleApplication_CheckForUpdates_UpdateAvailableCaption {
            get {
                return ResourceManager.GetString("ConsoleApplication_CheckForUpdates_UpdateAvailableCaption", resourceCulture);
            }
        }
        
        public static string ConsoleApplication_CheckForUpdates_UpdateAvailableHeaderFormat {
            get {
                return ResourceManager.GetString("ConsoleApplication_CheckForUpdates_UpdateAvailableHeaderFormat", resourceCulture);
            }
        }
        
        public static string ConsoleApplication_CheckForUpdates_UpdateAvailableMessageFormat {
            get {
                return ResourceManager.GetString("ConsoleApplication_CheckForUpdates_UpdateAvailableMessageFormat", resourceCulture);
            }
        }
        
        public static string ConsoleApplication_CheckPassword_Warning {
            get {
                return ResourceManager.GetString("ConsoleApplication_CheckPassword_Warning", resourceCulture);
            }
        }
        
        public static string ConsoleApplication_Login_Connection_Failed {
            get {
                return ResourceManager.GetString("ConsoleApplication_Login_Connection_Failed", resourceCulture);
            }
        }
        
        public static string ConsoleApplication_Login_NoConfigurationManagerMessage {
            get {
                return ResourceManager.GetString("ConsoleApplication_Login_NoConfigurationManagerMessage", resourceCulture);
            }
        }
        
        public static string ConsoleApplication_Login_UpgradeMessage {
            get {
                return ResourceManager.GetString("ConsoleApplication_Login_UpgradeMessage", resourceCulture);
            }
        }
        
        public static string ConsoleApplication_Login_UpgradeMessageCaption {
            get {
                return ResourceManager.GetString("ConsoleApplication_Login_UpgradeMessageCaption", resourceCulture);
            }
        }
        
        public static string ConsoleApplication_SessionIsClosed {
            get {
                return ResourceManager.GetString("ConsoleApplication_SessionIsClosed", resourceCulture);
            }
        }
        
        public static string ConsoleApplication_StartImportConfiguration_Db_FileFilter {
            get {
                return ResourceManager.GetString("ConsoleApplication_StartImportConfiguration_Db_FileFilter", resourceCulture);
            }
        }
        
        public static string ConsoleApplication_StartImportConfiguration_Open_db_file {
            get {
                return ResourceManager.GetString("ConsoleApplication_StartImportConfiguration_Open_db_file", resourceCulture);
            }
        }
        
        public static string ConsoleApplication_StartImportConfiguration_Open_xml_file {
            get {
                return ResourceManager.GetString("ConsoleApplication_StartImportConfiguration_Open_xml_file", resourceCulture);
            }
        }
        
        public static string ConsoleApplication_StartImportConfiguration_XML_FileFilter {
            get {
                return ResourceManager.GetString("ConsoleApplication_StartImportConfiguration_XML_FileFilter", resourceCulture);
            }
        }
        
        public static string ControlDigitalOutputActionDetailViewModel_GenerateTitle_Format {
            get {
                return ResourceManager.GetString("ControlDigitalOutputActionDetailViewModel_GenerateTitle_Format", resourceCulture);
            }
        }
        
        public static string GarvanexCameraUiProperties_LinkedResource {
            get {
                return ResourceManager.GetString("GarvanexCameraUiProperties_LinkedResource", resourceCulture);
            }
        }
        
        public static string GarvanexCameraUiProperties_Radius {
            get {
                return ResourceManager.GetString("GarvanexCameraUiProperties_Radius", resourceCulture);
            }
        }
        
        public static string GarvanexCameraUiProperties_RotationAngle {
            get {
                return ResourceManager.GetString("GarvanexCameraUiProperties_RotationAngle", resourceCulture);
            }
        }
        
        public static string GarvanexCameraUiProperties_ShowSector {
            get {
                return ResourceManager.GetString("GarvanexCameraUiProperties_ShowSector", resourceCulture);
            }
        }
        
        public static string GarvanexCameraUiProperties_ViewAngle {
            get {
                return ResourceManager.GetString("GarvanexCameraUiProperties_ViewAngle", resourceCulture);
            }
        }
        
        public static string GarvanexMapData_Camera_DefaultTitle_Format {
            get {
                return ResourceManager.GetString("GarvanexMapData_Camera_DefaultTitle_Format", resourceCulture);
            }
        }
        
        public static string GarvanexMapData_MapLink_DefaultTitle_Format {
            get {
                return ResourceManager.GetString("GarvanexMapData_MapLink_DefaultTitle_Format", resourceCulture);
            }
        }
        
        public static string GarvanexMapData_UserButton_DefaultTitle_Format {
            get {
                return ResourceManager.GetString("GarvanexMapData_UserButton_DefaultTitle_Format", resourceCulture);
            }
        }
        
        public static string GarvanexMapFactory_Camera_DefaultTitle_Format {
            get {
                return ResourceManager.GetString("GarvanexMapFactory_Camera_DefaultTitle_Format", resourceCulture);
            }
        }
        
        public static string GarvanexMapFactory_MapLink_DefaultTitle_Format {
            get {
                return ResourceManager.GetString("GarvanexMapFactory_MapLink_DefaultTitle_Format", resourceCulture);
            }
        }
        
        public static string GarvanexMapFactory_UserButton_DefaultTitle_Format {
            get {
                return ResourceManager.GetString("GarvanexMapFactory_UserButton_DefaultTitle_Format", resourceCulture);
            }
        }
        
        public static string GarvanexMapLinkUiProperties_LinkedResource {
            get {
                return ResourceManager.GetString("GarvanexMapLinkUiProperties_LinkedResource", resourceCulture);
            }
        }
        
        public static string GarvanexMapUiProperties_ImageLocation {
            get {
                return ResourceManager.GetString("GarvanexMapUiProperties_ImageLocation", resourceCulture);
            }
        }
        
        public static string GarvanexMapUiProperties_ImageSize {
            get {
                return ResourceManager.GetString("GarvanexMapUiProperties_ImageSize", resourceCulture);
            }
        }
        
        public static string GarvanexMapUiProperties_MapSize {
            get {
                return ResourceManager.GetString("GarvanexMapUiProperties_MapSize", resourceCulture);
            }
        }
        
        public static string GarvanexObjectView_ApplyButtonText {
            get {
                return ResourceManager.GetString("GarvanexObjectView_ApplyButtonText", resourceCulture);
            }
        }
        
        public static string GarvanexObjectView_CancelButtonText {
            get {
                return ResourceManager.GetString("GarvanexObjectView_CancelButtonText", resourceCulture);
            }
        }
        
        public static string GarvanexObjectView_GetDefaultViewInfo_AvailableGroups {
            get {
                return ResourceManager.GetString("GarvanexObjectView_GetDefaultViewInfo_AvailableGroups", resourceCulture);
            }
        }
        
        public static string GarvanexObjectView_GetDefaultViewInfo_AvailableMembers {
            get {
                return ResourceManager.GetString("GarvanexObjectView_GetDefaultViewInfo_AvailableMembers", resourceCulture);
            }
        }
        
        public static string GarvanexObjectView_GetDefaultViewInfo_AvailableResources {
            get {
                return ResourceManager.GetString("GarvanexObjectView_GetDefaultViewInfo_AvailableResources", resourceCulture);
            }
        }
        
        public static string GarvanexObjectView_GetDefaultViewInfo_AvailableUsers {
            get {
                return ResourceManager.GetString("GarvanexObjectView_GetDefaultViewInfo_AvailableUsers", resourceCulture);
            }
        }
        
        public static string GarvanexObjectView_GetDefaultViewInfo_Channel_audio_configuration {
            get {
                return ResourceManager.GetString("GarvanexObjectView_GetDefaultViewInfo_Channel_audio_configuration", resourceCulture);
            }
        }
        
        public static string GarvanexObjectView_GetDefaultViewInfo_Channel_configuration {
            get {
                return ResourceManager.GetString("GarvanexObjectView_GetDefaultViewInfo_Channel_configuration", resourceCulture);
            }
        }
        
        public static string GarvanexObjectView_GetDefaultViewInfo_Channels {
            get {
                return ResourceManager.GetString("GarvanexObjectView_GetDefaultViewInfo_Channels", resourceCulture);
            }
        }
        
        public static string GarvanexObjectView_GetDefaultViewInfo_Connections {
            get {
                return ResourceManager.GetString("GarvanexObjectView_GetDefaultViewInfo_Connections", resourceCulture);
            }
        }
        
        public static string GarvanexObjectView_GetDefaultViewInfo_DataSource_configuration {
            get {
                return ResourceManager.GetString("GarvanexObjectView_GetDefaultViewInfo_DataSource_configuration", resourceCulture);
            }
        }
        
        public static string GarvanexObjectView_GetDefaultViewInfo_Dewarp_configuration {
            get {
                return ResourceManager.GetString("GarvanexObjectView_GetDefaultViewInfo_Dewarp_configuration", resourceCulture);
            }
        }
        
        public static string GarvanexObjectView_GetDefaultViewInfo_ExternalServiceEventsAndActions {
            get {
                return ResourceManager.GetString("GarvanexObjectView_GetDefaultViewInfo_ExternalServiceEventsAndActions", resourceCulture);
            }
        }
        
        public static string GarvanexObjectView_GetDefaultViewInfo_Failover {
            get {
                return ResourceManager.GetString("GarvanexObjectView_GetDefaultViewInfo_Failover", resourceCulture);
            }
        }
        
        public static string GarvanexObjectView_GetDefaultViewInfo_Marking {
            get {
                return ResourceManager.GetString("GarvanexObjectView_GetDefaultViewInfo_Marking", resourceCulture);
            }
        }
        
        public static string GarvanexObjectView_GetDefaultViewInfo_Members {
            get {
                return ResourceManager.GetString("GarvanexObjectView_GetDefaultViewInfo_Members", resourceCulture);
            }
        }
        
        public static string GarvanexObjectView_GetDefaultViewInfo_Membership {
            get {
                return ResourceManager.GetString("GarvanexObjectView_GetDefaultViewInfo_Membership", resourceCulture);
            }
        }
        
        public static string GarvanexObjectView_GetDefaultViewInfo_Motion_detector {
            get {
                return ResourceManager.GetString("GarvanexObjectView_GetDefaultViewInfo_Motion_detector", resourceCulture);
            }
        }
        
        public static string GarvanexObjectView_GetDefaultViewInfo_Network {
            get {
                return ResourceManager.GetString("GarvanexObjectView_GetDefaultViewInfo_Network", resourceCulture);
            }
        }
        
        public static string GarvanexObjectView_GetDefaultViewInfo_Permissions {
            get {
                return ResourceManager.GetString("GarvanexObjectView_GetDefaultViewInfo_Permissions", resourceCulture);
            }
        }
        
        public static string GarvanexObjectView_GetDefaultViewInfo_Resources {
            get {
                return ResourceManager.GetString("GarvanexObjectView_GetDefaultViewInfo_Resources", resourceCulture);
            }
        }
        
        public static string GarvanexObjectView_GetDefaultViewInfo_SecurityPolicy {
            get {
                return ResourceManager.GetString("GarvanexObjectView_GetDefaultViewInfo_SecurityPolicy", resourceCulture);
            }
        }
        
        public static string GarvanexObjectView_GetDefaultViewInfo_SelectedGroups {
            get {
                return ResourceManager.GetString("GarvanexObjectView_GetDefaultViewInfo_SelectedGroups", resourceCulture);
            }
        }
        
        public static string GarvanexObjectView_GetDefaultViewInfo_SelectedMembers {
            get {
                return ResourceManager.GetString("GarvanexObjectView_GetDefaultViewInfo_SelectedMembers", resourceCulture);
            }
        }
        
        public static string GarvanexObjectView_GetDefaultViewInfo_SelectedResources {
            get {
                return ResourceManager.GetString("GarvanexObjectView_GetDefaultViewInfo_SelectedResources", resourceCulture);
            }
        }
        
        public static string GarvanexObjectView_GetDefaultViewInfo_SelectedUsers {
            get {
                return ResourceManager.GetString("GarvanexObjectView_GetDefaultViewInfo_SelectedUsers", resourceCulture);
            }
        }
        
        public static string GarvanexObjectView_GetDefaultViewInfo_Storage {
            get {
                return ResourceManager.GetString("GarvanexObjectView_GetDefaultViewInfo_Storage", resourceCulture);
            }
        }
        
        public static string GarvanexObjectView_GetDefaultViewInfo_Watchdog {
            get {
                return ResourceManager.GetString("GarvanexObjectView_GetDefaultViewInfo_Watchdog", resourceCulture);
            }
        }
        
        public static string GarvanexObjectView_OkButtonText {
            get {
                return ResourceManager.GetString("GarvanexObjectView_OkButtonText", resourceCulture);
            }
        }
        
        public static string GarvanexObjectViewModel_Caption_Changed_Format {
            get {
                return ResourceManager.GetString("GarvanexObjectViewModel_Caption_Changed_Format", resourceCulture);
            }
        }
        
        public static string GarvanexObjectViewModel_Caption_NotChanged_Format {
            get {
                return ResourceManager.GetString("GarvanexObjectViewModel_Caption_NotChanged_Format", resourceCulture);
            }
        }
        
        public static string GarvanexUiProperties_Icon {
            get {
                return ResourceManager.GetString("GarvanexUiProperties_Icon", resourceCulture);
            }
        }
        
        public static string GarvanexUiProperties_IconColor {
            get {
                return ResourceManager.GetString("GarvanexUiProperties_IconColor", resourceCulture);
            }
        }
        
        public static string GarvanexUiProperties_Title {
            get {
                return ResourceManager.GetString("GarvanexUiProperties_Title", resourceCulture);
            }
        }
        
        public static string GarvanexUserButtonUiProperties_LinkedResource {
            get {
                return ResourceManager.GetString("GarvanexUserButtonUiProperties_LinkedResource", resourceCulture);
            }
        }
        
        public static string CsObjectHelpers_ComposeDeviceChannelTitle_IsIndex_Format {
            get {
                return ResourceManager.GetString("CsObjectHelpers_ComposeDeviceChannelTitle_IsIndex_Format", resourceCulture);
            }
        }
        
        public static string CsObjectHelpers_ComposeDeviceChannelTitle_NotIndex_Format {
            get {
                return ResourceManager.GetString("CsObjectHelpers_ComposeDeviceChannelTitle_NotIndex_Format", resourceCulture);
            }
        }
        
        public static string CsObjectHelpers_ComposeDeviceTitle_Format {
            get {
                return ResourceManager.GetString("CsObjectHelpers_ComposeDeviceTitle_Format", resourceCulture);
            }
        }
        
        public static string CsObjectHelpers_ComposeTitleWithId_Format {
            get {
                return ResourceManager.GetString("CsObjectHelpers_ComposeTitleWithId_Format", resourceCulture);
            }
        }
        
        public static string CsObjectHelpers_GetDisplayTitle_Format {
            get {
                return ResourceManager.GetString("CsObjectHelpers_GetDisplayTitle_Format", resourceCulture);
            }
        }
        
        public static string CsObjectHelpers_GetDisplayTitle_Null {
            get {
                return ResourceManager.GetString("CsObjectHelpers_GetDisplayTitle_Null", resourceCulture);
            }
        }
        
        public static string CsObjectHelpers_GetPauseModeShortString_CreateSeparateAction {
            get {
                return ResourceManager.GetString("CsObjectHelpers_GetPauseModeShortString_CreateSeparateAction", resourceCulture);
            }
        }
        
        public static string CsObjectHelpers_GetPauseModeShortString_ExtendPostponedActionPauseTime {
            get {
                return ResourceManager.GetString("CsObjectHelpers_GetPauseModeShortString_ExtendPostponedActionPauseTime", resourceCulture);
            }
        }
        
        public static string CsObjectHelpers_GetTimerString_Format {
            get {
                return ResourceManager.GetString("CsObjectHelpers_GetTimerString_Format", resourceCulture);
            }
        }
        
        public static string CsObjectHelpers_GetTimerString_TimeFormat {
            get {
                return ResourceManager.GetString("CsObjectHelpers_GetTimerString_TimeFormat", resourceCulture);
            }
        }
        
        public static string Csv_Filename_Filter {
            get {
                return ResourceManager.GetString("Csv_Filename_Filter", resourceCulture);
            }
        }
        
        public static string Csv_Filename_SaveAs {
            get {
                return ResourceManager.GetString("Csv_Filename_SaveAs", resourceCulture);
            }
        }
        
        public static string DataOverlayDialogViewModel_Caption {
            get {
                return ResourceManager.GetString("DataOverlayDialogViewModel_Caption", resourceCulture);
            }
        }
        
        public static string DataSourceProfile_DataIdField_ErrorFormat {
            get {
                return ResourceManager.GetString("DataSourceProfile_DataIdField_ErrorFormat", resourceCulture);
            }
        }
        
        public static string DataSourceProfileView_Configuration {
            get {
                return ResourceManager.GetString("DataSourceProfileView_Configuration", resourceCulture);
            }
        }
        
        public static string DataSourceProfileView_Details {
            get {
                return ResourceManager.GetString("DataSourceProfileView_Details", resourceCulture);
            }
        }
        
        public static string DataSourcesTableView_TableViewBanner_Information_Content {
            get {
                return ResourceManager.GetString("DataSourcesTableView_TableViewBanner_Information_Content", resourceCulture);
            }
        }
        
        public static string DataSourcesTableView_TableViewBanner_Limitiation_Content {
            get {
                return ResourceManager.GetString("DataSourcesTableView_TableViewBanner_Limitiation_Content", resourceCulture);
            }
        }
        
        public static string DataSourcesTableViewModel_Actions_DisableChannel_Text {
            get {
                return ResourceManager.GetString("DataSourcesTableViewModel_Actions_DisableChannel_Text", resourceCulture);
            }
        }
        
        public static string DataSourcesTableViewModel_Actions_EnableChannel_Text {
            get {
                return ResourceManager.GetString("DataSourcesTableViewModel_Actions_EnableChannel_Text", resourceCulture);
            }
        }
        
        public static string DataSourcesTableViewModel_Filters_DataSource_Format {
            get {
                return ResourceManager.GetString("DataSourcesTableViewModel_Filters_DataSource_Format", resourceCulture);
            }
        }
        
        public static string DataSourcesTableViewModel_Filters_DataSourceProfile_Format {
            get {
                return ResourceManager.GetString("DataSourcesTableViewModel_Filters_DataSourceProfile_Format", resourceCulture);
            }
        }
        
        public static string DataSourcesTableViewModel_Filters_IsDisabled_Format {
            get {
                return ResourceManager.GetString("DataSourcesTableViewModel_Filters_IsDisabled_Format", resourceCulture);
            }
        }
        
        public static string DataSourcesTableViewModel_Filters_IsEnabled_Format {
            get {
                return ResourceManager.GetString("DataSourcesTableViewModel_Filters_IsEnabled_Format", resourceCulture);
            }
        }
        
        public static string DataSourceView_Details {
            get {
                return ResourceManager.GetString("DataSourceView_Details", resourceCulture);
            }
        }
        
        public static string DateInterval_Days {
            get {
                return ResourceManager.GetString("DateInterval_Days", resourceCulture);
            }
        }
        
        public static string DateInterval_Hours {
            get {
                return ResourceManager.GetString("DateInterval_Hours", resourceCulture);
            }
        }
        
        public static string DateInterval_Minutes {
            get {
                return ResourceManager.GetString("DateInterval_Minutes", resourceCulture);
            }
        }
        
        public static string DefaultDetailPageViewModel_TitleField_Error {
            get {
                return ResourceManager.GetString("DefaultDetailPageViewModel_TitleField_Error", resourceCulture);
            }
        }
        
        public static string DefaultDetailView_Description {
            get {
                return ResourceManager.GetString("DefaultDetailView_Description", resourceCulture);
            }
        }
        
        public static string Device_Title_Default {
            get {
                return ResourceManager.GetString("Device_Title_Default", resourceCulture);
            }
        }
        
        public static string DeviceAutoDiscoveryView_Channels_Caption {
            get {
                return ResourceManager.GetString("DeviceAutoDiscoveryView_Channels_Caption", resourceCulture);
            }
        }
        
        public static string DeviceAutoDiscoveryView_Channels_Text {
            get {
                return ResourceManager.GetString("DeviceAutoDiscoveryView_Channels_Text", resourceCulture);
            }
        }
        
        public static string DeviceAutoDiscoveryView_ChannelSettings_Caption {
            get {
                return ResourceManager.GetString("DeviceAutoDiscoveryView_ChannelSettings_Caption", resourceCulture);
            }
        }
        
        public static string DeviceAutoDiscoveryView_ChannelSettings_Text {
            get {
                return ResourceManager.GetString("DeviceAutoDiscoveryView_ChannelSettings_Text", resourceCulture);
            }
        }
        
        public static string DeviceAutoDiscoveryView_DeviceParameters_Caption {
            get {
                return ResourceManager.GetString("DeviceAutoDiscoveryView_DeviceParameters_Caption", resourceCulture);
            }
        }
        
        public static string DeviceAutoDiscoveryView_DeviceParameters_Text {
            get {
                return ResourceManager.GetString("DeviceAutoDiscoveryView_DeviceParameters_Text", resourceCulture);
            }
        }
        
        public static string DeviceAutoDiscoveryView_DiscoveredDevices_Caption {
            get {
                return ResourceManager.GetString("DeviceAutoDiscoveryView_DiscoveredDevices_Caption", resourceCulture);
            }
        }
        
        public static string DeviceAutoDiscoveryView_DiscoveredDevices_Text {
            get {
                return ResourceManager.GetString("DeviceAutoDiscoveryView_DiscoveredDevices_Text", resourceCulture);
            }
        }
        
        public static string DeviceAutoDiscoveryView_NavBarGroup_Text {
            get {
                return ResourceManager.GetString("DeviceAutoDiscoveryView_NavBarGroup_Text", resourceCulture);
            }
        }
        
        public static string DeviceAutoDiscoveryView_OkButtonText {
            get {
                return ResourceManager.GetString("DeviceAutoDiscoveryView_OkButtonText", resourceCulture);
            }
        }
        
        public static string DeviceAutoDiscoveryViewModel_Caption {
            get {
                return ResourceManager.GetString("DeviceAutoDiscoveryViewModel_Caption", resourceCulture);
            }
        }
        
        public static string DeviceAutoDiscoveryViewModel_ModelLookup_Format {
            get {
                return ResourceManager.GetString("DeviceAutoDiscoveryViewModel_ModelLookup_Format", resourceCulture);
            }
        }
        
        public static string DeviceAutoDiscoveryViewModel_RecordingDialog_Info {
            get {
                return ResourceManager.GetString("DeviceAutoDiscoveryViewModel_RecordingDialog_Info", resourceCulture);
            }
        }
        
        public static string DeviceAutoDiscoveryViewModel_RecordingDialog_Question {
            get {
                return ResourceManager.GetString("DeviceAutoDiscoveryViewModel_RecordingDialog_Question", resourceCulture);
            }
        }
        
        public static string DeviceAutoDiscoveryViewModel_StartScan_Caption {
            get {
                return ResourceManager.GetString("DeviceAutoDiscoveryViewModel_StartScan_Caption", resourceCulture);
            }
        }
        
        public static string DeviceAutoDiscoveryViewModel_StopScan_Cancelled {
            get {
                return ResourceManager.GetString("DeviceAutoDiscoveryViewModel_StopScan_Cancelled", resourceCulture);
            }
        }
        
        public static string DeviceAutoDiscoveryViewModel_StopScan_Success {
            get {
                return ResourceManager.GetString("DeviceAutoDiscoveryViewModel_StopScan_Success", resourceCulture);
            }
        }
        
        public static string DeviceChannelsListItem_DefaultTitle {
            get {
                return ResourceManager.GetString("DeviceChannelsListItem_DefaultTitle", resourceCulture);
            }
        }
        
        public static string DeviceChannelsPageView_TitleColumn_Caption {
            get {
                return ResourceManager.GetString("DeviceChannelsPageView_TitleColumn_Caption", resourceCulture);
            }
        }
        
        public static string DeviceDetailViewModel_ModelField_Error {
            get {
                return ResourceManager.GetString("DeviceDetailViewModel_ModelField_Error", resourceCulture);
            }
        }
        
        public static string DeviceDetailViewModel_ServerTitle_Empty {
            get {
                return ResourceManager.GetString("DeviceDetailViewModel_ServerTitle_Empty", resourceCulture);
            }
        }
        
        public static string DeviceDetailViewModel_TitleField_Error {
            get {
                return ResourceManager.GetString("DeviceDetailViewModel_TitleField_Error", resourceCulture);
            }
        }
        
        public static string DeviceGridItem_ActiveConnection_UnknownHost {
            get {
                return ResourceManager.GetString("DeviceGridItem_ActiveConnection_UnknownHost", resourceCulture);
            }
        }
        
        public static string DeviceGridItem_CannelsCountField_Error {
            get {
                return ResourceManager.GetString("DeviceGridItem_CannelsCountField_Error", resourceCulture);
            }
        }
        
        public static string DeviceGridItem_ComposeDeviceTitle_Network_Format {
            get {
                return ResourceManager.GetString("DeviceGridItem_ComposeDeviceTitle_Network_Format", resourceCulture);
            }
        }
        
        public static string DeviceGridItem_DeviceMatching_Error_Format {
            get {
                return ResourceManager.GetString("DeviceGridItem_DeviceMatching_Error_Format", resourceCulture);
            }
        }
        
        public static string DeviceGridItem_HostField_Empty_Error {
            get {
                return ResourceManager.GetString("DeviceGridItem_HostField_Empty_Error", resourceCulture);
            }
        }
        
        public static string DeviceGridItem_HostField_Invalid_Error {
            get {
                return ResourceManager.GetString("DeviceGridItem_HostField_Invalid_Error", resourceCulture);
            }
        }
        
        public static string DeviceGridItem_ModelField_Error {
            get {
                return ResourceManager.GetString("DeviceGridItem_ModelField_Error", resourceCulture);
            }
        }
        
        public static string DeviceGridItem_TitleField_Duplicated_Error {
            get {
                return ResourceManager.GetString("DeviceGridItem_TitleField_Duplicated_Error", resourceCulture);
            }
        }
        
        public static string DeviceGridItem_TitleField_Error {
            get {
                return ResourceManager.GetString("DeviceGridItem_TitleField_Error", resourceCulture);
            }
        }
        
        public static string DeviceModelisplayNameFormatter_Missing {
            get {
                return ResourceManager.GetString("DeviceModelisplayNameFormatter_Missing", resourceCulture);
            }
        }
        
        public static string DeviceParametersView_PropertyUpdated_MultipleValues {
            get {
                return ResourceManager.GetString("DeviceParametersView_PropertyUpdated_MultipleValues", resourceCulture);
            }
        }
    }
}
