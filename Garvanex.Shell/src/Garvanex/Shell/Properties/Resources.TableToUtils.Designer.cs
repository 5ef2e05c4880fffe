namespace Garvanex.Shell.Properties {
    public partial class Resources {
        
        public static string Table_TypeColumn_Caption {
            get {
                return ResourceManager.GetString("Table_TypeColumn_Caption", resourceCulture);
            }
        }
        
        public static string TableItemStatus_Critical {
            get {
                return ResourceManager.GetString("TableItemStatus_Critical", resourceCulture);
            }
        }
        
        public static string TableItemStatus_Disabled {
            get {
                return ResourceManager.GetString("TableItemStatus_Disabled", resourceCulture);
            }
        }
        
        public static string TableItemStatus_None {
            get {
                return ResourceManager.GetString("TableItemStatus_None", resourceCulture);
            }
        }
        
        public static string TableItemStatus_Success {
            get {
                return ResourceManager.GetString("TableItemStatus_Success", resourceCulture);
            }
        }
        
        public static string TableItemStatus_Unknown {
            get {
                return ResourceManager.GetString("TableItemStatus_Unknown", resourceCulture);
            }
        }
        
        public static string TableView_Progress_Caption {
            get {
                return ResourceManager.GetString("TableView_Progress_Caption", resourceCulture);
            }
        }
        
        public static string TableView_Progress_Description {
            get {
                return ResourceManager.GetString("TableView_Progress_Description", resourceCulture);
            }
        }
        
        public static string TableViewModel_ClearAllFilters_Text {
            get {
                return ResourceManager.GetString("TableViewModel_ClearAllFilters_Text", resourceCulture);
            }
        }
        
        public static string TableViewModel_ClearSelection_Text {
            get {
                return ResourceManager.GetString("TableViewModel_ClearSelection_Text", resourceCulture);
            }
        }
        
        public static string TableViewModel_RefreshFilters_Text_Format {
            get {
                return ResourceManager.GetString("TableViewModel_RefreshFilters_Text_Format", resourceCulture);
            }
        }
        
        public static string TableViewModel_SelectedCount_Format {
            get {
                return ResourceManager.GetString("TableViewModel_SelectedCount_Format", resourceCulture);
            }
        }
        
        public static string TracksTableView_Channel_Column {
            get {
                return ResourceManager.GetString("TracksTableView_Channel_Column", resourceCulture);
            }
        }
        
        public static string TracksTableView_Device_Column {
            get {
                return ResourceManager.GetString("TracksTableView_Device_Column", resourceCulture);
            }
        }
        
        public static string TracksTableView_Information_Column {
            get {
                return ResourceManager.GetString("TracksTableView_Information_Column", resourceCulture);
            }
        }
        
        public static string TracksTableView_Recording_directory_Column {
            get {
                return ResourceManager.GetString("TracksTableView_Recording_directory_Column", resourceCulture);
            }
        }
        
        public static string TracksTableView_Recording_storage_Column {
            get {
                return ResourceManager.GetString("TracksTableView_Recording_storage_Column", resourceCulture);
            }
        }
        
        public static string TracksTableView_Server_Column {
            get {
                return ResourceManager.GetString("TracksTableView_Server_Column", resourceCulture);
            }
        }
        
        public static string TracksTableView_Status_Column {
            get {
                return ResourceManager.GetString("TracksTableView_Status_Column", resourceCulture);
            }
        }
        
        public static string TracksTableView_Status_time_Column {
            get {
                return ResourceManager.GetString("TracksTableView_Status_time_Column", resourceCulture);
            }
        }
        
        public static string TracksTableView_Stream_type_Column {
            get {
                return ResourceManager.GetString("TracksTableView_Stream_type_Column", resourceCulture);
            }
        }
        
        public static string UiProperties_Center {
            get {
                return ResourceManager.GetString("UiProperties_Center", resourceCulture);
            }
        }
        
        public static string UiProperties_Coordinate {
            get {
                return ResourceManager.GetString("UiProperties_Coordinate", resourceCulture);
            }
        }
        
        public static string UiProperties_LineCount_DisplayName {
            get {
                return ResourceManager.GetString("UiProperties_LineCount_DisplayName", resourceCulture);
            }
        }
        
        public static string UiProperties_Location_DisplayName {
            get {
                return ResourceManager.GetString("UiProperties_Location_DisplayName", resourceCulture);
            }
        }
        
        public static string UiProperties_Locked {
            get {
                return ResourceManager.GetString("UiProperties_Locked", resourceCulture);
            }
        }
        
        public static string UiProperties_Size_DisplayName {
            get {
                return ResourceManager.GetString("UiProperties_Size_DisplayName", resourceCulture);
            }
        }
        
        public static string UiProperties_TimeoutSeconds_DisplayName {
            get {
                return ResourceManager.GetString("UiProperties_TimeoutSeconds_DisplayName", resourceCulture);
            }
        }
        
        public static string UiProperties_Zoom {
            get {
                return ResourceManager.GetString("UiProperties_Zoom", resourceCulture);
            }
        }
        
        public static string UpgradeSettingsPageViewModel_Text {
            get {
                return ResourceManager.GetString("UpgradeSettingsPageViewModel_Text", resourceCulture);
            }
        }
        
        public static string UpgradeSettingsView_CancelButtonText {
            get {
                return ResourceManager.GetString("UpgradeSettingsView_CancelButtonText", resourceCulture);
            }
        }
        
        public static string UpgradeSettingsView_OkButtonText {
            get {
                return ResourceManager.GetString("UpgradeSettingsView_OkButtonText", resourceCulture);
            }
        }
        
        public static string UpgradeSettingsViewModel_Caption {
            get {
                return ResourceManager.GetString("UpgradeSettingsViewModel_Caption", resourceCulture);
            }
        }
        
        public static string UpgradeSettingsViewModel_UpgradeSettingsViewModel_UpgradeTasks {
            get {
                return ResourceManager.GetString("UpgradeSettingsViewModel_UpgradeSettingsViewModel_UpgradeTasks", resourceCulture);
            }
        }
        
        public static string UpgradeTaskGridItem_Update_Unknown {
            get {
                return ResourceManager.GetString("UpgradeTaskGridItem_Update_Unknown", resourceCulture);
            }
        }
        
        public static string UpgradeTasksTableView_ConnectionColumn {
            get {
                return ResourceManager.GetString("UpgradeTasksTableView_ConnectionColumn", resourceCulture);
            }
        }
        
        public static string UpgradeTasksTableView_IdColumn {
            get {
                return ResourceManager.GetString("UpgradeTasksTableView_IdColumn", resourceCulture);
            }
        }
        
        public static string UpgradeTasksTableView_ProductArchitcureColumn {
            get {
                return ResourceManager.GetString("UpgradeTasksTableView_ProductArchitcureColumn", resourceCulture);
            }
        }
        
        public static string UpgradeTasksTableView_ProductVersionColumn {
            get {
                return ResourceManager.GetString("UpgradeTasksTableView_ProductVersionColumn", resourceCulture);
            }
        }
        
        public static string UpgradeTasksTableView_ProgressColumn {
            get {
                return ResourceManager.GetString("UpgradeTasksTableView_ProgressColumn", resourceCulture);
            }
        }
        
        public static string UpgradeTasksTableView_TargetVersionColumn {
            get {
                return ResourceManager.GetString("UpgradeTasksTableView_TargetVersionColumn", resourceCulture);
            }
        }
        
        public static string UpgradeTasksTableView_TitleColumn {
            get {
                return ResourceManager.GetString("UpgradeTasksTableView_TitleColumn", resourceCulture);
            }
        }
        
        public static string UpgradeTasksTableView_UpgradeStatusColumn {
            get {
                return ResourceManager.GetString("UpgradeTasksTableView_UpgradeStatusColumn", resourceCulture);
            }
        }
        
        public static string UpgradeTasksTableView_UpgradeStatusTextColumn {
            get {
                return ResourceManager.GetString("UpgradeTasksTableView_UpgradeStatusTextColumn", resourceCulture);
            }
        }
        
        public static string UpgradeTasksTableViewModel_ExecuteResetConfigurationCommand_Caption {
            get {
                return ResourceManager.GetString("UpgradeTasksTableViewModel_ExecuteResetConfigurationCommand_Caption", resourceCulture);
            }
        }
        
        public static string UpgradeTasksTableViewModel_ExecuteResetConfigurationCommand_Description {
            get {
                return ResourceManager.GetString("UpgradeTasksTableViewModel_ExecuteResetConfigurationCommand_Description", resourceCulture);
            }
        }
        
        public static string UpgradeTasksTableViewModel_ExecuteResetConfigurationCommand_Question {
            get {
                return ResourceManager.GetString("UpgradeTasksTableViewModel_ExecuteResetConfigurationCommand_Question", resourceCulture);
            }
        }
        
        public static string User_Title_Default {
            get {
                return ResourceManager.GetString("User_Title_Default", resourceCulture);
            }
        }
        
        public static string UserButtonDetailViewModel_TitleField_Error {
            get {
                return ResourceManager.GetString("UserButtonDetailViewModel_TitleField_Error", resourceCulture);
            }
        }
        
        public static string UserButtonEditor_DefaultTitle {
            get {
                return ResourceManager.GetString("UserButtonEditor_DefaultTitle", resourceCulture);
            }
        }
        
        public static string UserButtonEditor_SelectAddableResource_Caption {
            get {
                return ResourceManager.GetString("UserButtonEditor_SelectAddableResource_Caption", resourceCulture);
            }
        }
        
        public static string UserButtonEditor_SelectAddableResource_TableCaption {
            get {
                return ResourceManager.GetString("UserButtonEditor_SelectAddableResource_TableCaption", resourceCulture);
            }
        }
        
        public static string UserButtonsTableView_IdColumn_Caption {
            get {
                return ResourceManager.GetString("UserButtonsTableView_IdColumn_Caption", resourceCulture);
            }
        }
        
        public static string UserButtonsTableView_ImageColumn_Caption {
            get {
                return ResourceManager.GetString("UserButtonsTableView_ImageColumn_Caption", resourceCulture);
            }
        }
        
        public static string UserButtonsTableView_OrganizationTitleColumn_Caption {
            get {
                return ResourceManager.GetString("UserButtonsTableView_OrganizationTitleColumn_Caption", resourceCulture);
            }
        }
        
        public static string UserButtonsTableView_TableViewBanner_Infomration_Content {
            get {
                return ResourceManager.GetString("UserButtonsTableView_TableViewBanner_Infomration_Content", resourceCulture);
            }
        }
        
        public static string UserButtonsTableView_TableViewBanner_Limitiation_Content {
            get {
                return ResourceManager.GetString("UserButtonsTableView_TableViewBanner_Limitiation_Content", resourceCulture);
            }
        }
        
        public static string UserButtonsTableView_TitleColumn_Caption {
            get {
                return ResourceManager.GetString("UserButtonsTableView_TitleColumn_Caption", resourceCulture);
            }
        }
        
        public static string UserButtonsTableViewModel_Filters_UserButton_Format {
            get {
                return ResourceManager.GetString("UserButtonsTableViewModel_Filters_UserButton_Format", resourceCulture);
            }
        }
        
        public static string UserButtonsTableViewModel_Filters_UserButtonGroup_Format {
            get {
                return ResourceManager.GetString("UserButtonsTableViewModel_Filters_UserButtonGroup_Format", resourceCulture);
            }
        }
        
        public static string UserButtonView_Caption {
            get {
                return ResourceManager.GetString("UserButtonView_Caption", resourceCulture);
            }
        }
        
        public static string UserButtonView_Text {
            get {
                return ResourceManager.GetString("UserButtonView_Text", resourceCulture);
            }
        }
        
        public static string UserDetailPageViewModel_CreateNewItem_Name {
            get {
                return ResourceManager.GetString("UserDetailPageViewModel_CreateNewItem_Name", resourceCulture);
            }
        }
        
        public static string UserDetailPageViewModel_CreateNewItem_Title {
            get {
                return ResourceManager.GetString("UserDetailPageViewModel_CreateNewItem_Title", resourceCulture);
            }
        }
        
        public static string UserDetailPageViewModel_Text {
            get {
                return ResourceManager.GetString("UserDetailPageViewModel_Text", resourceCulture);
            }
        }
        
        public static string UserDetailView_DescriptionLabel_IsNewPassword {
            get {
                return ResourceManager.GetString("UserDetailView_DescriptionLabel_IsNewPassword", resourceCulture);
            }
        }
        
        public static string UserDetailView_DescriptionLabel_IsSetPassword {
            get {
                return ResourceManager.GetString("UserDetailView_DescriptionLabel_IsSetPassword", resourceCulture);
            }
        }
        
        public static string UserDetailView_DescriptionLabel_PasswordNotChanged {
            get {
                return ResourceManager.GetString("UserDetailView_DescriptionLabel_PasswordNotChanged", resourceCulture);
            }
        }
        
        public static string UserDetailView_Passwordbox_Caption_New {
            get {
                return ResourceManager.GetString("UserDetailView_Passwordbox_Caption_New", resourceCulture);
            }
        }
        
        public static string UserDetailView_Passwordbox_Caption_Set {
            get {
                return ResourceManager.GetString("UserDetailView_Passwordbox_Caption_Set", resourceCulture);
            }
        }
        
        public static string UserDetailViewModel_EmailField_Error {
            get {
                return ResourceManager.GetString("UserDetailViewModel_EmailField_Error", resourceCulture);
            }
        }
        
        public static string UserDetailViewModel_OrganizationName_Empty {
            get {
                return ResourceManager.GetString("UserDetailViewModel_OrganizationName_Empty", resourceCulture);
            }
        }
        
        public static string UserDetailViewModel_OrganizationTitle_Empty {
            get {
                return ResourceManager.GetString("UserDetailViewModel_OrganizationTitle_Empty", resourceCulture);
            }
        }
        
        public static string UserDetailViewModel_Password2Field_Error {
            get {
                return ResourceManager.GetString("UserDetailViewModel_Password2Field_Error", resourceCulture);
            }
        }
        
        public static string UserDetailViewModel_PasswordField_Error {
            get {
                return ResourceManager.GetString("UserDetailViewModel_PasswordField_Error", resourceCulture);
            }
        }
        
        public static string UserDetailViewModel_UserFullNameField_Empty_Error {
            get {
                return ResourceManager.GetString("UserDetailViewModel_UserFullNameField_Empty_Error", resourceCulture);
            }
        }
        
        public static string UserDetailViewModel_UserLoginNameField_Empty_Error {
            get {
                return ResourceManager.GetString("UserDetailViewModel_UserLoginNameField_Empty_Error", resourceCulture);
            }
        }
        
        public static string UserDetailViewModel_UserLoginNameField_Error {
            get {
                return ResourceManager.GetString("UserDetailViewModel_UserLoginNameField_Error", resourceCulture);
            }
        }
        
        public static string UserEditorView_Apply_IsNew {
            get {
                return ResourceManager.GetString("UserEditorView_Apply_IsNew", resourceCulture);
            }
        }
        
        public static string UserEditorView_Apply_IsNotNew {
            get {
                return ResourceManager.GetString("UserEditorView_Apply_IsNotNew", resourceCulture);
            }
        }
        
        public static string UserEditorView_Cancel_IsNew {
            get {
                return ResourceManager.GetString("UserEditorView_Cancel_IsNew", resourceCulture);
            }
        }
        
        public static string UserEditorView_Cancel_IsNotNew {
            get {
                return ResourceManager.GetString("UserEditorView_Cancel_IsNotNew", resourceCulture);
            }
        }
        
        public static string UserEditorView_Caption_IsNew {
            get {
                return ResourceManager.GetString("UserEditorView_Caption_IsNew", resourceCulture);
            }
        }
        
        public static string UserEditorView_Caption_IsNotNew {
            get {
                return ResourceManager.GetString("UserEditorView_Caption_IsNotNew", resourceCulture);
            }
        }
        
        public static string UserEditorView_DescriptionLabel_IsNewPassword {
            get {
                return ResourceManager.GetString("UserEditorView_DescriptionLabel_IsNewPassword", resourceCulture);
            }
        }
        
        public static string UserEditorView_DescriptionLabel_IsSetPassword {
            get {
                return ResourceManager.GetString("UserEditorView_DescriptionLabel_IsSetPassword", resourceCulture);
            }
        }
        
        public static string UserEditorView_DescriptionLabel_PasswordNotChanged {
            get {
                return ResourceManager.GetString("UserEditorView_DescriptionLabel_PasswordNotChanged", resourceCulture);
            }
        }
        
        public static string UserEditorView_Passwordbox_Caption_New {
            get {
                return ResourceManager.GetString("UserEditorView_Passwordbox_Caption_New", resourceCulture);
            }
        }
        
        public static string UserEditorView_Passwordbox_Caption_Set {
            get {
                return ResourceManager.GetString("UserEditorView_Passwordbox_Caption_Set", resourceCulture);
            }
        }
        
        public static string UserEditorViewModel_EMailField_Error {
            get {
                return ResourceManager.GetString("UserEditorViewModel_EMailField_Error", resourceCulture);
            }
        }
        
        public static string UserEditorViewModel_NameField_Error {
            get {
                return ResourceManager.GetString("UserEditorViewModel_NameField_Error", resourceCulture);
            }
        }
        
        public static string UserEditorViewModel_Password2Field_Error {
            get {
                return ResourceManager.GetString("UserEditorViewModel_Password2Field_Error", resourceCulture);
            }
        }
        
        public static string UserEditorViewModel_PasswordField_Error {
            get {
                return ResourceManager.GetString("UserEditorViewModel_PasswordField_Error", resourceCulture);
            }
        }
        
        public static string UserEditorViewModel_TitleField_Error {
            get {
                return ResourceManager.GetString("UserEditorViewModel_TitleField_Error", resourceCulture);
            }
        }
        
        public static string UserGroupDetailPageViewModel_CreateNewItem_Title {
            get {
                return ResourceManager.GetString("UserGroupDetailPageViewModel_CreateNewItem_Title", resourceCulture);
            }
        }
        
        public static string UserGroupDetailPageViewModel_Text {
            get {
                return ResourceManager.GetString("UserGroupDetailPageViewModel_Text", resourceCulture);
            }
        }
        
        public static string UserGroupEditorView_Apply_IsNew {
            get {
                return ResourceManager.GetString("UserGroupEditorView_Apply_IsNew", resourceCulture);
            }
        }
        
        public static string UserGroupEditorView_Apply_IsNotNew {
            get {
                return ResourceManager.GetString("UserGroupEditorView_Apply_IsNotNew", resourceCulture);
            }
        }
        
        public static string UserGroupEditorView_Cancel_IsNew {
            get {
                return ResourceManager.GetString("UserGroupEditorView_Cancel_IsNew", resourceCulture);
            }
        }
        
        public static string UserGroupEditorView_Cancel_IsNotNew {
            get {
                return ResourceManager.GetString("UserGroupEditorView_Cancel_IsNotNew", resourceCulture);
            }
        }
        
        public static string UserGroupEditorView_Caption_IsNew {
            get {
                return ResourceManager.GetString("UserGroupEditorView_Caption_IsNew", resourceCulture);
            }
        }
        
        public static string UserGroupEditorView_Caption_IsNotNew {
            get {
                return ResourceManager.GetString("UserGroupEditorView_Caption_IsNotNew", resourceCulture);
            }
        }
        
        public static string UserGroupEditorViewModel_NameField_Error {
            get {
                return ResourceManager.GetString("UserGroupEditorViewModel_NameField_Error", resourceCulture);
            }
        }
        
        public static string UserGroupResourcesPageViewModel_Text {
            get {
                return ResourceManager.GetString("UserGroupResourcesPageViewModel_Text", resourceCulture);
            }
        }
        
        public static string UserGroupTableView_ImageColumn_Caption {
            get {
                return ResourceManager.GetString("UserGroupTableView_ImageColumn_Caption", resourceCulture);
            }
        }
        
        public static string UserGroupTableView_TitleColumn_Caption {
            get {
                return ResourceManager.GetString("UserGroupTableView_TitleColumn_Caption", resourceCulture);
            }
        }
        
        public static string UserGroupWizardView_CancelButtonText {
            get {
                return ResourceManager.GetString("UserGroupWizardView_CancelButtonText", resourceCulture);
            }
        }
        
        public static string UserGroupWizardView_OkButtonText {
            get {
                return ResourceManager.GetString("UserGroupWizardView_OkButtonText", resourceCulture);
            }
        }
        
        public static string UserGroupWizardViewModel_Caption {
            get {
                return ResourceManager.GetString("UserGroupWizardViewModel_Caption", resourceCulture);
            }
        }
        
        public static string UsernameTitle_DisplayName {
            get {
                return ResourceManager.GetString("UsernameTitle_DisplayName", resourceCulture);
            }
        }
        
        public static string UserRelationsPageViewModel_Text {
            get {
                return ResourceManager.GetString("UserRelationsPageViewModel_Text", resourceCulture);
            }
        }
        
        public static string UserResourcesPageViewModel_Text {
            get {
                return ResourceManager.GetString("UserResourcesPageViewModel_Text", resourceCulture);
            }
        }
        
        public static string UserSessionsTableView_Monitoring_ConnectionType_Caption {
            get {
                return ResourceManager.GetString("UserSessionsTableView_Monitoring_ConnectionType_Caption", resourceCulture);
            }
        }
        
        public static string UserSessionsTableView_Monitoring_IdColumn_Caption {
            get {
                return ResourceManager.GetString("UserSessionsTableView_Monitoring_IdColumn_Caption", resourceCulture);
            }
        }
        
        public static string UserSessionsTableView_Monitoring_ImageColumn_Caption {
            get {
                return ResourceManager.GetString("UserSessionsTableView_Monitoring_ImageColumn_Caption", resourceCulture);
            }
        }
        
        public static string UserSessionsTableView_Monitoring_ProductVersionInfo_Caption {
            get {
                return ResourceManager.GetString("UserSessionsTableView_Monitoring_ProductVersionInfo_Caption", resourceCulture);
            }
        }
        
        public static string UserSessionsTableView_Monitoring_RemoteAddressColumn_Caption {
            get {
                return ResourceManager.GetString("UserSessionsTableView_Monitoring_RemoteAddressColumn_Caption", resourceCulture);
            }
        }
        
        public static string UserSessionsTableView_Monitoring_StartTimeColumn_Caption {
            get {
                return ResourceManager.GetString("UserSessionsTableView_Monitoring_StartTimeColumn_Caption", resourceCulture);
            }
        }
        
        public static string UserSessionsTableView_Monitoring_TitleColumn_Caption {
            get {
                return ResourceManager.GetString("UserSessionsTableView_Monitoring_TitleColumn_Caption", resourceCulture);
            }
        }
        
        public static string UserSessionsTableView_Monitoring_Version_Caption {
            get {
                return ResourceManager.GetString("UserSessionsTableView_Monitoring_Version_Caption", resourceCulture);
            }
        }
        
        public static string UserSessionStatusConnectionType_Console {
            get {
                return ResourceManager.GetString("UserSessionStatusConnectionType_Console", resourceCulture);
            }
        }
        
        public static string UserSessionStatusConnectionType_Mobile {
            get {
                return ResourceManager.GetString("UserSessionStatusConnectionType_Mobile", resourceCulture);
            }
        }
        
        public static string UserSessionStatusConnectionType_Monitor {
            get {
                return ResourceManager.GetString("UserSessionStatusConnectionType_Monitor", resourceCulture);
            }
        }
        
        public static string UserSessionStatusConnectionType_Unknown {
            get {
                return ResourceManager.GetString("UserSessionStatusConnectionType_Unknown", resourceCulture);
            }
        }
        
        public static string UsersTableView_EmailColumn_Caption {
            get {
                return ResourceManager.GetString("UsersTableView_EmailColumn_Caption", resourceCulture);
            }
        }
        
        public static string UsersTableView_FullNameColumn_Caption {
            get {
                return ResourceManager.GetString("UsersTableView_FullNameColumn_Caption", resourceCulture);
            }
        }
        
        public static string UsersTableView_IdColumn_Caption {
            get {
                return ResourceManager.GetString("UsersTableView_IdColumn_Caption", resourceCulture);
            }
        }
        
        public static string UsersTableView_ImageColumn_Caption {
            get {
                return ResourceManager.GetString("UsersTableView_ImageColumn_Caption", resourceCulture);
            }
        }
        
        public static string UsersTableView_IsEnabledColumn_Caption {
            get {
                return ResourceManager.GetString("UsersTableView_IsEnabledColumn_Caption", resourceCulture);
            }
        }
        
        public static string UsersTableView_OrganizationTitleColumn_Caption {
            get {
                return ResourceManager.GetString("UsersTableView_OrganizationTitleColumn_Caption", resourceCulture);
            }
        }
        
        public static string UsersTableView_TitleColumn_Caption {
            get {
                return ResourceManager.GetString("UsersTableView_TitleColumn_Caption", resourceCulture);
            }
        }
        
        public static string UsersTableViewModel_Filters_ExternalUser_Format {
            get {
                return ResourceManager.GetString("UsersTableViewModel_Filters_ExternalUser_Format", resourceCulture);
            }
        }
        
        public static string UsersTableViewModel_Filters_LdapUserGroup_Format {
            get {
                return ResourceManager.GetString("UsersTableViewModel_Filters_LdapUserGroup_Format", resourceCulture);
            }
        }
        
        public static string UsersTableViewModel_Filters_User_Format {
            get {
                return ResourceManager.GetString("UsersTableViewModel_Filters_User_Format", resourceCulture);
            }
        }
        
        public static string UsersTableViewModel_Filters_UserGroup_Format {
            get {
                return ResourceManager.GetString("UsersTableViewModel_Filters_UserGroup_Format", resourceCulture);
            }
        }
        
        public static string UserTableView_EmailColumn_Caption {
            get {
                return ResourceManager.GetString("UserTableView_EmailColumn_Caption", resourceCulture);
            }
        }
        
        public static string UserTableView_FullNameColumn_Caption {
            get {
                return ResourceManager.GetString("UserTableView_FullNameColumn_Caption", resourceCulture);
            }
        }
        
        public static string UserTableView_ImageColumn_Caption {
            get {
                return ResourceManager.GetString("UserTableView_ImageColumn_Caption", resourceCulture);
            }
        }
        
        public static string UserTableView_IsEnabledColumn_Caption {
            get {
                return ResourceManager.GetString("UserTableView_IsEnabledColumn_Caption", resourceCulture);
            }
        }
        
        public static string UserTableView_TitleColumn_Caption {
            get {
                return ResourceManager.GetString("UserTableView_TitleColumn_Caption", resourceCulture);
            }
        }
        
        public static string UserView_Caption {
            get {
                return ResourceManager.GetString("UserView_Caption", resourceCulture);
            }
        }
        
        public static string UserView_Text {
            get {
                return ResourceManager.GetString("UserView_Text", resourceCulture);
            }
        }
        
        public static string UserWizardView_CancelButtonText {
            get {
                return ResourceManager.GetString("UserWizardView_CancelButtonText", resourceCulture);
            }
        }
        
        public static string UserWizardView_OkButtonText {
            get {
                return ResourceManager.GetString("UserWizardView_OkButtonText", resourceCulture);
            }
        }
        
        public static string UserWizardViewModel_Caption {
            get {
                return ResourceManager.GetString("UserWizardViewModel_Caption", resourceCulture);
            }
        }
        
        public static string Utils_AssignGroup_TableCaption {
            get {
                return ResourceManager.GetString("Utils_AssignGroup_TableCaption", resourceCulture);
            }
        }
        
        public static string Utils_AssignRecordingConfigId_Question_Caption {
            get {
                return ResourceManager.GetString("Utils_AssignRecordingConfigId_Question_Caption", resourceCulture);
            }
        }
        
        public static string Utils_AssignRecordingConfigId_Question_Header {
            get {
                return ResourceManager.GetString("Utils_AssignRecordingConfigId_Question_Header", resourceCulture);
            }
        }
        
        public static string Utils_AssignRecordingConfigId_Question_Text {
            get {
                return ResourceManager.GetString("Utils_AssignRecordingConfigId_Question_Text", resourceCulture);
            }
        }
        
        public static string Utils_AssignServer_Caption {
            get {
                return ResourceManager.GetString("Utils_AssignServer_Caption", resourceCulture);
            }
        }
        
        public static string Utils_AssignServer_TableCaption {
            get {
                return ResourceManager.GetString("Utils_AssignServer_TableCaption", resourceCulture);
            }
        }
        
        public static string Utils_AssignServer_Title_None {
            get {
                return ResourceManager.GetString("Utils_AssignServer_Title_None", resourceCulture);
            }
        }
        
        public static string Utils_CategorizedModel_TableCaption {
            get {
                return ResourceManager.GetString("Utils_CategorizedModel_TableCaption", resourceCulture);
            }
        }
        
        public static string Utils_CreateReplications_DeviceTitle_Format {
            get {
                return ResourceManager.GetString("Utils_CreateReplications_DeviceTitle_Format", resourceCulture);
            }
        }
        
        public static string Utils_CreateReplications_ReplicationTitle_Format {
            get {
                return ResourceManager.GetString("Utils_CreateReplications_ReplicationTitle_Format", resourceCulture);
            }
        }
        
        public static string Utils_DeviceModel_TableCaption {
            get {
                return ResourceManager.GetString("Utils_DeviceModel_TableCaption", resourceCulture);
            }
        }
        
        public static string Utils_GetLoginData_Caption {
            get {
                return ResourceManager.GetString("Utils_GetLoginData_Caption", resourceCulture);
            }
        }
        
        public static string Utils_OpenRuleConfigurator_Caption {
            get {
                return ResourceManager.GetString("Utils_OpenRuleConfigurator_Caption", resourceCulture);
            }
        }
        
        public static string Utils_SelectAction_Caption {
            get {
                return ResourceManager.GetString("Utils_SelectAction_Caption", resourceCulture);
            }
        }
        
        public static string Utils_SelectAction_TableCaption {
            get {
                return ResourceManager.GetString("Utils_SelectAction_TableCaption", resourceCulture);
            }
        }
        
        public static string Utils_SelectChannel_Caption {
            get {
                return ResourceManager.GetString("Utils_SelectChannel_Caption", resourceCulture);
            }
        }
        
        public static string Utils_SelectChannel_TableCaption {
            get {
                return ResourceManager.GetString("Utils_SelectChannel_TableCaption", resourceCulture);
            }
        }
        
        public static string Utils_SelectChannel_Title_None {
            get {
                return ResourceManager.GetString("Utils_SelectChannel_Title_None", resourceCulture);
            }
        }
        
        public static string Utils_SelectDataSource_Caption {
            get {
                return ResourceManager.GetString("Utils_SelectDataSource_Caption", resourceCulture);
            }
        }
        
        public static string Utils_SelectDataSource_TableCaption {
            get {
                return ResourceManager.GetString("Utils_SelectDataSource_TableCaption", resourceCulture);
            }
        }
        
        public static string Utils_SelectDataSource_Title_None {
            get {
                return ResourceManager.GetString("Utils_SelectDataSource_Title_None", resourceCulture);
            }
        }
        
        public static string Utils_SelectDataSourceProfile_Caption {
            get {
                return ResourceManager.GetString("Utils_SelectDataSourceProfile_Caption", resourceCulture);
            }
        }
        
        public static string Utils_SelectDataSourceProfile_TableCaption {
            get {
                return ResourceManager.GetString("Utils_SelectDataSourceProfile_TableCaption", resourceCulture);
            }
        }
        
        public static string Utils_SelectDataSourceProfile_Title_None {
            get {
                return ResourceManager.GetString("Utils_SelectDataSourceProfile_Title_None", resourceCulture);
            }
        }
        
        public static string Utils_SelectDetachedChannel_Caption {
            get {
                return ResourceManager.GetString("Utils_SelectDetachedChannel_Caption", resourceCulture);
            }
        }
        
        public static string Utils_SelectDetachedChannel_TableCaption {
            get {
                return ResourceManager.GetString("Utils_SelectDetachedChannel_TableCaption", resourceCulture);
            }
        }
        
        public static string Utils_SelectEventCondition_Caption {
            get {
                return ResourceManager.GetString("Utils_SelectEventCondition_Caption", resourceCulture);
            }
        }
        
        public static string Utils_SelectEventCondition_TableCaption {
            get {
                return ResourceManager.GetString("Utils_SelectEventCondition_TableCaption", resourceCulture);
            }
        }
        
        public static string Utils_SelectEventSchedule_Caption {
            get {
                return ResourceManager.GetString("Utils_SelectEventSchedule_Caption", resourceCulture);
            }
        }
        
        public static string Utils_SelectEventSchedule_TableCaption {
            get {
                return ResourceManager.GetString("Utils_SelectEventSchedule_TableCaption", resourceCulture);
            }
        }
        
        public static string Utils_SelectEventSource_Caption {
            get {
                return ResourceManager.GetString("Utils_SelectEventSource_Caption", resourceCulture);
            }
        }
    }
}
