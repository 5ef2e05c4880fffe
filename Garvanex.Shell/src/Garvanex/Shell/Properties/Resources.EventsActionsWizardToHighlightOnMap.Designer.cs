namespace Garvanex.Shell.Properties {
    public partial class Resources {
        
        public static string EventsActionsWizardViewModel_RecordingError_ActionTitle_Empty {
            get {
                return ResourceManager.GetString("EventsActionsWizardViewModel_RecordingError_ActionTitle_Empty", resourceCulture);
            }
        }
        
        public static string EventsActionsWizardViewModel_VideoLost_ActionTitle_Empty {
            get {
                return ResourceManager.GetString("EventsActionsWizardViewModel_VideoLost_ActionTitle_Empty", resourceCulture);
            }
        }
        
        public static string EventScheduleDetailView_DayFromColumn_Caption {
            get {
                return ResourceManager.GetString("EventScheduleDetailView_DayFromColumn_Caption", resourceCulture);
            }
        }
        
        public static string EventScheduleDetailView_DayToColumn_Caption {
            get {
                return ResourceManager.GetString("EventScheduleDetailView_DayToColumn_Caption", resourceCulture);
            }
        }
        
        public static string EventScheduleDetailView_TimeFromColumn_Caption {
            get {
                return ResourceManager.GetString("EventScheduleDetailView_TimeFromColumn_Caption", resourceCulture);
            }
        }
        
        public static string EventScheduleDetailView_TimeToColumn_Caption {
            get {
                return ResourceManager.GetString("EventScheduleDetailView_TimeToColumn_Caption", resourceCulture);
            }
        }
        
        public static string EventScheduleDetailViewModel_TitleField_Error {
            get {
                return ResourceManager.GetString("EventScheduleDetailViewModel_TitleField_Error", resourceCulture);
            }
        }
        
        public static string EventScheduleDetailViewModel_View_Caption {
            get {
                return ResourceManager.GetString("EventScheduleDetailViewModel_View_Caption", resourceCulture);
            }
        }
        
        public static string EventScheduleItemViewModel_Caption {
            get {
                return ResourceManager.GetString("EventScheduleItemViewModel_Caption", resourceCulture);
            }
        }
        
        public static string EventSchedulesTableView_IdColumn_Caption {
            get {
                return ResourceManager.GetString("EventSchedulesTableView_IdColumn_Caption", resourceCulture);
            }
        }
        
        public static string EventSchedulesTableView_ImageColumn_Caption {
            get {
                return ResourceManager.GetString("EventSchedulesTableView_ImageColumn_Caption", resourceCulture);
            }
        }
        
        public static string EventSchedulesTableView_TableViewBanner_Infomration_Content {
            get {
                return ResourceManager.GetString("EventSchedulesTableView_TableViewBanner_Infomration_Content", resourceCulture);
            }
        }
        
        public static string EventSchedulesTableView_TableViewBanner_Limitiation_Content {
            get {
                return ResourceManager.GetString("EventSchedulesTableView_TableViewBanner_Limitiation_Content", resourceCulture);
            }
        }
        
        public static string EventSchedulesTableView_TitleColumn_Caption {
            get {
                return ResourceManager.GetString("EventSchedulesTableView_TitleColumn_Caption", resourceCulture);
            }
        }
        
        public static string EventScheduleView_Caption {
            get {
                return ResourceManager.GetString("EventScheduleView_Caption", resourceCulture);
            }
        }
        
        public static string EventScheduleView_Text {
            get {
                return ResourceManager.GetString("EventScheduleView_Text", resourceCulture);
            }
        }
        
        public static string EventsTableView_EventTypeDisplayNameColumn_Caption {
            get {
                return ResourceManager.GetString("EventsTableView_EventTypeDisplayNameColumn_Caption", resourceCulture);
            }
        }
        
        public static string EventsTableView_IdColumn_Caption {
            get {
                return ResourceManager.GetString("EventsTableView_IdColumn_Caption", resourceCulture);
            }
        }
        
        public static string EventsTableView_ImageColumn_Caption {
            get {
                return ResourceManager.GetString("EventsTableView_ImageColumn_Caption", resourceCulture);
            }
        }
        
        public static string EventsTableView_SourceImageColumn_Caption {
            get {
                return ResourceManager.GetString("EventsTableView_SourceImageColumn_Caption", resourceCulture);
            }
        }
        
        public static string EventsTableView_SourceTitleColumn_Caption {
            get {
                return ResourceManager.GetString("EventsTableView_SourceTitleColumn_Caption", resourceCulture);
            }
        }
        
        public static string EventsTableView_TableViewBanner_Infomration_Content {
            get {
                return ResourceManager.GetString("EventsTableView_TableViewBanner_Infomration_Content", resourceCulture);
            }
        }
        
        public static string EventsTableView_TableViewBanner_Limitiation_Content {
            get {
                return ResourceManager.GetString("EventsTableView_TableViewBanner_Limitiation_Content", resourceCulture);
            }
        }
        
        public static string EventsTableView_TitleColumn_Caption {
            get {
                return ResourceManager.GetString("EventsTableView_TitleColumn_Caption", resourceCulture);
            }
        }
        
        public static string EventsView_EventsView_EventColumn_Caption {
            get {
                return ResourceManager.GetString("EventsView_EventsView_EventColumn_Caption", resourceCulture);
            }
        }
        
        public static string EventsView_EventsView_ResourceColumn_Caption {
            get {
                return ResourceManager.GetString("EventsView_EventsView_ResourceColumn_Caption", resourceCulture);
            }
        }
        
        public static string EventView_Caption {
            get {
                return ResourceManager.GetString("EventView_Caption", resourceCulture);
            }
        }
        
        public static string EventView_Text {
            get {
                return ResourceManager.GetString("EventView_Text", resourceCulture);
            }
        }
        
        public static string ExternalServciceEventDetailViewModel_Event_Validation_NotSelected {
            get {
                return ResourceManager.GetString("ExternalServciceEventDetailViewModel_Event_Validation_NotSelected", resourceCulture);
            }
        }
        
        public static string ExternalServciceEventDetailViewModel_GroupTitle_Validation_NotSelected {
            get {
                return ResourceManager.GetString("ExternalServciceEventDetailViewModel_GroupTitle_Validation_NotSelected", resourceCulture);
            }
        }
        
        public static string ExternalServiceActionDetailViewModel_GenerateTitle_Format {
            get {
                return ResourceManager.GetString("ExternalServiceActionDetailViewModel_GenerateTitle_Format", resourceCulture);
            }
        }
        
        public static string ExternalServiceDetailViewModel_GroupTitle_Empty {
            get {
                return ResourceManager.GetString("ExternalServiceDetailViewModel_GroupTitle_Empty", resourceCulture);
            }
        }
        
        public static string ExternalServiceDetailViewModel_TitleField_Error {
            get {
                return ResourceManager.GetString("ExternalServiceDetailViewModel_TitleField_Error", resourceCulture);
            }
        }
        
        public static string ExternalServiceGroupDetailViewModel_TitleField_Error {
            get {
                return ResourceManager.GetString("ExternalServiceGroupDetailViewModel_TitleField_Error", resourceCulture);
            }
        }
        
        public static string ExternalServiceGroupView_Caption {
            get {
                return ResourceManager.GetString("ExternalServiceGroupView_Caption", resourceCulture);
            }
        }
        
        public static string ExternalServiceGroupView_Text {
            get {
                return ResourceManager.GetString("ExternalServiceGroupView_Text", resourceCulture);
            }
        }
        
        public static string ExternalServices_Title_Default {
            get {
                return ResourceManager.GetString("ExternalServices_Title_Default", resourceCulture);
            }
        }
        
        public static string ExternalServicesTableView_GroupColumn_Caption {
            get {
                return ResourceManager.GetString("ExternalServicesTableView_GroupColumn_Caption", resourceCulture);
            }
        }
        
        public static string ExternalServicesTableView_Monitoring_IdColumn_Caption {
            get {
                return ResourceManager.GetString("ExternalServicesTableView_Monitoring_IdColumn_Caption", resourceCulture);
            }
        }
        
        public static string ExternalServicesTableView_Monitoring_RemoteAddressColumn_Caption {
            get {
                return ResourceManager.GetString("ExternalServicesTableView_Monitoring_RemoteAddressColumn_Caption", resourceCulture);
            }
        }
        
        public static string ExternalServicesTableView_Monitoring_TitleColumn_Caption {
            get {
                return ResourceManager.GetString("ExternalServicesTableView_Monitoring_TitleColumn_Caption", resourceCulture);
            }
        }
        
        public static string ExternalServicesTableView_Monitoring_UserIdColumn_Caption {
            get {
                return ResourceManager.GetString("ExternalServicesTableView_Monitoring_UserIdColumn_Caption", resourceCulture);
            }
        }
        
        public static string ExternalServicesTableView_TableBanner_Infomration_Content {
            get {
                return ResourceManager.GetString("ExternalServicesTableView_TableBanner_Infomration_Content", resourceCulture);
            }
        }
        
        public static string ExternalServicesTableView_TableBanner_Limitiation_Content {
            get {
                return ResourceManager.GetString("ExternalServicesTableView_TableBanner_Limitiation_Content", resourceCulture);
            }
        }
        
        public static string ExternalServicesTableViewModel_Filters_ExternalServices_Format {
            get {
                return ResourceManager.GetString("ExternalServicesTableViewModel_Filters_ExternalServices_Format", resourceCulture);
            }
        }
        
        public static string ExternalServicesTableViewModel_Filters_ExternalServicesGroups_Format {
            get {
                return ResourceManager.GetString("ExternalServicesTableViewModel_Filters_ExternalServicesGroups_Format", resourceCulture);
            }
        }
        
        public static string ExternalServiceView_Caption {
            get {
                return ResourceManager.GetString("ExternalServiceView_Caption", resourceCulture);
            }
        }
        
        public static string ExternalServiceView_Text {
            get {
                return ResourceManager.GetString("ExternalServiceView_Text", resourceCulture);
            }
        }

        public static string FailoverClusterDetailViewModel__TitleField_Error {
            get {
                return ResourceManager.GetString("FailoverClusterDetailViewModel__TitleField_Error", resourceCulture);
            }
        }
        
        public static string FailoverClustersTableView_IdColumn_Caption {
            get {
                return ResourceManager.GetString("FailoverClustersTableView_IdColumn_Caption", resourceCulture);
            }
        }
        
        public static string FailoverClustersTableView_ImageColumn_Caption {
            get {
                return ResourceManager.GetString("FailoverClustersTableView_ImageColumn_Caption", resourceCulture);
            }
        }
        
        public static string FailoverClustersTableView_TableBanner_Infomration_Content {
            get {
                return ResourceManager.GetString("FailoverClustersTableView_TableBanner_Infomration_Content", resourceCulture);
            }
        }
        
        public static string FailoverClustersTableView_TableBanner_Limitiation_Content {
            get {
                return ResourceManager.GetString("FailoverClustersTableView_TableBanner_Limitiation_Content", resourceCulture);
            }
        }
        
        public static string FailoverClustersTableView_TitleColumn_Caption {
            get {
                return ResourceManager.GetString("FailoverClustersTableView_TitleColumn_Caption", resourceCulture);
            }
        }
        
        public static string FailoverClustersTableViewModel_Actions_NavigateToServers_Text {
            get {
                return ResourceManager.GetString("FailoverClustersTableViewModel_Actions_NavigateToServers_Text", resourceCulture);
            }
        }
        
        public static string FailoverClusterView_Caption {
            get {
                return ResourceManager.GetString("FailoverClusterView_Caption", resourceCulture);
            }
        }
        
        public static string FailoverClusterView_Text {
            get {
                return ResourceManager.GetString("FailoverClusterView_Text", resourceCulture);
            }
        }
        
        public static string FailoverServerStatus_Normal {
            get {
                return ResourceManager.GetString("FailoverServerStatus_Normal", resourceCulture);
            }
        }
        
        public static string FailoverServerStatus_NotInCluster {
            get {
                return ResourceManager.GetString("FailoverServerStatus_NotInCluster", resourceCulture);
            }
        }
        
        public static string FailoverServerStatus_Ready {
            get {
                return ResourceManager.GetString("FailoverServerStatus_Ready", resourceCulture);
            }
        }
        
        public static string FailoverServerStatus_Substitute {
            get {
                return ResourceManager.GetString("FailoverServerStatus_Substitute", resourceCulture);
            }
        }
        
        public static string FailoverServerStatus_SuspendedByFailover {
            get {
                return ResourceManager.GetString("FailoverServerStatus_SuspendedByFailover", resourceCulture);
            }
        }
        
        public static string FailoverServerStatus_WaitForDBSync {
            get {
                return ResourceManager.GetString("FailoverServerStatus_WaitForDBSync", resourceCulture);
            }
        }
        
        public static string FailoverViewModel_FailoverClusterTitle_Empty {
            get {
                return ResourceManager.GetString("FailoverViewModel_FailoverClusterTitle_Empty", resourceCulture);
            }
        }
        
        public static string FailoverViewModel_FailoverTimeoutField_Error {
            get {
                return ResourceManager.GetString("FailoverViewModel_FailoverTimeoutField_Error", resourceCulture);
            }
        }
        
        public static string FailoverViewModel_FailoverViewModel_TimeoutField_Error {
            get {
                return ResourceManager.GetString("FailoverViewModel_FailoverViewModel_TimeoutField_Error", resourceCulture);
            }
        }
        
        public static string FallbackPageViewModel_FallbackActivationTimeoutField_Error {
            get {
                return ResourceManager.GetString("FallbackPageViewModel_FallbackActivationTimeoutField_Error", resourceCulture);
            }
        }
        
        public static string FallbackPageViewModel_Text {
            get {
                return ResourceManager.GetString("FallbackPageViewModel_Text", resourceCulture);
            }
        }
        
        public static string FileLocationsDialogViewModel_Caption {
            get {
                return ResourceManager.GetString("FileLocationsDialogViewModel_Caption", resourceCulture);
            }
        }
        
        public static string FileLocationsPageView_BindViewModel_No_file_selected {
            get {
                return ResourceManager.GetString("FileLocationsPageView_BindViewModel_No_file_selected", resourceCulture);
            }
        }
        
        public static string FileLocationsPageView_InstallationPackageInfoFormat {
            get {
                return ResourceManager.GetString("FileLocationsPageView_InstallationPackageInfoFormat", resourceCulture);
            }
        }
        
        public static string FileLocationsPageViewModel_ExecuteSelectFileCommand_Filter {
            get {
                return ResourceManager.GetString("FileLocationsPageViewModel_ExecuteSelectFileCommand_Filter", resourceCulture);
            }
        }
        
        public static string FileLocationsPageViewModel_ExecuteSelectFileCommand_InstallationMustBeLocal {
            get {
                return ResourceManager.GetString("FileLocationsPageViewModel_ExecuteSelectFileCommand_InstallationMustBeLocal", resourceCulture);
            }
        }
        
        public static string FileLocationsPageViewModel_ExecuteSelectFileCommand_InstalltionVersionIsLessThanExpected {
            get {
                return ResourceManager.GetString("FileLocationsPageViewModel_ExecuteSelectFileCommand_InstalltionVersionIsLessThanExpected", resourceCulture);
            }
        }
        
        public static string FileLocationsPageViewModel_ExecuteSelectFileCommand_IntallationTypeIsNotRevognized {
            get {
                return ResourceManager.GetString("FileLocationsPageViewModel_ExecuteSelectFileCommand_IntallationTypeIsNotRevognized", resourceCulture);
            }
        }
        
        public static string FileLocationsPageViewModel_ExecuteSelectFileCommand_SelecInstallationFile {
            get {
                return ResourceManager.GetString("FileLocationsPageViewModel_ExecuteSelectFileCommand_SelecInstallationFile", resourceCulture);
            }
        }
        
        public static string FileLocationsReadonlyPageView_InstallationPackageInfoFormat {
            get {
                return ResourceManager.GetString("FileLocationsReadonlyPageView_InstallationPackageInfoFormat", resourceCulture);
            }
        }
        
        public static string FilterEventsPageView_GridColumn_Event_groups {
            get {
                return ResourceManager.GetString("FilterEventsPageView_GridColumn_Event_groups", resourceCulture);
            }
        }
        
        public static string FilterEventsPageView_GridColumn_Events {
            get {
                return ResourceManager.GetString("FilterEventsPageView_GridColumn_Events", resourceCulture);
            }
        }
        
        public static string FilterEventsPageView_GridColumn_Sources {
            get {
                return ResourceManager.GetString("FilterEventsPageView_GridColumn_Sources", resourceCulture);
            }
        }
        
        public static string FilterView_FilterSelectEvents_Caption {
            get {
                return ResourceManager.GetString("FilterView_FilterSelectEvents_Caption", resourceCulture);
            }
        }
        
        public static string FilterView_FilterSelectEvents_Text {
            get {
                return ResourceManager.GetString("FilterView_FilterSelectEvents_Text", resourceCulture);
            }
        }
        
        public static string FilterView_FilterSelectResources_Caption {
            get {
                return ResourceManager.GetString("FilterView_FilterSelectResources_Caption", resourceCulture);
            }
        }
        
        public static string FilterView_FilterSelectResources_LeftHeadingText {
            get {
                return ResourceManager.GetString("FilterView_FilterSelectResources_LeftHeadingText", resourceCulture);
            }
        }
        
        public static string FilterView_FilterSelectResources_RightHeadingText {
            get {
                return ResourceManager.GetString("FilterView_FilterSelectResources_RightHeadingText", resourceCulture);
            }
        }
        
        public static string FilterView_FilterSelectResources_Text {
            get {
                return ResourceManager.GetString("FilterView_FilterSelectResources_Text", resourceCulture);
            }
        }
        
        public static string FilterView_FilterSetPeriod_Caption {
            get {
                return ResourceManager.GetString("FilterView_FilterSetPeriod_Caption", resourceCulture);
            }
        }
        
        public static string FilterView_FilterSetPeriod_Text {
            get {
                return ResourceManager.GetString("FilterView_FilterSetPeriod_Text", resourceCulture);
            }
        }
        
        public static string FilterView_GetDefaultViewInfo_Select_events {
            get {
                return ResourceManager.GetString("FilterView_GetDefaultViewInfo_Select_events", resourceCulture);
            }
        }
        
        public static string FilterView_OkButton_Text {
            get {
                return ResourceManager.GetString("FilterView_OkButton_Text", resourceCulture);
            }
        }
        
        public static string FilterViewModel_DisplayName {
            get {
                return ResourceManager.GetString("FilterViewModel_DisplayName", resourceCulture);
            }
        }
        
        public static string FindDevicesView_AdapterColumn_Caption {
            get {
                return ResourceManager.GetString("FindDevicesView_AdapterColumn_Caption", resourceCulture);
            }
        }
        
        public static string FindDevicesView_IpAddressColumn_Caption {
            get {
                return ResourceManager.GetString("FindDevicesView_IpAddressColumn_Caption", resourceCulture);
            }
        }
        
        public static string FindDevicesView_MaskColumn_Caption {
            get {
                return ResourceManager.GetString("FindDevicesView_MaskColumn_Caption", resourceCulture);
            }
        }
        
        public static string FindDevicesViewModel_CredentialsField_Error {
            get {
                return ResourceManager.GetString("FindDevicesViewModel_CredentialsField_Error", resourceCulture);
            }
        }
        
        public static string FindDevicesViewModel_From_IPField_Error {
            get {
                return ResourceManager.GetString("FindDevicesViewModel_From_IPField_Error", resourceCulture);
            }
        }
        
        public static string FindDevicesViewModel_FromIPField_Filled_Error {
            get {
                return ResourceManager.GetString("FindDevicesViewModel_FromIPField_Filled_Error", resourceCulture);
            }
        }
        
        public static string FindDevicesViewModel_FromIPField_Malformed_Error {
            get {
                return ResourceManager.GetString("FindDevicesViewModel_FromIPField_Malformed_Error", resourceCulture);
            }
        }
        
        public static string FindDevicesViewModel_NetworkAdaptersScan_Error {
            get {
                return ResourceManager.GetString("FindDevicesViewModel_NetworkAdaptersScan_Error", resourceCulture);
            }
        }
        
        public static string FindDevicesViewModel_PortsField_Malformed_Error {
            get {
                return ResourceManager.GetString("FindDevicesViewModel_PortsField_Malformed_Error", resourceCulture);
            }
        }
        
        public static string FindDevicesViewModel_ServerField_Error {
            get {
                return ResourceManager.GetString("FindDevicesViewModel_ServerField_Error", resourceCulture);
            }
        }
        
        public static string FindDevicesViewModel_ToIPField_Filled_Error {
            get {
                return ResourceManager.GetString("FindDevicesViewModel_ToIPField_Filled_Error", resourceCulture);
            }
        }
        
        public static string FindDevicesViewModel_ToIPField_Malformed_Error {
            get {
                return ResourceManager.GetString("FindDevicesViewModel_ToIPField_Malformed_Error", resourceCulture);
            }
        }
        
        public static string FindDevicesViewModel_UnableConnect_Error {
            get {
                return ResourceManager.GetString("FindDevicesViewModel_UnableConnect_Error", resourceCulture);
            }
        }
        
        public static string Fisheye_UiProperties_Center_DisplayName {
            get {
                return ResourceManager.GetString("Fisheye_UiProperties_Center_DisplayName", resourceCulture);
            }
        }
        
        public static string Fisheye_UiProperties_Diameter_DisplayName {
            get {
                return ResourceManager.GetString("Fisheye_UiProperties_Diameter_DisplayName", resourceCulture);
            }
        }
        
        public static string FisheyeConfigurationDialogViewModel_Caption {
            get {
                return ResourceManager.GetString("FisheyeConfigurationDialogViewModel_Caption", resourceCulture);
            }
        }
        
        public static string FormatterCollection_ResolutionFormatterDelegate_Format {
            get {
                return ResourceManager.GetString("FormatterCollection_ResolutionFormatterDelegate_Format", resourceCulture);
            }
        }
        
        public static string FoundDevicesGridView_ChannelCountColumn_Caption {
            get {
                return ResourceManager.GetString("FoundDevicesGridView_ChannelCountColumn_Caption", resourceCulture);
            }
        }
        
        public static string FoundDevicesGridView_DeviceNameColumn_Caption {
            get {
                return ResourceManager.GetString("FoundDevicesGridView_DeviceNameColumn_Caption", resourceCulture);
            }
        }
        
        public static string FoundDevicesGridView_HardwareIdColumn_Caption {
            get {
                return ResourceManager.GetString("FoundDevicesGridView_HardwareIdColumn_Caption", resourceCulture);
            }
        }
        
        public static string FoundDevicesGridView_HostColumn_Caption {
            get {
                return ResourceManager.GetString("FoundDevicesGridView_HostColumn_Caption", resourceCulture);
            }
        }
        
        public static string FoundDevicesGridView_ImageColumn_Caption {
            get {
                return ResourceManager.GetString("FoundDevicesGridView_ImageColumn_Caption", resourceCulture);
            }
        }
        
        public static string FoundDevicesGridView_ModelDisplayTitleColumn_Caption {
            get {
                return ResourceManager.GetString("FoundDevicesGridView_ModelDisplayTitleColumn_Caption", resourceCulture);
            }
        }
        
        public static string FoundDevicesGridView_PasswordColumn_Caption {
            get {
                return ResourceManager.GetString("FoundDevicesGridView_PasswordColumn_Caption", resourceCulture);
            }
        }
        
        public static string FoundDevicesGridView_PortColumn_Caption {
            get {
                return ResourceManager.GetString("FoundDevicesGridView_PortColumn_Caption", resourceCulture);
            }
        }
        
        public static string FoundDevicesGridView_ServerIdColumn_Caption {
            get {
                return ResourceManager.GetString("FoundDevicesGridView_ServerIdColumn_Caption", resourceCulture);
            }
        }
        
        public static string FoundDevicesGridView_UsernameColumn_Caption {
            get {
                return ResourceManager.GetString("FoundDevicesGridView_UsernameColumn_Caption", resourceCulture);
            }
        }
        
        public static string FoundServer_FoundServer_HostField_Error {
            get {
                return ResourceManager.GetString("FoundServer_FoundServer_HostField_Error", resourceCulture);
            }
        }
        
        public static string FoundServerParametersView_NullText_Empty {
            get {
                return ResourceManager.GetString("FoundServerParametersView_NullText_Empty", resourceCulture);
            }
        }
        
        public static string FoundServerParametersViewModel_Apply_Message_Format {
            get {
                return ResourceManager.GetString("FoundServerParametersViewModel_Apply_Message_Format", resourceCulture);
            }
        }
        
        public static string FoundServerParametersViewModel_FailoverCluster_DisplayName {
            get {
                return ResourceManager.GetString("FoundServerParametersViewModel_FailoverCluster_DisplayName", resourceCulture);
            }
        }
        
        public static string FoundServerParametersViewModel_IsFailover_DisplayName {
            get {
                return ResourceManager.GetString("FoundServerParametersViewModel_IsFailover_DisplayName", resourceCulture);
            }
        }
        
        public static string FoundServerParametersViewModel_Title_DisplayName {
            get {
                return ResourceManager.GetString("FoundServerParametersViewModel_Title_DisplayName", resourceCulture);
            }
        }
        
        public static string FoundServersGridView_FailoverClusterIdColumn_Caption {
            get {
                return ResourceManager.GetString("FoundServersGridView_FailoverClusterIdColumn_Caption", resourceCulture);
            }
        }
        
        public static string FoundServersGridView_ImageColumn_Caption {
            get {
                return ResourceManager.GetString("FoundServersGridView_ImageColumn_Caption", resourceCulture);
            }
        }
        
        public static string FoundServersGridView_IsFailoverNodeColumn_Caption {
            get {
                return ResourceManager.GetString("FoundServersGridView_IsFailoverNodeColumn_Caption", resourceCulture);
            }
        }
        
        public static string FoundServersGridView_ServerTitleColumn_Caption {
            get {
                return ResourceManager.GetString("FoundServersGridView_ServerTitleColumn_Caption", resourceCulture);
            }
        }
        
        public static string FreeFullHdWizardViewModel_Caption {
            get {
                return ResourceManager.GetString("FreeFullHdWizardViewModel_Caption", resourceCulture);
            }
        }
        
        public static string FreeFullHdWizardViewModel_Description_Line1 {
            get {
                return ResourceManager.GetString("FreeFullHdWizardViewModel_Description_Line1", resourceCulture);
            }
        }
        
        public static string FreeFullHdWizardViewModel_Description_Line2 {
            get {
                return ResourceManager.GetString("FreeFullHdWizardViewModel_Description_Line2", resourceCulture);
            }
        }
        
        public static string FreeFullHdWizardViewModel_Device_ActionDescription {
            get {
                return ResourceManager.GetString("FreeFullHdWizardViewModel_Device_ActionDescription", resourceCulture);
            }
        }
        
        public static string FreeFullHdWizardViewModel_Device_Caption {
            get {
                return ResourceManager.GetString("FreeFullHdWizardViewModel_Device_Caption", resourceCulture);
            }
        }
        
        public static string FreeFullHdWizardViewModel_Device_DefaultDescription {
            get {
                return ResourceManager.GetString("FreeFullHdWizardViewModel_Device_DefaultDescription", resourceCulture);
            }
        }
        
        public static string FreeFullHdWizardViewModel_ExecuteDeviceAndChannelsStep_Completed_Format {
            get {
                return ResourceManager.GetString("FreeFullHdWizardViewModel_ExecuteDeviceAndChannelsStep_Completed_Format", resourceCulture);
            }
        }
        
        public static string FreeFullHdWizardViewModel_StepsDescription {
            get {
                return ResourceManager.GetString("FreeFullHdWizardViewModel_StepsDescription", resourceCulture);
            }
        }
        
        public static string FreeFullHdWizardViewModel_WizardViewModelSteps_Caption_Step_Format {
            get {
                return ResourceManager.GetString("FreeFullHdWizardViewModel_WizardViewModelSteps_Caption_Step_Format", resourceCulture);
            }
        }
        
        public static string GenericGroupView_Caption {
            get {
                return ResourceManager.GetString("GenericGroupView_Caption", resourceCulture);
            }
        }
        
        public static string GenericGroupView_Text {
            get {
                return ResourceManager.GetString("GenericGroupView_Text", resourceCulture);
            }
        }
        
        public static string GenericValidation_Field_NotValidHostOrIpAddress_ErrorFormat {
            get {
                return ResourceManager.GetString("GenericValidation_Field_NotValidHostOrIpAddress_ErrorFormat", resourceCulture);
            }
        }
        
        public static string GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat {
            get {
                return ResourceManager.GetString("GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat", resourceCulture);
            }
        }
        
        public static string GenericValidation_FieldCannotContain_ErrorFormat {
            get {
                return ResourceManager.GetString("GenericValidation_FieldCannotContain_ErrorFormat", resourceCulture);
            }
        }
        
        public static string GenericValidation_FieldMustContainValue_ErrorFormat {
            get {
                return ResourceManager.GetString("GenericValidation_FieldMustContainValue_ErrorFormat", resourceCulture);
            }
        }
        
        public static string GenericValidation_FieldOutOfRange_ErrorFormat {
            get {
                return ResourceManager.GetString("GenericValidation_FieldOutOfRange_ErrorFormat", resourceCulture);
            }
        }
        
        public static string GenericValidation_FieldValueIsNotSelected_ErrorFormat {
            get {
                return ResourceManager.GetString("GenericValidation_FieldValueIsNotSelected_ErrorFormat", resourceCulture);
            }
        }
        
        public static string GenericValidation_FieldValueNotInList_ErrorFormat {
            get {
                return ResourceManager.GetString("GenericValidation_FieldValueNotInList_ErrorFormat", resourceCulture);
            }
        }
        
        public static string GlobalEventDetailViewModel_TitleField_Error {
            get {
                return ResourceManager.GetString("GlobalEventDetailViewModel_TitleField_Error", resourceCulture);
            }
        }
        
        public static string GlobalEventsTableView_IdColumn_Caption {
            get {
                return ResourceManager.GetString("GlobalEventsTableView_IdColumn_Caption", resourceCulture);
            }
        }
        
        public static string GlobalEventsTableView_ImageColumn_Caption {
            get {
                return ResourceManager.GetString("GlobalEventsTableView_ImageColumn_Caption", resourceCulture);
            }
        }
        
        public static string GlobalEventsTableView_TableViewBanner_Infomration_Content {
            get {
                return ResourceManager.GetString("GlobalEventsTableView_TableViewBanner_Infomration_Content", resourceCulture);
            }
        }
        
        public static string GlobalEventsTableView_TableViewBanner_Limitiation_Content {
            get {
                return ResourceManager.GetString("GlobalEventsTableView_TableViewBanner_Limitiation_Content", resourceCulture);
            }
        }
        
        public static string GlobalEventsTableView_TitleColumn_Caption {
            get {
                return ResourceManager.GetString("GlobalEventsTableView_TitleColumn_Caption", resourceCulture);
            }
        }
        
        public static string GlobalEventView_Caption {
            get {
                return ResourceManager.GetString("GlobalEventView_Caption", resourceCulture);
            }
        }
        
        public static string GlobalEventView_Text {
            get {
                return ResourceManager.GetString("GlobalEventView_Text", resourceCulture);
            }
        }
        
        public static string GridColumn_Caption_Empty {
            get {
                return ResourceManager.GetString("GridColumn_Caption_Empty", resourceCulture);
            }
        }
        
        public static string GridSelectorViewBase_CancelButtonText {
            get {
                return ResourceManager.GetString("GridSelectorViewBase_CancelButtonText", resourceCulture);
            }
        }
        
        public static string GridSelectorViewBase_OkButtonText {
            get {
                return ResourceManager.GetString("GridSelectorViewBase_OkButtonText", resourceCulture);
            }
        }
        
        public static string GroupDetailView_Description {
            get {
                return ResourceManager.GetString("GroupDetailView_Description", resourceCulture);
            }
        }
        
        public static string GroupDetailView_Title {
            get {
                return ResourceManager.GetString("GroupDetailView_Title", resourceCulture);
            }
        }
        
        public static string HighlightOnMapActionDetailViewModel_All_maps {
            get {
                return ResourceManager.GetString("HighlightOnMapActionDetailViewModel_All_maps", resourceCulture);
            }
        }
        
        public static string HighlightOnMapActionDetailViewModel_SendToField_Error {
            get {
                return ResourceManager.GetString("HighlightOnMapActionDetailViewModel_SendToField_Error", resourceCulture);
            }
        }
        
        public static string HighlightOnMapActionDetailViewModell_GenerateTitle_Format {
            get {
                return ResourceManager.GetString("HighlightOnMapActionDetailViewModell_GenerateTitle_Format", resourceCulture);
            }
        }
    }
}
