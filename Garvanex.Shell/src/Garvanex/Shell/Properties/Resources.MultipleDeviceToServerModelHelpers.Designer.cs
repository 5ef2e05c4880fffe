namespace Garvanex.Shell.Properties {
    public partial class Resources {
        public static string MultipleDeviceViewModel_Server_DefaultTitle {
            get {
                return ResourceManager.GetString("MultipleDeviceViewModel_Server_DefaultTitle", resourceCulture);
            }
        }

        public static string MultipleDeviceViewType_AddDevices_Text {
            get {
                return ResourceManager.GetString("MultipleDeviceViewType_AddDevices_Text", resourceCulture);
            }
        }

        public static string NetworkDetailViewModel_LocalMaskField_Empty_Error {
            get {
                return ResourceManager.GetString("NetworkDetailViewModel_LocalMaskField_Empty_Error", resourceCulture);
            }
        }

        public static string NetworkDetailViewModel_LocalMaskField_Error {
            get {
                return ResourceManager.GetString("NetworkDetailViewModel_LocalMaskField_Error", resourceCulture);
            }
        }

        public static string NetworkDetailViewModel_PublicIPField_Empty_Error {
            get {
                return ResourceManager.GetString("NetworkDetailViewModel_PublicIPField_Empty_Error", resourceCulture);
            }
        }

        public static string NetworkDetailViewModel_TitleField_Error {
            get {
                return ResourceManager.GetString("NetworkDetailViewModel_TitleField_Error", resourceCulture);
            }
        }

        public static string NetworkPageDetailView_DescriptionLabel_IsNewPassword {
            get {
                return ResourceManager.GetString("NetworkPageDetailView_DescriptionLabel_IsNewPassword", resourceCulture);
            }
        }

        public static string NetworkPageDetailView_DescriptionLabel_IsSetPassword {
            get {
                return ResourceManager.GetString("NetworkPageDetailView_DescriptionLabel_IsSetPassword", resourceCulture);
            }
        }

        public static string NetworkPageDetailView_DescriptionLabel_PasswordNotChanged {
            get {
                return ResourceManager.GetString("NetworkPageDetailView_DescriptionLabel_PasswordNotChanged", resourceCulture);
            }
        }

        public static string NetworkPageDetailView_Passwordbox_Caption_New {
            get {
                return ResourceManager.GetString("NetworkPageDetailView_Passwordbox_Caption_New", resourceCulture);
            }
        }

        public static string NetworkPageDetailView_Passwordbox_Caption_Set {
            get {
                return ResourceManager.GetString("NetworkPageDetailView_Passwordbox_Caption_Set", resourceCulture);
            }
        }

        public static string NetworkPageDetailViewModel_HostField_Empty_Error {
            get {
                return ResourceManager.GetString("NetworkPageDetailViewModel_HostField_Empty_Error", resourceCulture);
            }
        }

        public static string NetworkPageDetailViewModel_HostField_NoValid_Error {
            get {
                return ResourceManager.GetString("NetworkPageDetailViewModel_HostField_NoValid_Error", resourceCulture);
            }
        }

        public static string NetworkPageDetailViewModel_Password2Field_Error {
            get {
                return ResourceManager.GetString("NetworkPageDetailViewModel_Password2Field_Error", resourceCulture);
            }
        }

        public static string NetworkPageDetailViewModel_Ping_Completed_Successfully_Format {
            get {
                return ResourceManager.GetString("NetworkPageDetailViewModel_Ping_Completed_Successfully_Format", resourceCulture);
            }
        }

        public static string NetworkPageDetailViewModel_Ping_Failed_Format {
            get {
                return ResourceManager.GetString("NetworkPageDetailViewModel_Ping_Failed_Format", resourceCulture);
            }
        }

        public static string NetworkPageDetailViewModel_PortField_Error {
            get {
                return ResourceManager.GetString("NetworkPageDetailViewModel_PortField_Error", resourceCulture);
            }
        }

        public static string NetworkPageDetailViewModel_Request_Completed_Caption {
            get {
                return ResourceManager.GetString("NetworkPageDetailViewModel_Request_Completed_Caption", resourceCulture);
            }
        }

        public static string NetworkPageDetailViewModel_Request_completed_successfully {
            get {
                return ResourceManager.GetString("NetworkPageDetailViewModel_Request_completed_successfully", resourceCulture);
            }
        }

        public static string NetworkPageDetailViewModel_Request_failed {
            get {
                return ResourceManager.GetString("NetworkPageDetailViewModel_Request_failed", resourceCulture);
            }
        }

        public static string NetworkPageDetailViewModel_Request_Failed_Caption {
            get {
                return ResourceManager.GetString("NetworkPageDetailViewModel_Request_Failed_Caption", resourceCulture);
            }
        }

        public static string NetworksTableView_IdColumn_Caption {
            get {
                return ResourceManager.GetString("NetworksTableView_IdColumn_Caption", resourceCulture);
            }
        }

        public static string NetworksTableView_ImageColumn_Caption {
            get {
                return ResourceManager.GetString("NetworksTableView_ImageColumn_Caption", resourceCulture);
            }
        }

        public static string NetworksTableView_LocalMaskColumn_Caption {
            get {
                return ResourceManager.GetString("NetworksTableView_LocalMaskColumn_Caption", resourceCulture);
            }
        }

        public static string NetworksTableView_NetworksTableView_TableViewBanner_Infomration_Content {
            get {
                return ResourceManager.GetString("NetworksTableView_NetworksTableView_TableViewBanner_Infomration_Content", resourceCulture);
            }
        }

        public static string NetworksTableView_PublicIpColumn_Caption {
            get {
                return ResourceManager.GetString("NetworksTableView_PublicIpColumn_Caption", resourceCulture);
            }
        }

        public static string NetworksTableView_TableViewBanner_Limitiation_Content {
            get {
                return ResourceManager.GetString("NetworksTableView_TableViewBanner_Limitiation_Content", resourceCulture);
            }
        }

        public static string NetworksTableView_TitleColumn_Caption {
            get {
                return ResourceManager.GetString("NetworksTableView_TitleColumn_Caption", resourceCulture);
            }
        }

        public static string NetworksTableViewModel_Actions_NavigateToServers_Text {
            get {
                return ResourceManager.GetString("NetworksTableViewModel_Actions_NavigateToServers_Text", resourceCulture);
            }
        }

        public static string NetworkView_Caption {
            get {
                return ResourceManager.GetString("NetworkView_Caption", resourceCulture);
            }
        }

        public static string NetworkView_Text {
            get {
                return ResourceManager.GetString("NetworkView_Text", resourceCulture);
            }
        }

        public static string Organization_Title_Default {
            get {
                return ResourceManager.GetString("Organization_Title_Default", resourceCulture);
            }
        }

        public static string OrganizationDetailPageViewModel_CreateNewItem_Title {
            get {
                return ResourceManager.GetString("OrganizationDetailPageViewModel_CreateNewItem_Title", resourceCulture);
            }
        }

        public static string OrganizationDetailPageViewModel_Text {
            get {
                return ResourceManager.GetString("OrganizationDetailPageViewModel_Text", resourceCulture);
            }
        }

        public static string OrganizationDetailViewModel_TitleField_Error {
            get {
                return ResourceManager.GetString("OrganizationDetailViewModel_TitleField_Error", resourceCulture);
            }
        }

        public static string OrganizationEditorView_Apply_IsNew {
            get {
                return ResourceManager.GetString("OrganizationEditorView_Apply_IsNew", resourceCulture);
            }
        }

        public static string OrganizationEditorView_Apply_IsNotNew {
            get {
                return ResourceManager.GetString("OrganizationEditorView_Apply_IsNotNew", resourceCulture);
            }
        }

        public static string OrganizationEditorView_Cancel_IsNew {
            get {
                return ResourceManager.GetString("OrganizationEditorView_Cancel_IsNew", resourceCulture);
            }
        }

        public static string OrganizationEditorView_Cancel_IsNotNew {
            get {
                return ResourceManager.GetString("OrganizationEditorView_Cancel_IsNotNew", resourceCulture);
            }
        }

        public static string OrganizationEditorView_Caption_IsNew {
            get {
                return ResourceManager.GetString("OrganizationEditorView_Caption_IsNew", resourceCulture);
            }
        }

        public static string OrganizationEditorView_Caption_IsNotNew {
            get {
                return ResourceManager.GetString("OrganizationEditorView_Caption_IsNotNew", resourceCulture);
            }
        }

        public static string OrganizationEditorViewModel_TitleField_Error {
            get {
                return ResourceManager.GetString("OrganizationEditorViewModel_TitleField_Error", resourceCulture);
            }
        }

        public static string OrganizationsTableView_IdColumn_Caption {
            get {
                return ResourceManager.GetString("OrganizationsTableView_IdColumn_Caption", resourceCulture);
            }
        }

        public static string OrganizationsTableView_ImageColumn_Caption {
            get {
                return ResourceManager.GetString("OrganizationsTableView_ImageColumn_Caption", resourceCulture);
            }
        }

        public static string OrganizationsTableView_TableViewBanner_Infomration_Content {
            get {
                return ResourceManager.GetString("OrganizationsTableView_TableViewBanner_Infomration_Content", resourceCulture);
            }
        }

        public static string OrganizationsTableView_TableViewBanner_Limitiation_Content {
            get {
                return ResourceManager.GetString("OrganizationsTableView_TableViewBanner_Limitiation_Content", resourceCulture);
            }
        }

        public static string OrganizationsTableView_TitleColumn_Caption {
            get {
                return ResourceManager.GetString("OrganizationsTableView_TitleColumn_Caption", resourceCulture);
            }
        }

        public static string OrganizationsTableViewModel_Actions_SwitchToOrganization_Text {
            get {
                return ResourceManager.GetString("OrganizationsTableViewModel_Actions_SwitchToOrganization_Text", resourceCulture);
            }
        }

        public static string OrganizationTableView_ImageColumn_Caption {
            get {
                return ResourceManager.GetString("OrganizationTableView_ImageColumn_Caption", resourceCulture);
            }
        }

        public static string OrganizationTableView_TitleColumn_Caption {
            get {
                return ResourceManager.GetString("OrganizationTableView_TitleColumn_Caption", resourceCulture);
            }
        }

        public static string OrganizationTitle_Missing {
            get {
                return ResourceManager.GetString("OrganizationTitle_Missing", resourceCulture);
            }
        }

        public static string OrganizationView_Caption {
            get {
                return ResourceManager.GetString("OrganizationView_Caption", resourceCulture);
            }
        }

        public static string OrganizationView_Text {
            get {
                return ResourceManager.GetString("OrganizationView_Text", resourceCulture);
            }
        }

        public static string OrganizationWizardView_CancelButtonText {
            get {
                return ResourceManager.GetString("OrganizationWizardView_CancelButtonText", resourceCulture);
            }
        }

        public static string OrganizationWizardView_OkButtonText {
            get {
                return ResourceManager.GetString("OrganizationWizardView_OkButtonText", resourceCulture);
            }
        }

        public static string OrganizationWizardViewModel_Caption {
            get {
                return ResourceManager.GetString("OrganizationWizardViewModel_Caption", resourceCulture);
            }
        }

        public static string PasswordTitle_DisplayName {
            get {
                return ResourceManager.GetString("PasswordTitle_DisplayName", resourceCulture);
            }
        }

        public static string PauseTimerViewModel_Caption {
            get {
                return ResourceManager.GetString("PauseTimerViewModel_Caption", resourceCulture);
            }
        }

        public static string PerformanceData_AvailablePhysicalMemoryColumn_Caption {
            get {
                return ResourceManager.GetString("PerformanceData_AvailablePhysicalMemoryColumn_Caption", resourceCulture);
            }
        }

        public static string PerformanceData_CPULoadColumn_Caption {
            get {
                return ResourceManager.GetString("PerformanceData_CPULoadColumn_Caption", resourceCulture);
            }
        }

        public static string PerformanceData_MemoryLoadColumn_Caption {
            get {
                return ResourceManager.GetString("PerformanceData_MemoryLoadColumn_Caption", resourceCulture);
            }
        }

        public static string PerformanceData_NetworkLoadColumn_Caption {
            get {
                return ResourceManager.GetString("PerformanceData_NetworkLoadColumn_Caption", resourceCulture);
            }
        }

        public static string PerformanceData_NetworkTransferRateColumn_Caption {
            get {
                return ResourceManager.GetString("PerformanceData_NetworkTransferRateColumn_Caption", resourceCulture);
            }
        }

        public static string PerformanceData_ProcessCPULoadColumn_Caption {
            get {
                return ResourceManager.GetString("PerformanceData_ProcessCPULoadColumn_Caption", resourceCulture);
            }
        }

        public static string PerformanceData_ProcessMemoryPrivateWorkingSetColumn_Caption {
            get {
                return ResourceManager.GetString("PerformanceData_ProcessMemoryPrivateWorkingSetColumn_Caption", resourceCulture);
            }
        }

        public static string PerformanceData_ProcessMemoryWorkingSetColumn_Caption {
            get {
                return ResourceManager.GetString("PerformanceData_ProcessMemoryWorkingSetColumn_Caption", resourceCulture);
            }
        }

        public static string PerformanceData_ProcessUptimeColumn_Caption {
            get {
                return ResourceManager.GetString("PerformanceData_ProcessUptimeColumn_Caption", resourceCulture);
            }
        }

        public static string PerformanceData_TotalPhysicalMemoryColumn_Caption {
            get {
                return ResourceManager.GetString("PerformanceData_TotalPhysicalMemoryColumn_Caption", resourceCulture);
            }
        }

        public static string PeriodicRestartUnitKind_Days {
            get {
                return ResourceManager.GetString("PeriodicRestartUnitKind_Days", resourceCulture);
            }
        }

        public static string PeriodicRestartUnits_Hours {
            get {
                return ResourceManager.GetString("PeriodicRestartUnits_Hours", resourceCulture);
            }
        }

        public static string PopupObjectActionDetailViewModel_Client {
            get {
                return ResourceManager.GetString("PopupObjectActionDetailViewModel_Client", resourceCulture);
            }
        }

        public static string PopupObjectActionDetailViewModel_ScreenIndexNotInList {
            get {
                return ResourceManager.GetString("PopupObjectActionDetailViewModel_ScreenIndexNotInList", resourceCulture);
            }
        }

        public static string PopupObjectActionDetailViewModel_SendToField_Error {
            get {
                return ResourceManager.GetString("PopupObjectActionDetailViewModel_SendToField_Error", resourceCulture);
            }
        }

        public static string PopupObjectActionDetailViewModell_GenerateTitle_Format {
            get {
                return ResourceManager.GetString("PopupObjectActionDetailViewModell_GenerateTitle_Format", resourceCulture);
            }
        }

        public static string PortTitle_DisplayName {
            get {
                return ResourceManager.GetString("PortTitle_DisplayName", resourceCulture);
            }
        }

        public static string ReconnectingViewModel_Caption {
            get {
                return ResourceManager.GetString("ReconnectingViewModel_Caption", resourceCulture);
            }
        }

        public static string RecordingConfig_Title_Default {
            get {
                return ResourceManager.GetString("RecordingConfig_Title_Default", resourceCulture);
            }
        }

        public static string RecordingConfigurationDetailViewModel_AmountQuotaField_Error {
            get {
                return ResourceManager.GetString("RecordingConfigurationDetailViewModel_AmountQuotaField_Error", resourceCulture);
            }
        }

        public static string RecordingConfigurationDetailViewModel_ControlledByField_Error {
            get {
                return ResourceManager.GetString("RecordingConfigurationDetailViewModel_ControlledByField_Error", resourceCulture);
            }
        }

        public static string RecordingConfigurationDetailViewModel_ControllerTitle_Empty {
            get {
                return ResourceManager.GetString("RecordingConfigurationDetailViewModel_ControllerTitle_Empty", resourceCulture);
            }
        }

        public static string RecordingConfigurationDetailViewModel_DurationQuotaField_Error {
            get {
                return ResourceManager.GetString("RecordingConfigurationDetailViewModel_DurationQuotaField_Error", resourceCulture);
            }
        }

        public static string RecordingConfigurationDetailViewModel_PrerecordingIntervalField_Error {
            get {
                return ResourceManager.GetString("RecordingConfigurationDetailViewModel_PrerecordingIntervalField_Error", resourceCulture);
            }
        }

        public static string RecordingConfigurationDetailViewModel_TitleField_Error {
            get {
                return ResourceManager.GetString("RecordingConfigurationDetailViewModel_TitleField_Error", resourceCulture);
            }
        }

        public static string RecordingConfigView_Caption {
            get {
                return ResourceManager.GetString("RecordingConfigView_Caption", resourceCulture);
            }
        }

        public static string RecordingConfigView_Text {
            get {
                return ResourceManager.GetString("RecordingConfigView_Text", resourceCulture);
            }
        }

        public static string RecordingProfileDetailViewModel_TitleField_Error {
            get {
                return ResourceManager.GetString("RecordingProfileDetailViewModel_TitleField_Error", resourceCulture);
            }
        }

        public static string RecordingProfileView_Caption {
            get {
                return ResourceManager.GetString("RecordingProfileView_Caption", resourceCulture);
            }
        }

        public static string RecordingProfileView_Text {
            get {
                return ResourceManager.GetString("RecordingProfileView_Text", resourceCulture);
            }
        }

        public static string RecordingScheduleDetailView_DayColumn_Caption {
            get {
                return ResourceManager.GetString("RecordingScheduleDetailView_DayColumn_Caption", resourceCulture);
            }
        }

        public static string RecordingScheduleDetailView_ProfileIdColumn_Caption {
            get {
                return ResourceManager.GetString("RecordingScheduleDetailView_ProfileIdColumn_Caption", resourceCulture);
            }
        }

        public static string RecordingScheduleDetailView_TimeColumn_Caption {
            get {
                return ResourceManager.GetString("RecordingScheduleDetailView_TimeColumn_Caption", resourceCulture);
            }
        }

        public static string RecordingScheduleDetailViewModel_Schedule_item_Caption {
            get {
                return ResourceManager.GetString("RecordingScheduleDetailViewModel_Schedule_item_Caption", resourceCulture);
            }
        }

        public static string RecordingScheduleDetailViewModel_Schedule_item_DefaultCaption {
            get {
                return ResourceManager.GetString("RecordingScheduleDetailViewModel_Schedule_item_DefaultCaption", resourceCulture);
            }
        }

        public static string RecordingScheduleDetailViewModel_TitleField_Error {
            get {
                return ResourceManager.GetString("RecordingScheduleDetailViewModel_TitleField_Error", resourceCulture);
            }
        }

        public static string RecordingScheduleItemViewModel_Caption {
            get {
                return ResourceManager.GetString("RecordingScheduleItemViewModel_Caption", resourceCulture);
            }
        }

        public static string RecordingScheduleItemViewModel_RecordingProfileField_Error {
            get {
                return ResourceManager.GetString("RecordingScheduleItemViewModel_RecordingProfileField_Error", resourceCulture);
            }
        }

        public static string RecordingScheduleItemViewModel_RecordingProfileTitle_Empty {
            get {
                return ResourceManager.GetString("RecordingScheduleItemViewModel_RecordingProfileTitle_Empty", resourceCulture);
            }
        }

        public static string RecordingScheduleView_Caption {
            get {
                return ResourceManager.GetString("RecordingScheduleView_Caption", resourceCulture);
            }
        }

        public static string RecordingScheduleView_Text {
            get {
                return ResourceManager.GetString("RecordingScheduleView_Text", resourceCulture);
            }
        }

        public static string RecordingTableView_IdColumn_Caption {
            get {
                return ResourceManager.GetString("RecordingTableView_IdColumn_Caption", resourceCulture);
            }
        }

        public static string RecordingTableView_ImageColumn_Caption {
            get {
                return ResourceManager.GetString("RecordingTableView_ImageColumn_Caption", resourceCulture);
            }
        }

        public static string RecordingTableView_TitleColumn_Caption {
            get {
                return ResourceManager.GetString("RecordingTableView_TitleColumn_Caption", resourceCulture);
            }
        }

        public static string RecordingTableView_TypeColumn_Caption {
            get {
                return ResourceManager.GetString("RecordingTableView_TypeColumn_Caption", resourceCulture);
            }
        }

        public static string RecordingTableViewModel_Filters_RecordingConfig_Format {
            get {
                return ResourceManager.GetString("RecordingTableViewModel_Filters_RecordingConfig_Format", resourceCulture);
            }
        }

        public static string RecordingTableViewModel_Filters_RecordingProfile_Format {
            get {
                return ResourceManager.GetString("RecordingTableViewModel_Filters_RecordingProfile_Format", resourceCulture);
            }
        }

        public static string RecordingTableViewModel_Filters_RecordingSchedule_Format {
            get {
                return ResourceManager.GetString("RecordingTableViewModel_Filters_RecordingSchedule_Format", resourceCulture);
            }
        }

        public static string ResourceDisplayNameFormatter_Default {
            get {
                return ResourceManager.GetString("ResourceDisplayNameFormatter_Default", resourceCulture);
            }
        }

        public static string ResourceDisplayNameFormatter_Missing {
            get {
                return ResourceManager.GetString("ResourceDisplayNameFormatter_Missing", resourceCulture);
            }
        }

        public static string ResourceGridControl_TitleColumn_Caption {
            get {
                return ResourceManager.GetString("ResourceGridControl_TitleColumn_Caption", resourceCulture);
            }
        }

        public static string ResourceGridControl_TypeColumn_Caption {
            get {
                return ResourceManager.GetString("ResourceGridControl_TypeColumn_Caption", resourceCulture);
            }
        }

        public static string ResourceGridControl_UnboundColumnId_Caption {
            get {
                return ResourceManager.GetString("ResourceGridControl_UnboundColumnId_Caption", resourceCulture);
            }
        }

        public static string ResourceGroupDetailPageViewModel_TitleField_Error {
            get {
                return ResourceManager.GetString("ResourceGroupDetailPageViewModel_TitleField_Error", resourceCulture);
            }
        }

        public static string ResourceTableItem_ToString_Format {
            get {
                return ResourceManager.GetString("ResourceTableItem_ToString_Format", resourceCulture);
            }
        }

        public static string ResourceTableViewModel_Actions_AssignGroup {
            get {
                return ResourceManager.GetString("ResourceTableViewModel_Actions_AssignGroup", resourceCulture);
            }
        }

        public static string ResourceTableViewModel_Actions_Edit {
            get {
                return ResourceManager.GetString("ResourceTableViewModel_Actions_Edit", resourceCulture);
            }
        }

        public static string ResourceTableViewModel_Actions_RemoveFromGroup {
            get {
                return ResourceManager.GetString("ResourceTableViewModel_Actions_RemoveFromGroup", resourceCulture);
            }
        }

        public static string ResourceTableViewModel_DeleteSelected_Question_Title {
            get {
                return ResourceManager.GetString("ResourceTableViewModel_DeleteSelected_Question_Title", resourceCulture);
            }
        }

        public static string ResourceTableViewModel_DeleteSelected_QuestionPlural_Format {
            get {
                return ResourceManager.GetString("ResourceTableViewModel_DeleteSelected_QuestionPlural_Format", resourceCulture);
            }
        }

        public static string ResourceTableViewModel_DeleteSelected_QuestionSingular_Format {
            get {
                return ResourceManager.GetString("ResourceTableViewModel_DeleteSelected_QuestionSingular_Format", resourceCulture);
            }
        }

        public static string ResourceView_TitleColumn_Caption {
            get {
                return ResourceManager.GetString("ResourceView_TitleColumn_Caption", resourceCulture);
            }
        }

        public static string ResourceView_UnboundColumnImage_Caption {
            get {
                return ResourceManager.GetString("ResourceView_UnboundColumnImage_Caption", resourceCulture);
            }
        }

        public static string ResourceView_UnboundIdColumn_Caption {
            get {
                return ResourceManager.GetString("ResourceView_UnboundIdColumn_Caption", resourceCulture);
            }
        }

        public static string ResourceView_UnboundTypeColumn_Caption {
            get {
                return ResourceManager.GetString("ResourceView_UnboundTypeColumn_Caption", resourceCulture);
            }
        }

        public static string RetentionPageViewModel_Text {
            get {
                return ResourceManager.GetString("RetentionPageViewModel_Text", resourceCulture);
            }
        }

        public static string RulesView_EventColumn_Caption {
            get {
                return ResourceManager.GetString("RulesView_EventColumn_Caption", resourceCulture);
            }
        }

        public static string RulesView_RuleColumn_Caption {
            get {
                return ResourceManager.GetString("RulesView_RuleColumn_Caption", resourceCulture);
            }
        }

        public static string RuleWizardParamType_ChannelForCreateBookmark {
            get {
                return ResourceManager.GetString("RuleWizardParamType_ChannelForCreateBookmark", resourceCulture);
            }
        }

        public static string RuleWizardParamType_ChannelForSendEventToClient {
            get {
                return ResourceManager.GetString("RuleWizardParamType_ChannelForSendEventToClient", resourceCulture);
            }
        }

        public static string RuleWizardParamType_ChannelForSendMail {
            get {
                return ResourceManager.GetString("RuleWizardParamType_ChannelForSendMail", resourceCulture);
            }
        }

        public static string RuleWizardParamType_None {
            get {
                return ResourceManager.GetString("RuleWizardParamType_None", resourceCulture);
            }
        }

        public static string RunProgramActionDetailViewModel_FilePathField_Error {
            get {
                return ResourceManager.GetString("RunProgramActionDetailViewModel_FilePathField_Error", resourceCulture);
            }
        }

        public static string RunProgramActionDetailViewModel_GenerateTitle_Format {
            get {
                return ResourceManager.GetString("RunProgramActionDetailViewModel_GenerateTitle_Format", resourceCulture);
            }
        }

        public static string ScheduledEventDetailViewModel_GenerateTitle_Format {
            get {
                return ResourceManager.GetString("ScheduledEventDetailViewModel_GenerateTitle_Format", resourceCulture);
            }
        }

        public static string ScheduledEventItemViewModel_Caption {
            get {
                return ResourceManager.GetString("ScheduledEventItemViewModel_Caption", resourceCulture);
            }
        }

        public static string SendHttpRequestActionDetailViewModel_GenerateTitle_Format {
            get {
                return ResourceManager.GetString("SendHttpRequestActionDetailViewModel_GenerateTitle_Format", resourceCulture);
            }
        }

        public static string SendHttpRequestActionDetailViewModel_HostField_Error {
            get {
                return ResourceManager.GetString("SendHttpRequestActionDetailViewModel_HostField_Error", resourceCulture);
            }
        }

        public static string SendHttpRequestActionDetailViewModel_IsValidRequest_spaces {
            get {
                return ResourceManager.GetString("SendHttpRequestActionDetailViewModel_IsValidRequest_spaces", resourceCulture);
            }
        }

        public static string SendHttpRequestActionDetailViewModel_PortField_Error {
            get {
                return ResourceManager.GetString("SendHttpRequestActionDetailViewModel_PortField_Error", resourceCulture);
            }
        }

        public static string SendMailActionDetailViewModel_GenerateTitle_Format {
            get {
                return ResourceManager.GetString("SendMailActionDetailViewModel_GenerateTitle_Format", resourceCulture);
            }
        }

        public static string SendMailActionDetailViewModel_ToField_Error {
            get {
                return ResourceManager.GetString("SendMailActionDetailViewModel_ToField_Error", resourceCulture);
            }
        }

        public static string Server_Title_Default {
            get {
                return ResourceManager.GetString("Server_Title_Default", resourceCulture);
            }
        }

        public static string ServerAutoDiscoveryView_FoundServers_Caption {
            get {
                return ResourceManager.GetString("ServerAutoDiscoveryView_FoundServers_Caption", resourceCulture);
            }
        }

        public static string ServerAutoDiscoveryView_FoundServers_Text {
            get {
                return ResourceManager.GetString("ServerAutoDiscoveryView_FoundServers_Text", resourceCulture);
            }
        }

        public static string ServerAutoDiscoveryView_OkButton_Text {
            get {
                return ResourceManager.GetString("ServerAutoDiscoveryView_OkButton_Text", resourceCulture);
            }
        }

        public static string ServerAutoDiscoveryView_ServerParameters_Caption {
            get {
                return ResourceManager.GetString("ServerAutoDiscoveryView_ServerParameters_Caption", resourceCulture);
            }
        }

        public static string ServerAutoDiscoveryView_ServerParameters_Text {
            get {
                return ResourceManager.GetString("ServerAutoDiscoveryView_ServerParameters_Text", resourceCulture);
            }
        }

        public static string ServerAutoDiscoveryView_Text {
            get {
                return ResourceManager.GetString("ServerAutoDiscoveryView_Text", resourceCulture);
            }
        }

        public static string ServerAutoDiscoveryViewModel_Caption {
            get {
                return ResourceManager.GetString("ServerAutoDiscoveryViewModel_Caption", resourceCulture);
            }
        }

        public static string ServerAutoDiscoveryViewModel_StopScan_Message_Format {
            get {
                return ResourceManager.GetString("ServerAutoDiscoveryViewModel_StopScan_Message_Format", resourceCulture);
            }
        }

        public static string ServerConnectionLimitedViewModel_CYNOTECPortField_Error {
            get {
                return ResourceManager.GetString("ServerConnectionLimitedViewModel_CYNOTECPortField_Error", resourceCulture);
            }
        }

        public static string ServerConnectionView_HasNetwork_Caption {
            get {
                return ResourceManager.GetString("ServerConnectionView_HasNetwork_Caption", resourceCulture);
            }
        }

        public static string ServerConnectionView_HasNetwork_Description {
            get {
                return ResourceManager.GetString("ServerConnectionView_HasNetwork_Description", resourceCulture);
            }
        }

        public static string ServerConnectionView_HasNotNetwork_Caption {
            get {
                return ResourceManager.GetString("ServerConnectionView_HasNotNetwork_Caption", resourceCulture);
            }
        }

        public static string ServerConnectionView_HasNotNetwork_Description {
            get {
                return ResourceManager.GetString("ServerConnectionView_HasNotNetwork_Description", resourceCulture);
            }
        }

        public static string ServerConnectionViewModel_HttpPortField_Error {
            get {
                return ResourceManager.GetString("ServerConnectionViewModel_HttpPortField_Error", resourceCulture);
            }
        }

        public static string ServerConnectionViewModel_IPAddressField_Error {
            get {
                return ResourceManager.GetString("ServerConnectionViewModel_IPAddressField_Error", resourceCulture);
            }
        }

        public static string ServerConnectionViewModel_NetworkTitle {
            get {
                return ResourceManager.GetString("ServerConnectionViewModel_NetworkTitle", resourceCulture);
            }
        }

        public static string ServerConnectionViewModel_SNMPPortField_Error {
            get {
                return ResourceManager.GetString("ServerConnectionViewModel_SNMPPortField_Error", resourceCulture);
            }
        }

        public static string ServerConnectionViewModel_CYNOTECPortField_Error {
            get {
                return ResourceManager.GetString("ServerConnectionViewModel_CYNOTECPortField_Error", resourceCulture);
            }
        }

        public static string ServerDetailViewModel_ExecuteShowOpenVcaLicenseCommand_Title {
            get {
                return ResourceManager.GetString("ServerDetailViewModel_ExecuteShowOpenVcaLicenseCommand_Title", resourceCulture);
            }
        }

        public static string ServerDetailViewModel_TitleField_Error {
            get {
                return ResourceManager.GetString("ServerDetailViewModel_TitleField_Error", resourceCulture);
            }
        }

        public static string ServerModelHelpers_CsObjectInfos_New_action {
            get {
                return ResourceManager.GetString("ServerModelHelpers_CsObjectInfos_New_action", resourceCulture);
            }
        }

        public static string ServerModelHelpers_CsObjectInfos_New_channel {
            get {
                return ResourceManager.GetString("ServerModelHelpers_CsObjectInfos_New_channel", resourceCulture);
            }
        }

        public static string ServerModelHelpers_CsObjectInfos_New_channel_group {
            get {
                return ResourceManager.GetString("ServerModelHelpers_CsObjectInfos_New_channel_group", resourceCulture);
            }
        }
    }
}
