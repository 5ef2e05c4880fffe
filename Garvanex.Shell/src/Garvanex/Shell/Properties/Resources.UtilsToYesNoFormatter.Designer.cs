namespace Garvanex.Shell.Properties {
    
    
    public partial class Resources {
        
        public static string Utils_SelectExternalService_Caption {
            get {
                return ResourceManager.GetString("Utils_SelectExternalService_Caption", resourceCulture);
            }
        }
        
        public static string Utils_SelectExternalService_TableCaption {
            get {
                return ResourceManager.GetString("Utils_SelectExternalService_TableCaption", resourceCulture);
            }
        }
        
        public static string Utils_SelectExternalServiceGroup_Caption {
            get {
                return ResourceManager.GetString("Utils_SelectExternalServiceGroup_Caption", resourceCulture);
            }
        }
        
        public static string Utils_SelectExternalServiceGroup_TableCaption {
            get {
                return ResourceManager.GetString("Utils_SelectExternalServiceGroup_TableCaption", resourceCulture);
            }
        }
        
        public static string Utils_SelectFailoverCluster_Caption {
            get {
                return ResourceManager.GetString("Utils_SelectFailoverCluster_Caption", resourceCulture);
            }
        }
        
        public static string Utils_SelectFailoverCluster_TableCaption {
            get {
                return ResourceManager.GetString("Utils_SelectFailoverCluster_TableCaption", resourceCulture);
            }
        }
        
        public static string Utils_SelectFailoverServer_Caption {
            get {
                return ResourceManager.GetString("Utils_SelectFailoverServer_Caption", resourceCulture);
            }
        }
        
        public static string Utils_SelectMapForHighlighOnMapAction_Available_maps {
            get {
                return ResourceManager.GetString("Utils_SelectMapForHighlighOnMapAction_Available_maps", resourceCulture);
            }
        }
        
        public static string Utils_SelectMapForHighlighOnMapAction_Select_map {
            get {
                return ResourceManager.GetString("Utils_SelectMapForHighlighOnMapAction_Select_map", resourceCulture);
            }
        }
        
        public static string Utils_SelectNetwork_Caption {
            get {
                return ResourceManager.GetString("Utils_SelectNetwork_Caption", resourceCulture);
            }
        }
        
        public static string Utils_SelectNetwork_ResourceType_Network_Title {
            get {
                return ResourceManager.GetString("Utils_SelectNetwork_ResourceType_Network_Title", resourceCulture);
            }
        }
        
        public static string Utils_SelectNetwork_TableCaption {
            get {
                return ResourceManager.GetString("Utils_SelectNetwork_TableCaption", resourceCulture);
            }
        }
        
        public static string Utils_SelectOrganization_Caption {
            get {
                return ResourceManager.GetString("Utils_SelectOrganization_Caption", resourceCulture);
            }
        }
        
        public static string Utils_SelectOrganization_TableCaption {
            get {
                return ResourceManager.GetString("Utils_SelectOrganization_TableCaption", resourceCulture);
            }
        }
        
        public static string Utils_SelectRecordingConfig_Caption {
            get {
                return ResourceManager.GetString("Utils_SelectRecordingConfig_Caption", resourceCulture);
            }
        }
        
        public static string Utils_SelectRecordingConfig_TableCaption {
            get {
                return ResourceManager.GetString("Utils_SelectRecordingConfig_TableCaption", resourceCulture);
            }
        }
        
        public static string Utils_SelectRecordingProfile_Caption {
            get {
                return ResourceManager.GetString("Utils_SelectRecordingProfile_Caption", resourceCulture);
            }
        }
        
        public static string Utils_SelectRecordingProfile_TableCaption {
            get {
                return ResourceManager.GetString("Utils_SelectRecordingProfile_TableCaption", resourceCulture);
            }
        }
        
        public static string Utils_SelectRecordingProfileOrSchedule_Caption {
            get {
                return ResourceManager.GetString("Utils_SelectRecordingProfileOrSchedule_Caption", resourceCulture);
            }
        }
        
        public static string Utils_SelectRecordingProfileOrSchedule_TableCaption {
            get {
                return ResourceManager.GetString("Utils_SelectRecordingProfileOrSchedule_TableCaption", resourceCulture);
            }
        }
        
        public static string Utils_SelectServer_Caption {
            get {
                return ResourceManager.GetString("Utils_SelectServer_Caption", resourceCulture);
            }
        }
        
        public static string Utils_SelectServerStorageId_TableCaption {
            get {
                return ResourceManager.GetString("Utils_SelectServerStorageId_TableCaption", resourceCulture);
            }
        }
        
        public static string Utils_SelectServerStorageId_ViewCaption {
            get {
                return ResourceManager.GetString("Utils_SelectServerStorageId_ViewCaption", resourceCulture);
            }
        }
        
        public static string Utils_SelectUserOrUserGroup_Caption {
            get {
                return ResourceManager.GetString("Utils_SelectUserOrUserGroup_Caption", resourceCulture);
            }
        }
        
        public static string Utils_SelectUserOrUserGroup_TableCaption {
            get {
                return ResourceManager.GetString("Utils_SelectUserOrUserGroup_TableCaption", resourceCulture);
            }
        }
        
        public static string Utils_SelectUserOrUserGroup_Title_None {
            get {
                return ResourceManager.GetString("Utils_SelectUserOrUserGroup_Title_None", resourceCulture);
            }
        }
        
        public static string Utils_SelectVideoWallForPopupObjectAction_Available_videowalls {
            get {
                return ResourceManager.GetString("Utils_SelectVideoWallForPopupObjectAction_Available_videowalls", resourceCulture);
            }
        }
        
        public static string Utils_SelectVideoWallForPopupObjectAction_Select_videowall {
            get {
                return ResourceManager.GetString("Utils_SelectVideoWallForPopupObjectAction_Select_videowall", resourceCulture);
            }
        }
        
        public static string Utils_TableCaption_AvailableResources {
            get {
                return ResourceManager.GetString("Utils_TableCaption_AvailableResources", resourceCulture);
            }
        }
        
        public static string Utils_UpdateObjects_Error {
            get {
                return ResourceManager.GetString("Utils_UpdateObjects_Error", resourceCulture);
            }
        }
        
        public static string Utils_UpdateObjects_Error_Text {
            get {
                return ResourceManager.GetString("Utils_UpdateObjects_Error_Text", resourceCulture);
            }
        }
        
        public static string Utils_UpdateObjects_OperationType_Default {
            get {
                return ResourceManager.GetString("Utils_UpdateObjects_OperationType_Default", resourceCulture);
            }
        }
        
        public static string Utils_UpdateObjects_OperationType_Delete {
            get {
                return ResourceManager.GetString("Utils_UpdateObjects_OperationType_Delete", resourceCulture);
            }
        }
        
        public static string Utils_UpdateObjects_OperationType_New {
            get {
                return ResourceManager.GetString("Utils_UpdateObjects_OperationType_New", resourceCulture);
            }
        }
        
        public static string Utils_UpdateObjects_OperationType_Update {
            get {
                return ResourceManager.GetString("Utils_UpdateObjects_OperationType_Update", resourceCulture);
            }
        }
        
        public static string Utils_UpdateObjects_RequestOperationType_IsNew_NoResource_Format {
            get {
                return ResourceManager.GetString("Utils_UpdateObjects_RequestOperationType_IsNew_NoResource_Format", resourceCulture);
            }
        }
        
        public static string Utils_UpdateObjects_RequestOperationType_IsNew_Resource_Format {
            get {
                return ResourceManager.GetString("Utils_UpdateObjects_RequestOperationType_IsNew_Resource_Format", resourceCulture);
            }
        }
        
        public static string Utils_UpdateObjects_RequestOperationType_NotNew_NoResource_Format {
            get {
                return ResourceManager.GetString("Utils_UpdateObjects_RequestOperationType_NotNew_NoResource_Format", resourceCulture);
            }
        }
        
        public static string Utils_UpdateObjects_RequestOperationType_NotNew_Resource_Format {
            get {
                return ResourceManager.GetString("Utils_UpdateObjects_RequestOperationType_NotNew_Resource_Format", resourceCulture);
            }
        }
        
        public static string Utils_UpdateObjects_Server_Error {
            get {
                return ResourceManager.GetString("Utils_UpdateObjects_Server_Error", resourceCulture);
            }
        }
        
        public static string Validation_FieldValueMustBeInRangeFormat {
            get {
                return ResourceManager.GetString("Validation_FieldValueMustBeInRangeFormat", resourceCulture);
            }
        }
        
        public static string VcaEventDetailViewModel_GenerateTitle_Format {
            get {
                return ResourceManager.GetString("VcaEventDetailViewModel_GenerateTitle_Format", resourceCulture);
            }
        }
        
        public static string VersionableCsObjectTableItem_ToString_Format {
            get {
                return ResourceManager.GetString("VersionableCsObjectTableItem_ToString_Format", resourceCulture);
            }
        }
        
        public static string VersionableCsObjectTableViewModel_Filters_IsCreated_Format {
            get {
                return ResourceManager.GetString("VersionableCsObjectTableViewModel_Filters_IsCreated_Format", resourceCulture);
            }
        }
        
        public static string VersionableCsObjectTableViewModel_Filters_IsUpdated_Format {
            get {
                return ResourceManager.GetString("VersionableCsObjectTableViewModel_Filters_IsUpdated_Format", resourceCulture);
            }
        }
        
        public static string VideoWallDetailViewModel_OrganizationTitle_Empty {
            get {
                return ResourceManager.GetString("VideoWallDetailViewModel_OrganizationTitle_Empty", resourceCulture);
            }
        }
        
        public static string VideoWallDetailViewModel_SelectionText_Format {
            get {
                return ResourceManager.GetString("VideoWallDetailViewModel_SelectionText_Format", resourceCulture);
            }
        }
        
        public static string VideoWallDetailViewModel_TitleField_Error {
            get {
                return ResourceManager.GetString("VideoWallDetailViewModel_TitleField_Error", resourceCulture);
            }
        }
        
        public static string VideoWalls_Title_Default {
            get {
                return ResourceManager.GetString("VideoWalls_Title_Default", resourceCulture);
            }
        }
        
        public static string VideoWallsTableItem_Matrix_DefaultFormat {
            get {
                return ResourceManager.GetString("VideoWallsTableItem_Matrix_DefaultFormat", resourceCulture);
            }
        }
        
        public static string VideoWallsTableItem_Matrix_Format {
            get {
                return ResourceManager.GetString("VideoWallsTableItem_Matrix_Format", resourceCulture);
            }
        }
        
        public static string VideoWallsTableView_IdColumn_Caption {
            get {
                return ResourceManager.GetString("VideoWallsTableView_IdColumn_Caption", resourceCulture);
            }
        }
        
        public static string VideoWallsTableView_ImageColumn_Caption {
            get {
                return ResourceManager.GetString("VideoWallsTableView_ImageColumn_Caption", resourceCulture);
            }
        }
        
        public static string VideoWallsTableView_MatrixColumn_Caption {
            get {
                return ResourceManager.GetString("VideoWallsTableView_MatrixColumn_Caption", resourceCulture);
            }
        }
        
        public static string VideoWallsTableView_Monitoring_IdColumn_Caption {
            get {
                return ResourceManager.GetString("VideoWallsTableView_Monitoring_IdColumn_Caption", resourceCulture);
            }
        }
        
        public static string VideoWallsTableView_Monitoring_ImageColumn_Caption {
            get {
                return ResourceManager.GetString("VideoWallsTableView_Monitoring_ImageColumn_Caption", resourceCulture);
            }
        }
        
        public static string VideoWallsTableView_Monitoring_RemoteAddressColumn_Caption {
            get {
                return ResourceManager.GetString("VideoWallsTableView_Monitoring_RemoteAddressColumn_Caption", resourceCulture);
            }
        }
        
        public static string VideoWallsTableView_Monitoring_ScreenGuidColumn_Caption {
            get {
                return ResourceManager.GetString("VideoWallsTableView_Monitoring_ScreenGuidColumn_Caption", resourceCulture);
            }
        }
        
        public static string VideoWallsTableView_Monitoring_TitleColumn_Caption {
            get {
                return ResourceManager.GetString("VideoWallsTableView_Monitoring_TitleColumn_Caption", resourceCulture);
            }
        }
        
        public static string VideoWallsTableView_Monitoring_UserIdColumn_Caption {
            get {
                return ResourceManager.GetString("VideoWallsTableView_Monitoring_UserIdColumn_Caption", resourceCulture);
            }
        }
        
        public static string VideoWallsTableView_OrganizationTitleColumn_Caption {
            get {
                return ResourceManager.GetString("VideoWallsTableView_OrganizationTitleColumn_Caption", resourceCulture);
            }
        }
        
        public static string VideoWallsTableView_ScreenCountColumn_Caption {
            get {
                return ResourceManager.GetString("VideoWallsTableView_ScreenCountColumn_Caption", resourceCulture);
            }
        }
        
        public static string VideoWallsTableView_TableViewBanner_Infomration_Content {
            get {
                return ResourceManager.GetString("VideoWallsTableView_TableViewBanner_Infomration_Content", resourceCulture);
            }
        }
        
        public static string VideoWallsTableView_TableViewBanner_Limitiation_Content {
            get {
                return ResourceManager.GetString("VideoWallsTableView_TableViewBanner_Limitiation_Content", resourceCulture);
            }
        }
        
        public static string VideoWallsTableView_TitleColumn_Caption {
            get {
                return ResourceManager.GetString("VideoWallsTableView_TitleColumn_Caption", resourceCulture);
            }
        }
        
        public static string VideoWallsTableViewModel_Filters_VideoWall_Format {
            get {
                return ResourceManager.GetString("VideoWallsTableViewModel_Filters_VideoWall_Format", resourceCulture);
            }
        }
        
        public static string VideoWallsTableViewModel_Filters_VideoWallGroup_Format {
            get {
                return ResourceManager.GetString("VideoWallsTableViewModel_Filters_VideoWallGroup_Format", resourceCulture);
            }
        }
        
        public static string VideoWallView_Caption {
            get {
                return ResourceManager.GetString("VideoWallView_Caption", resourceCulture);
            }
        }
        
        public static string VideoWallView_Text {
            get {
                return ResourceManager.GetString("VideoWallView_Text", resourceCulture);
            }
        }
        
        public static string ViewType_Actions {
            get {
                return ResourceManager.GetString("ViewType_Actions", resourceCulture);
            }
        }
        
        public static string ViewType_AuditJournalServers {
            get {
                return ResourceManager.GetString("ViewType_AuditJournalServers", resourceCulture);
            }
        }
        
        public static string ViewType_AuditJournalUsers {
            get {
                return ResourceManager.GetString("ViewType_AuditJournalUsers", resourceCulture);
            }
        }
        
        public static string ViewType_Channels {
            get {
                return ResourceManager.GetString("ViewType_Channels", resourceCulture);
            }
        }
        
        public static string ViewType_DataSources {
            get {
                return ResourceManager.GetString("ViewType_DataSources", resourceCulture);
            }
        }
        
        public static string ViewType_Devices {
            get {
                return ResourceManager.GetString("ViewType_Devices", resourceCulture);
            }
        }
        
        public static string ViewType_EventActionRules {
            get {
                return ResourceManager.GetString("ViewType_EventActionRules", resourceCulture);
            }
        }
        
        public static string ViewType_EventConditions {
            get {
                return ResourceManager.GetString("ViewType_EventConditions", resourceCulture);
            }
        }
        
        public static string ViewType_Events {
            get {
                return ResourceManager.GetString("ViewType_Events", resourceCulture);
            }
        }
        
        public static string ViewType_EventSchedules {
            get {
                return ResourceManager.GetString("ViewType_EventSchedules", resourceCulture);
            }
        }
        
        public static string ViewType_ExternalServices {
            get {
                return ResourceManager.GetString("ViewType_ExternalServices", resourceCulture);
            }
        }
        
        public static string ViewType_FailoverClusters {
            get {
                return ResourceManager.GetString("ViewType_FailoverClusters", resourceCulture);
            }
        }
        
        public static string ViewType_GlobalEvents {
            get {
                return ResourceManager.GetString("ViewType_GlobalEvents", resourceCulture);
            }
        }
        
        public static string ViewType_Layouts {
            get {
                return ResourceManager.GetString("ViewType_Layouts", resourceCulture);
            }
        }
        
        public static string ViewType_LayoutTemplates {
            get {
                return ResourceManager.GetString("ViewType_LayoutTemplates", resourceCulture);
            }
        }
        
        public static string ViewType_MailServers {
            get {
                return ResourceManager.GetString("ViewType_MailServers", resourceCulture);
            }
        }
        
        public static string ViewType_Maps {
            get {
                return ResourceManager.GetString("ViewType_Maps", resourceCulture);
            }
        }
        
        public static string ViewType_MonitorArchiveStats {
            get {
                return ResourceManager.GetString("ViewType_MonitorArchiveStats", resourceCulture);
            }
        }
        
        public static string ViewType_MonitorChannels {
            get {
                return ResourceManager.GetString("ViewType_MonitorChannels", resourceCulture);
            }
        }
        
        public static string ViewType_MonitorDevices {
            get {
                return ResourceManager.GetString("ViewType_MonitorDevices", resourceCulture);
            }
        }
        
        public static string ViewType_MonitorServers {
            get {
                return ResourceManager.GetString("ViewType_MonitorServers", resourceCulture);
            }
        }
        
        public static string ViewType_MonitorStorages {
            get {
                return ResourceManager.GetString("ViewType_MonitorStorages", resourceCulture);
            }
        }
        
        public static string ViewType_MonitorTracks {
            get {
                return ResourceManager.GetString("ViewType_MonitorTracks", resourceCulture);
            }
        }
        
        public static string ViewType_MonitorUserSessions {
            get {
                return ResourceManager.GetString("ViewType_MonitorUserSessions", resourceCulture);
            }
        }
        
        public static string ViewType_MonitorVideoWalls {
            get {
                return ResourceManager.GetString("ViewType_MonitorVideoWalls", resourceCulture);
            }
        }
        
        public static string ViewType_Networks {
            get {
                return ResourceManager.GetString("ViewType_Networks", resourceCulture);
            }
        }
        
        public static string ViewType_Organizations {
            get {
                return ResourceManager.GetString("ViewType_Organizations", resourceCulture);
            }
        }
        
        public static string ViewType_Recording {
            get {
                return ResourceManager.GetString("ViewType_Recording", resourceCulture);
            }
        }
        
        public static string ViewType_Servers {
            get {
                return ResourceManager.GetString("ViewType_Servers", resourceCulture);
            }
        }
        
        public static string ViewType_Servers2 {
            get {
                return ResourceManager.GetString("ViewType_Servers2", resourceCulture);
            }
        }
        
        public static string ViewType_SharedChannels {
            get {
                return ResourceManager.GetString("ViewType_SharedChannels", resourceCulture);
            }
        }
        
        public static string ViewType_UserButtons {
            get {
                return ResourceManager.GetString("ViewType_UserButtons", resourceCulture);
            }
        }
        
        public static string ViewType_Users {
            get {
                return ResourceManager.GetString("ViewType_Users", resourceCulture);
            }
        }
        
        public static string ViewType_VideoWalls {
            get {
                return ResourceManager.GetString("ViewType_VideoWalls", resourceCulture);
            }
        }
        
        public static string ViewType_VisualGroups {
            get {
                return ResourceManager.GetString("ViewType_VisualGroups", resourceCulture);
            }
        }
        
        public static string VisualGroupsTableView_IdColumn_Caption {
            get {
                return ResourceManager.GetString("VisualGroupsTableView_IdColumn_Caption", resourceCulture);
            }
        }
        
        public static string VisualGroupsTableView_ImageColumn_Caption {
            get {
                return ResourceManager.GetString("VisualGroupsTableView_ImageColumn_Caption", resourceCulture);
            }
        }
        
        public static string VisualGroupsTableView_TableViewBanner_Infomration_Content {
            get {
                return ResourceManager.GetString("VisualGroupsTableView_TableViewBanner_Infomration_Content", resourceCulture);
            }
        }
        
        public static string VisualGroupsTableView_TableViewBanner_Limitiation_Content {
            get {
                return ResourceManager.GetString("VisualGroupsTableView_TableViewBanner_Limitiation_Content", resourceCulture);
            }
        }
        
        public static string VisualGroupsTableView_TitleColumn_Caption {
            get {
                return ResourceManager.GetString("VisualGroupsTableView_TitleColumn_Caption", resourceCulture);
            }
        }
        
        public static string VisualGroupsTableViewModel_Actions_CreateVisualGroup_Text {
            get {
                return ResourceManager.GetString("VisualGroupsTableViewModel_Actions_CreateVisualGroup_Text", resourceCulture);
            }
        }
        
        public static string WatchdogView_poolNonpagedMemoryInfo_Caption {
            get {
                return ResourceManager.GetString("WatchdogView_poolNonpagedMemoryInfo_Caption", resourceCulture);
            }
        }
        
        public static string WatchdogView_poolNonpagedMemoryInfo_Heading {
            get {
                return ResourceManager.GetString("WatchdogView_poolNonpagedMemoryInfo_Heading", resourceCulture);
            }
        }
        
        public static string WatchdogView_poolNonpagedMemoryInfo_Text {
            get {
                return ResourceManager.GetString("WatchdogView_poolNonpagedMemoryInfo_Text", resourceCulture);
            }
        }
        
        public static string WatchdogView_privateMemoryInfo_Caption {
            get {
                return ResourceManager.GetString("WatchdogView_privateMemoryInfo_Caption", resourceCulture);
            }
        }
        
        public static string WatchdogView_privateMemoryInfo_Heading {
            get {
                return ResourceManager.GetString("WatchdogView_privateMemoryInfo_Heading", resourceCulture);
            }
        }
        
        public static string WatchdogView_privateMemoryInfo_Text {
            get {
                return ResourceManager.GetString("WatchdogView_privateMemoryInfo_Text", resourceCulture);
            }
        }
        
        public static string WatchdogView_systemCommittedMemoryInfo_Caption {
            get {
                return ResourceManager.GetString("WatchdogView_systemCommittedMemoryInfo_Caption", resourceCulture);
            }
        }
        
        public static string WatchdogView_systemCommittedMemoryInfo_Heading {
            get {
                return ResourceManager.GetString("WatchdogView_systemCommittedMemoryInfo_Heading", resourceCulture);
            }
        }
        
        public static string WatchdogView_systemCommittedMemoryInfo_Text {
            get {
                return ResourceManager.GetString("WatchdogView_systemCommittedMemoryInfo_Text", resourceCulture);
            }
        }
        
        public static string WatchdogView_virtualMemoryInfo_Caption {
            get {
                return ResourceManager.GetString("WatchdogView_virtualMemoryInfo_Caption", resourceCulture);
            }
        }
        
        public static string WatchdogView_virtualMemoryInfo_Heading {
            get {
                return ResourceManager.GetString("WatchdogView_virtualMemoryInfo_Heading", resourceCulture);
            }
        }
        
        public static string WatchdogView_virtualMemoryInfo_Text {
            get {
                return ResourceManager.GetString("WatchdogView_virtualMemoryInfo_Text", resourceCulture);
            }
        }
        
        public static string WatchdogViewModel_GraceIntervalField_Error {
            get {
                return ResourceManager.GetString("WatchdogViewModel_GraceIntervalField_Error", resourceCulture);
            }
        }
        
        public static string WatchdogViewModel_MaximumAllowedField_Negative_Error {
            get {
                return ResourceManager.GetString("WatchdogViewModel_MaximumAllowedField_Negative_Error", resourceCulture);
            }
        }
        
        public static string WatchdogViewModel_MaximumAllowedField_Range_Error {
            get {
                return ResourceManager.GetString("WatchdogViewModel_MaximumAllowedField_Range_Error", resourceCulture);
            }
        }
        
        public static string WatchdogViewModel_NumbeOfFailuresToRebootField_Negative_Error {
            get {
                return ResourceManager.GetString("WatchdogViewModel_NumbeOfFailuresToRebootField_Negative_Error", resourceCulture);
            }
        }
        
        public static string WatchdogViewModel_RebootIntervalField_Negative_Error {
            get {
                return ResourceManager.GetString("WatchdogViewModel_RebootIntervalField_Negative_Error", resourceCulture);
            }
        }
        
        public static string WatchdogViewModel_RestartIntervalField_Negative_Error {
            get {
                return ResourceManager.GetString("WatchdogViewModel_RestartIntervalField_Negative_Error", resourceCulture);
            }
        }
        
        public static string WizardStepViewModel_Run_Question_Format {
            get {
                return ResourceManager.GetString("WizardStepViewModel_Run_Question_Format", resourceCulture);
            }
        }
        
        public static string WizardStepViewModel_WizardStepState_Cancelled_Format {
            get {
                return ResourceManager.GetString("WizardStepViewModel_WizardStepState_Cancelled_Format", resourceCulture);
            }
        }
        
        public static string WizardStepViewModel_WizardStepState_Completed_Format {
            get {
                return ResourceManager.GetString("WizardStepViewModel_WizardStepState_Completed_Format", resourceCulture);
            }
        }
        
        public static string WizardStepViewModel_WizardStepState_Failed_Format {
            get {
                return ResourceManager.GetString("WizardStepViewModel_WizardStepState_Failed_Format", resourceCulture);
            }
        }
        
        public static string WizardViewModel_AdvanceStep_Header_Format {
            get {
                return ResourceManager.GetString("WizardViewModel_AdvanceStep_Header_Format", resourceCulture);
            }
        }
        
        public static string WizardViewModel_SetIndex_CurrentStepDescription {
            get {
                return ResourceManager.GetString("WizardViewModel_SetIndex_CurrentStepDescription", resourceCulture);
            }
        }
        
        public static string WizardViewModel_SetIndex_CurrentStepText {
            get {
                return ResourceManager.GetString("WizardViewModel_SetIndex_CurrentStepText", resourceCulture);
            }
        }
        
        public static string WizardViewModel_SetIndex_CurrentStepText_Format {
            get {
                return ResourceManager.GetString("WizardViewModel_SetIndex_CurrentStepText_Format", resourceCulture);
            }
        }
        
        public static string WizardViewModel_SetIndex_ExitText {
            get {
                return ResourceManager.GetString("WizardViewModel_SetIndex_ExitText", resourceCulture);
            }
        }
        
        public static string WizardViewModel_Start_ExitText {
            get {
                return ResourceManager.GetString("WizardViewModel_Start_ExitText", resourceCulture);
            }
        }
        
        public static string WizardViewModel_Start_Header {
            get {
                return ResourceManager.GetString("WizardViewModel_Start_Header", resourceCulture);
            }
        }
        
        public static string WriteToApplicationLogActionDetailViewModel_GenerateTitle_Format {
            get {
                return ResourceManager.GetString("WriteToApplicationLogActionDetailViewModel_GenerateTitle_Format", resourceCulture);
            }
        }
        
        public static string WriteToApplicationLogActionDetailViewModel_LogMessageField_Error {
            get {
                return ResourceManager.GetString("WriteToApplicationLogActionDetailViewModel_LogMessageField_Error", resourceCulture);
            }
        }
        
        public static string WriteToAuditLogActionDetailViewModel_GenerateTitle_Format {
            get {
                return ResourceManager.GetString("WriteToAuditLogActionDetailViewModel_GenerateTitle_Format", resourceCulture);
            }
        }
        
        public static string WriteToAuditLogActionDetailViewModel_LogMessageField_Error {
            get {
                return ResourceManager.GetString("WriteToAuditLogActionDetailViewModel_LogMessageField_Error", resourceCulture);
            }
        }
        
        public static string YesNoFormatter_Format_no {
            get {
                return ResourceManager.GetString("YesNoFormatter_Format_no", resourceCulture);
            }
        }
        
        public static string YesNoFormatter_Format_yes {
            get {
                return ResourceManager.GetString("YesNoFormatter_Format_yes", resourceCulture);
            }
        }
    }
}
