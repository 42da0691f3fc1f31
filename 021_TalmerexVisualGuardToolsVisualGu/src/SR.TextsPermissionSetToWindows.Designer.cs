namespace Talmerex.VisualGuard.Tools.VisualGuardConsole {
    /// <summary>
    ///   Exception and message strings should be localized.  This class provides the
    ///   ability to get the localized string for a given key, and format it with given
    ///   arguments.
    /// </summary>
    internal partial class SR {
        #region Properties
    
        internal static string PermissionSetDeletionEventName {
            get { return Keys.GetString("PermissionSetDeletionEventName"); }
        }
    
    
        internal static string PermissionSetDescriptionPropertyDrescription {
            get { return Keys.GetString("PermissionSetDescriptionPropertyDrescription"); }
        }
    
    
        internal static string PermissionSetFolderDescription {
            get { return Keys.GetString("PermissionSetFolderDescription"); }
        }
    
    
        internal static string PermissionSetFolderName {
            get { return Keys.GetString("PermissionSetFolderName"); }
        }
    
    
        internal static string PermissionSetModificationEventName {
            get { return Keys.GetString("PermissionSetModificationEventName"); }
        }
    
    
        internal static string PermissionSetNameModifiedEventName {
            get { return Keys.GetString("PermissionSetNameModifiedEventName"); }
        }
    
    
        internal static string PermissionSetNamePropertyDescription {
            get { return Keys.GetString("PermissionSetNamePropertyDescription"); }
        }
    
    
        internal static string PermissionSetNodeTypeName {
            get { return Keys.GetString("PermissionSetNodeTypeName"); }
        }
    
    
        internal static string PermissionSetRolesPropertyDescription {
            get { return Keys.GetString("PermissionSetRolesPropertyDescription"); }
        }
    
    
        internal static string PermissionSetRolesPropertyName {
            get { return Keys.GetString("PermissionSetRolesPropertyName"); }
        }
    
    
        internal static string PhoneFieldName {
            get { return Keys.GetString("PhoneFieldName"); }
        }
    
    
        internal static string ProblemWhenLoadingConfigFileCaption {
            get { return Keys.GetString("ProblemWhenLoadingConfigFileCaption"); }
        }
    
    
        internal static string ProblemWhenSavingConfigFileTitle {
            get { return Keys.GetString("ProblemWhenSavingConfigFileTitle"); }
        }
    
    
        internal static string PropertyGridErrorCaption {
            get { return Keys.GetString("PropertyGridErrorCaption"); }
        }
    
    
        internal static string ReadyStatusBarText {
            get { return Keys.GetString("ReadyStatusBarText"); }
        }
    
    
        internal static string RefreshMenuText {
            get { return Keys.GetString("RefreshMenuText"); }
        }
    
    
        internal static string RefreshModifiedSecuredAssemblies {
            get { return Keys.GetString("RefreshModifiedSecuredAssemblies"); }
        }
    
    
        internal static string RefreshStatusBarText {
            get { return Keys.GetString("RefreshStatusBarText"); }
        }
    
    
        internal static string RelativeGettingStartdPath {
            get { return Keys.GetString("RelativeGettingStartdPath"); }
        }
    
    
        internal static string RelativeGettingStartdUrl {
            get { return Keys.GetString("RelativeGettingStartdUrl"); }
        }
        #region ASP.NET
    
        internal static string RelativeASPDOTNETUrl {
            get { return Keys.GetString("RelativeASPDOTNETUrl"); }
        }

        internal static string DefaultApplicationLink {
            get { return Keys.GetString("DefaultApplicationLink"); }
        }

        internal static string RelativeDotNetCoreWebLink {
            get { return Keys.GetString("RelativeDotNetCoreWebLink"); }
        }
        #endregion

        #region WinForm
        internal static string RelativeWinFormUrl {
            get { return Keys.GetString("RelativeWinFormUrl"); }
        }
        #endregion
        #region Wcf
        internal static string RelativeWcfUrl {
            get { return Keys.GetString("RelativeWcfUrl"); }
        }
        #endregion
        #region Wpf
        internal static string RelativeWpfUrl {
            get { return Keys.GetString("RelativeWpfUrl"); }
        }
        #endregion
        #region MVC
        internal static string RelativeMVCUrl {
            get { return Keys.GetString("RelativeMVCUrl"); }
        }
        #endregion
    
        internal static string RelativePBUrl {
            get { return Keys.GetString("RelativePBUrl"); }
        }
    
    
        internal static string RelativeUserGuidePath {
            get { return Keys.GetString("RelativeUserGuidePath"); }
        }
    
    
        internal static string RelativeUserGuideUrl {
            get { return Keys.GetString("RelativeUserGuideUrl"); }
        }
    
    
        internal static string RelativeVGWebConsoleHelpPath {
            get { return Keys.GetString("RelativeVGWebConsoleHelpPath"); }
        }
    
    
        internal static string RelativeVGWebConsoleHelpUrl {
            get { return Keys.GetString("RelativeVGWebConsoleHelpUrl"); }
        }
    
    
        internal static string RelativeVGWinconsoleHelpPath {
            get { return Keys.GetString("RelativeVGWinconsoleHelpPath"); }
        }
    
    
        internal static string RelativeVGWinconsoleHelpUrl {
            get { return Keys.GetString("RelativeVGWinconsoleHelpUrl"); }
        }
    
    
        internal static string ReloadAssemblyActionMenuText {
            get { return Keys.GetString("ReloadAssemblyActionMenuText"); }
        }
    
    
        internal static string ReloadAssemblyActionStatusBarText {
            get { return Keys.GetString("ReloadAssemblyActionStatusBarText"); }
        }
    
    
        internal static string RemoveButtonText {
            get { return Keys.GetString("RemoveButtonText"); }
        }
    
    
        internal static string RemoveRepositoryConfirmationCaption {
            get { return Keys.GetString("RemoveRepositoryConfirmationCaption"); }
        }
    
    
        internal static string RemoveUserVerb {
            get { return Keys.GetString("RemoveUserVerb"); }
        }
    
    
        internal static string RepairInstallation {
            get { return Keys.GetString("RepairInstallation"); }
        }
    
    
        internal static string ReportPathRequired {
            get { return Keys.GetString("ReportPathRequired"); }
        }
    
    
        internal static string RepositoryBrowserDescription {
            get { return Keys.GetString("RepositoryBrowserDescription"); }
        }
    
    
        internal static string RepositoryCollectionLabel {
            get { return Keys.GetString("RepositoryCollectionLabel"); }
        }
    
    
        internal static string RepositoryCreationErrorCaption {
            get { return Keys.GetString("RepositoryCreationErrorCaption"); }
        }
    
    
        internal static string RepositoryCreationEventName {
            get { return Keys.GetString("RepositoryCreationEventName"); }
        }
    
    
        internal static string RepositoryCreationNotComplete {
            get { return Keys.GetString("RepositoryCreationNotComplete"); }
        }
    
    
        internal static string RepositoryDeletionEventName {
            get { return Keys.GetString("RepositoryDeletionEventName"); }
        }
    
    
        internal static string RepositoryDescriptionPropertyDrescription {
            get { return Keys.GetString("RepositoryDescriptionPropertyDrescription"); }
        }
    
    
        internal static string RepositoryFolderEditorTitle {
            get { return Keys.GetString("RepositoryFolderEditorTitle"); }
        }
    
    
        internal static string RepositoryIdPropertyDescription {
            get { return Keys.GetString("RepositoryIdPropertyDescription"); }
        }
    
    
        internal static string RepositoryIdPropertyName {
            get { return Keys.GetString("RepositoryIdPropertyName"); }
        }
    
    
        internal static string RepositoryMigrationEventName {
            get { return Keys.GetString("RepositoryMigrationEventName"); }
        }
    
    
        internal static string RepositoryNameAlreadyExists {
            get { return Keys.GetString("RepositoryNameAlreadyExists"); }
        }
    
    
        internal static string RepositoryNameCannotBeEmpty {
            get { return Keys.GetString("RepositoryNameCannotBeEmpty"); }
        }
    
    
        internal static string RepositoryNameNull {
            get { return Keys.GetString("RepositoryNameNull"); }
        }
    
    
        internal static string RepositoryNamePropertyDescription {
            get { return Keys.GetString("RepositoryNamePropertyDescription"); }
        }
    
    
        internal static string RepositoryNamePropertyName {
            get { return Keys.GetString("RepositoryNamePropertyName"); }
        }
    
    
        internal static string RepositoryNodeTypeName {
            get { return Keys.GetString("RepositoryNodeTypeName"); }
        }
    
    
        internal static string RepositoryNotValid {
            get { return Keys.GetString("RepositoryNotValid"); }
        }
    
    
        internal static string RepositoryRepositoryIdPropertyDescription {
            get { return Keys.GetString("RepositoryRepositoryIdPropertyDescription"); }
        }
    
    
        internal static string RepositorySettingsModificationEventName {
            get { return Keys.GetString("RepositorySettingsModificationEventName"); }
        }
    
    
        internal static string RepositoryTypeNotAvailable {
            get { return Keys.GetString("RepositoryTypeNotAvailable"); }
        }
    
    
        internal static string RepositoryTypeRequired {
            get { return Keys.GetString("RepositoryTypeRequired"); }
        }
    
    
        internal static string RepositoryVersionMismatch {
            get { return Keys.GetString("RepositoryVersionMismatch"); }
        }
    
    
        internal static string RequestLicenseKeyCaption {
            get { return Keys.GetString("RequestLicenseKeyCaption"); }
        }
    
    
        internal static string RequestLicenseKeyMenuText {
            get { return Keys.GetString("RequestLicenseKeyMenuText"); }
        }
    
    
        internal static string RequestLicenseKeyStatusBarText {
            get { return Keys.GetString("RequestLicenseKeyStatusBarText"); }
        }
    
    
        internal static string RequestRegistered {
            get { return Keys.GetString("RequestRegistered"); }
        }
    
    
        internal static string RequiresQuestionAndAnswerPropertyDescription {
            get { return Keys.GetString("RequiresQuestionAndAnswerPropertyDescription"); }
        }
    
    
        internal static string RequiresQuestionAndAnswerPropertyName {
            get { return Keys.GetString("RequiresQuestionAndAnswerPropertyName"); }
        }
    
    
        internal static string RequiresUniqueEmailPropertyDescription {
            get { return Keys.GetString("RequiresUniqueEmailPropertyDescription"); }
        }
    
    
        internal static string RequiresUniqueEmailPropertyName {
            get { return Keys.GetString("RequiresUniqueEmailPropertyName"); }
        }
    
    
        internal static string ResetButtonText {
            get { return Keys.GetString("ResetButtonText"); }
        }
    
    
        internal static string RoleCreationEventName {
            get { return Keys.GetString("RoleCreationEventName"); }
        }
    
    
        internal static string RoleDeletionEventName {
            get { return Keys.GetString("RoleDeletionEventName"); }
        }
    
    
        internal static string RoleDescriptionPropertyDrescription {
            get { return Keys.GetString("RoleDescriptionPropertyDrescription"); }
        }
    
    
        internal static string RoleDescriptionPropertyName {
            get { return Keys.GetString("RoleDescriptionPropertyName"); }
        }
    
    
        internal static string RoleFolderDescription {
            get { return Keys.GetString("RoleFolderDescription"); }
        }
    
    
        internal static string RoleFolderName {
            get { return Keys.GetString("RoleFolderName"); }
        }
    
    
        internal static string RoleFullNamePropertyName {
            get { return Keys.GetString("RoleFullNamePropertyName"); }
        }
    
    
        internal static string RoleMemberAddedEventName {
            get { return Keys.GetString("RoleMemberAddedEventName"); }
        }
    
    
        internal static string RoleMemberRemovedEventName {
            get { return Keys.GetString("RoleMemberRemovedEventName"); }
        }
    
    
        internal static string RoleModificationEventName {
            get { return Keys.GetString("RoleModificationEventName"); }
        }
    
    
        internal static string RoleNameModifiedEventName {
            get { return Keys.GetString("RoleNameModifiedEventName"); }
        }
    
    
        internal static string RoleNamePropertyDescription {
            get { return Keys.GetString("RoleNamePropertyDescription"); }
        }
    
    
        internal static string RoleNodeTypeName {
            get { return Keys.GetString("RoleNodeTypeName"); }
        }
    
    
        internal static string RolePermissionSetDescriptionProperty {
            get { return Keys.GetString("RolePermissionSetDescriptionProperty"); }
        }
    
    
        internal static string RolePermissionSetModifiedEventName {
            get { return Keys.GetString("RolePermissionSetModifiedEventName"); }
        }
    
    
        internal static string RolePermissionSetNameProperty {
            get { return Keys.GetString("RolePermissionSetNameProperty"); }
        }
    
    
        internal static string RootLabel {
            get { return Keys.GetString("RootLabel"); }
        }
    
    
        internal static string SchemaInformationForCreation {
            get { return Keys.GetString("SchemaInformationForCreation"); }
        }
    
    
        internal static string SchemaInformationForSelection {
            get { return Keys.GetString("SchemaInformationForSelection"); }
        }
    
    
        internal static string SecuredApplicationPathPropertyDescription {
            get { return Keys.GetString("SecuredApplicationPathPropertyDescription"); }
        }
    
    
        internal static string SecuredApplicationPathPropertyName {
            get { return Keys.GetString("SecuredApplicationPathPropertyName"); }
        }
    
    
        internal static string SecuredAssemblyPathPropertyDescription {
            get { return Keys.GetString("SecuredAssemblyPathPropertyDescription"); }
        }
    
    
        internal static string SecuredAssemblyPathPropertyName {
            get { return Keys.GetString("SecuredAssemblyPathPropertyName"); }
        }
    
    
        internal static string SeeHelpAboutIntegration {
            get { return Keys.GetString("SeeHelpAboutIntegration"); }
        }
    
    
        internal static string SelectAssemblyHeaderDescriptionForASPNET11 {
            get { return Keys.GetString("SelectAssemblyHeaderDescriptionForASPNET11"); }
        }
    
    
        internal static string SelectAssemblyHeaderDescriptionForASPNET20 {
            get { return Keys.GetString("SelectAssemblyHeaderDescriptionForASPNET20"); }
        }
    
    
        internal static string SelectAssemblyHeaderDescriptionForASPNET20WAP {
            get { return Keys.GetString("SelectAssemblyHeaderDescriptionForASPNET20WAP"); }
        }
    
    
        internal static string SelectAssemblyHeaderDescriptionForWinform {
            get { return Keys.GetString("SelectAssemblyHeaderDescriptionForWinform"); }
        }
    
    
        internal static string SelectAssemblyHeaderTitleForASPNET11 {
            get { return Keys.GetString("SelectAssemblyHeaderTitleForASPNET11"); }
        }
    
    
        internal static string SelectAssemblyHeaderTitleForASPNET20 {
            get { return Keys.GetString("SelectAssemblyHeaderTitleForASPNET20"); }
        }
    
    
        internal static string SelectAssemblyHeaderTitleForASPNET20WAP {
            get { return Keys.GetString("SelectAssemblyHeaderTitleForASPNET20WAP"); }
        }
    
    
        internal static string SelectAssemblyHeaderTitleForWinform {
            get { return Keys.GetString("SelectAssemblyHeaderTitleForWinform"); }
        }
    
    
        internal static string SelectRepositoryTypeHeaderDescriptionForCreation {
            get { return Keys.GetString("SelectRepositoryTypeHeaderDescriptionForCreation"); }
        }
    
    
        internal static string SelectRepositoryTypeHeaderDescriptionForSelection {
            get { return Keys.GetString("SelectRepositoryTypeHeaderDescriptionForSelection"); }
        }
    
    
        internal static string SerialNumberPropertyDescription {
            get { return Keys.GetString("SerialNumberPropertyDescription"); }
        }
    
    
        internal static string SerialNumberPropertyName {
            get { return Keys.GetString("SerialNumberPropertyName"); }
        }
    
    
        internal static string SharedRoleFolderDescription {
            get { return Keys.GetString("SharedRoleFolderDescription"); }
        }
    
    
        internal static string SharedRoleFolderName {
            get { return Keys.GetString("SharedRoleFolderName"); }
        }
    
    
        internal static string SharesRoleNodeTypeName {
            get { return Keys.GetString("SharesRoleNodeTypeName"); }
        }
    
    
        internal static string SmallBusinessEditionText {
            get { return Keys.GetString("SmallBusinessEditionText"); }
        }
    
    
        internal static string SQLServerRepositoryTypeName {
            get { return Keys.GetString("SQLServerRepositoryTypeName"); }
        }
    
    
        internal static string StartDateCannotBeGreaterThanEndDate {
            get { return Keys.GetString("StartDateCannotBeGreaterThanEndDate"); }
        }
    
    
        internal static string SubPermissionSetGrantedEventName {
            get { return Keys.GetString("SubPermissionSetGrantedEventName"); }
        }
    
    
        internal static string SubPermissionSetRevokedEventName {
            get { return Keys.GetString("SubPermissionSetRevokedEventName"); }
        }
    
    
        internal static string SubPermissionSetsPropertyDescription {
            get { return Keys.GetString("SubPermissionSetsPropertyDescription"); }
        }
    
    
        internal static string SubPermissionSetsPropertyName {
            get { return Keys.GetString("SubPermissionSetsPropertyName"); }
        }
    
    
        internal static string SuccessfullLogonAttemptEventName {
            get { return Keys.GetString("SuccessfullLogonAttemptEventName"); }
        }
    
    
        internal static string SupportedAuthenticationModesPropertyDescription {
            get { return Keys.GetString("SupportedAuthenticationModesPropertyDescription"); }
        }
    
    
        internal static string SupportedAuthenticationModesPropertyName {
            get { return Keys.GetString("SupportedAuthenticationModesPropertyName"); }
        }
    
    
        internal static string TargetRepositoryIsRequired {
            get { return Keys.GetString("TargetRepositoryIsRequired"); }
        }
    
    
        internal static string TargetRepositoryNotConnected {
            get { return Keys.GetString("TargetRepositoryNotConnected"); }
        }
    
    
        internal static string TargetRepositoryNotConnectedAsMasterAdmin {
            get { return Keys.GetString("TargetRepositoryNotConnectedAsMasterAdmin"); }
        }
    
    
        internal static string TargetTypeNamePropertyDescription {
            get { return Keys.GetString("TargetTypeNamePropertyDescription"); }
        }
    
    
        internal static string TargetTypeNamePropertyName {
            get { return Keys.GetString("TargetTypeNamePropertyName"); }
        }
    
    
        internal static string TestConfigurationSucceeded {
            get { return Keys.GetString("TestConfigurationSucceeded"); }
        }
    
    
        internal static string TestConfigurationTitle {
            get { return Keys.GetString("TestConfigurationTitle"); }
        }
    
    
        internal static string TitlePropertyDescription {
            get { return Keys.GetString("TitlePropertyDescription"); }
        }
    
    
        internal static string TitlePropertyName {
            get { return Keys.GetString("TitlePropertyName"); }
        }
    
    
        internal static string TransactionTimeOutError {
            get { return Keys.GetString("TransactionTimeOutError"); }
        }
    
    
        internal static string UnableRequestLicenseForSample {
            get { return Keys.GetString("UnableRequestLicenseForSample"); }
        }
    
    
        internal static string UnableToAccessToRepository {
            get { return Keys.GetString("UnableToAccessToRepository"); }
        }
    
    
        internal static string UnableToConnectConsoleUpgradeNeeded {
            get { return Keys.GetString("UnableToConnectConsoleUpgradeNeeded"); }
        }
    
    
        internal static string UnableToConnectRepositoryUpgradeNeeded {
            get { return Keys.GetString("UnableToConnectRepositoryUpgradeNeeded"); }
        }
    
    
        internal static string UnableToConnectToWebAccess {
            get { return Keys.GetString("UnableToConnectToWebAccess"); }
        }
    
    
        internal static string UnableToCreateActionLicenseDeployedText {
            get { return Keys.GetString("UnableToCreateActionLicenseDeployedText"); }
        }
    
    
        internal static string UnableToCreateAppLicenseDeployedText {
            get { return Keys.GetString("UnableToCreateAppLicenseDeployedText"); }
        }
    
    
        internal static string UnableToCreateUserLicenseExpired {
            get { return Keys.GetString("UnableToCreateUserLicenseExpired"); }
        }
    
    
        internal static string UnableToCreateUserLicenseVersionInvalid {
            get { return Keys.GetString("UnableToCreateUserLicenseVersionInvalid"); }
        }
    
    
        internal static string UnableToCreateWindowsAccount {
            get { return Keys.GetString("UnableToCreateWindowsAccount"); }
        }
    
    
        internal static string UnableToCreateWindowsAccountForEval {
            get { return Keys.GetString("UnableToCreateWindowsAccountForEval"); }
        }
    
    
        internal static string UnableToCreateWindowsAccountForSBE {
            get { return Keys.GetString("UnableToCreateWindowsAccountForSBE"); }
        }
    
    
        internal static string UnableToDeleteAnoymousUser {
            get { return Keys.GetString("UnableToDeleteAnoymousUser"); }
        }
    
    
        internal static string UnableToDeleteDefaultOrAnonymousRole {
            get { return Keys.GetString("UnableToDeleteDefaultOrAnonymousRole"); }
        }
    
    
        internal static string UnableToDeleteGrantedRole {
            get { return Keys.GetString("UnableToDeleteGrantedRole"); }
        }
    
    
        internal static string UnableToDeleteLastMasterAdmin {
            get { return Keys.GetString("UnableToDeleteLastMasterAdmin"); }
        }
    
    
        internal static string UnableToDeleteYourAccount {
            get { return Keys.GetString("UnableToDeleteYourAccount"); }
        }
    
    
        internal static string UnableToDeleteYourUser {
            get { return Keys.GetString("UnableToDeleteYourUser"); }
        }
    
    
        internal static string UnableToDeployAccountIsNotMasterAdmin {
            get { return Keys.GetString("UnableToDeployAccountIsNotMasterAdmin"); }
        }
    
    
        internal static string UnableToDisableAuthenticationMode {
            get { return Keys.GetString("UnableToDisableAuthenticationMode"); }
        }
    
    
        internal static string UnableToFindCaption {
            get { return Keys.GetString("UnableToFindCaption"); }
        }
    
    
        internal static string UnableToFindError {
            get { return Keys.GetString("UnableToFindError"); }
        }
    
    
        internal static string UnableToFindSchema {
            get { return Keys.GetString("UnableToFindSchema"); }
        }
    
    
        internal static string UnableToFindValidVisualGuardRuntime {
            get { return Keys.GetString("UnableToFindValidVisualGuardRuntime"); }
        }
    
    
        internal static string UnableToLoadAssemblyCaption {
            get { return Keys.GetString("UnableToLoadAssemblyCaption"); }
        }
    
    
        internal static string UnableToMigrateRepositoryNotEnoughPrivilege {
            get { return Keys.GetString("UnableToMigrateRepositoryNotEnoughPrivilege"); }
        }
    
    
        internal static string UnableToRemoveLastRepository {
            get { return Keys.GetString("UnableToRemoveLastRepository"); }
        }
    
    
        internal static string UndefinedEventName {
            get { return Keys.GetString("UndefinedEventName"); }
        }
    
    
        internal static string UndefinedText {
            get { return Keys.GetString("UndefinedText"); }
        }
    
    
        internal static string UnhandledExceptionFormText {
            get { return Keys.GetString("UnhandledExceptionFormText"); }
        }
    
    
        internal static string UnhandledExceptionMessageWithClose {
            get { return Keys.GetString("UnhandledExceptionMessageWithClose"); }
        }
    
    
        internal static string UnhandledExceptionMessageWithContinue {
            get { return Keys.GetString("UnhandledExceptionMessageWithContinue"); }
        }
    
    
        internal static string UnhandledExceptionMessageWithoutContinue {
            get { return Keys.GetString("UnhandledExceptionMessageWithoutContinue"); }
        }
    
    
        internal static string UninstalledSerialNumber {
            get { return Keys.GetString("UninstalledSerialNumber"); }
        }
    
    
        internal static string UnknownLicenseType {
            get { return Keys.GetString("UnknownLicenseType"); }
        }
    
    
        internal static string Unlimited {
            get { return Keys.GetString("Unlimited"); }
        }
    
    
        internal static string UnlimitedUsers {
            get { return Keys.GetString("UnlimitedUsers"); }
        }
    
    
        internal static string UpdateConfigurationFile {
            get { return Keys.GetString("UpdateConfigurationFile"); }
        }
    
    
        internal static string UpdateErrorCaption {
            get { return Keys.GetString("UpdateErrorCaption"); }
        }
    
    
        internal static string UpgradeErrorCaption {
            get { return Keys.GetString("UpgradeErrorCaption"); }
        }
    
    
        internal static string UserDescriptionPropertyDescription {
            get { return Keys.GetString("UserDescriptionPropertyDescription"); }
        }
    
    
        internal static string UserDescriptionPropertyName {
            get { return Keys.GetString("UserDescriptionPropertyName"); }
        }
    
    
        internal static string UserEndPropertyDescription {
            get { return Keys.GetString("UserEndPropertyDescription"); }
        }
    
    
        internal static string UserEndPropertyName {
            get { return Keys.GetString("UserEndPropertyName"); }
        }
    
    
        internal static string UserFolderDescription {
            get { return Keys.GetString("UserFolderDescription"); }
        }
    
    
        internal static string UserFolderName {
            get { return Keys.GetString("UserFolderName"); }
        }
    
    
        internal static string UserIdPropertyDescription {
            get { return Keys.GetString("UserIdPropertyDescription"); }
        }
    
    
        internal static string UserIdPropertyName {
            get { return Keys.GetString("UserIdPropertyName"); }
        }
    
    
        internal static string UserMemberOfAnotherApplication {
            get { return Keys.GetString("UserMemberOfAnotherApplication"); }
        }
    
    
        internal static string UsernameCannotBeEmpty {
            get { return Keys.GetString("UsernameCannotBeEmpty"); }
        }
    
    
        internal static string UsernameModifiedEventName {
            get { return Keys.GetString("UsernameModifiedEventName"); }
        }
    
    
        internal static string UserNamePropertyDescription {
            get { return Keys.GetString("UserNamePropertyDescription"); }
        }
    
    
        internal static string UserNamePropertyName {
            get { return Keys.GetString("UserNamePropertyName"); }
        }
    
    
        internal static string UserNodeTypeName {
            get { return Keys.GetString("UserNodeTypeName"); }
        }
    
    
        internal static string UserNotAuthorizedToAccessToRepository {
            get { return Keys.GetString("UserNotAuthorizedToAccessToRepository"); }
        }
    
    
        internal static string UserRolesPropertyDescription {
            get { return Keys.GetString("UserRolesPropertyDescription"); }
        }
    
    
        internal static string UserRolesPropertyName {
            get { return Keys.GetString("UserRolesPropertyName"); }
        }
    
    
        internal static string UserStartPropertyDescription {
            get { return Keys.GetString("UserStartPropertyDescription"); }
        }
    
    
        internal static string UserStartPropertyName {
            get { return Keys.GetString("UserStartPropertyName"); }
        }
    
    
        internal static string UserTypePropertyDescription {
            get { return Keys.GetString("UserTypePropertyDescription"); }
        }
    
    
        internal static string UserTypePropertyName {
            get { return Keys.GetString("UserTypePropertyName"); }
        }
    
    
        internal static string UseUpdateMethodPropertyDescription {
            get { return Keys.GetString("UseUpdateMethodPropertyDescription"); }
        }
    
    
        internal static string UseUpdateMethodPropertyName {
            get { return Keys.GetString("UseUpdateMethodPropertyName"); }
        }
    
    
        internal static string ValidationFailedCaption {
            get { return Keys.GetString("ValidationFailedCaption"); }
        }
    
    
        internal static string ValidationFailedMessage {
            get { return Keys.GetString("ValidationFailedMessage"); }
        }
    
    
        internal static string ValidOldRepositoryExist {
            get { return Keys.GetString("ValidOldRepositoryExist"); }
        }
    
    
        internal static string VGConfigurationFileFilter {
            get { return Keys.GetString("VGConfigurationFileFilter"); }
        }
    
    
        internal static string VGUserType {
            get { return Keys.GetString("VGUserType"); }
        }
    
    
        internal static string VisualGuardAuthenticationName {
            get { return Keys.GetString("VisualGuardAuthenticationName"); }
        }
    
    
        internal static string VisualGuardSupportEmail {
            get { return Keys.GetString("VisualGuardSupportEmail"); }
        }
    
    
        internal static string VisualGuardWebSiteUrl {
            get { return Keys.GetString("VisualGuardWebSiteUrl"); }
        }
    
    
        internal static string WindowsAccountIsRequired {
            get { return Keys.GetString("WindowsAccountIsRequired"); }
        }
    
    
        internal static string WindowsAccountNodeTypeName {
            get { return Keys.GetString("WindowsAccountNodeTypeName"); }
        }
    
    
        internal static string WindowsAuthenticationName {
            get { return Keys.GetString("WindowsAuthenticationName"); }
        }
    
    
        internal static string WindowsUserType {
            get { return Keys.GetString("WindowsUserType"); }
        }
        #endregion
        #region Methods
    
        internal static string EventAlreadyExistForID(object eventID) {
            return Keys.GetString("EventAlreadyExistForID", eventID);
        }
    
        internal static string ActionAddedLogtext(object description, object name) {
            return Keys.GetString("ActionAddedLogtext", description, name);
        }
    
        internal static string ActionModifiedLogtext(object newValue, object oldValue, object newName, object OldName) {
            return Keys.GetString("ActionModifiedLogtext", newValue, oldValue, newName, OldName);
        }
    
        internal static string ActionRemovedLogtext(object name) {
            return Keys.GetString("ActionRemovedLogtext", name);
        }
    
        internal static string ActionTargetList(object targets) {
            return Keys.GetString("ActionTargetList", targets);
        }
    
        internal static string ApplicationDeploymentWizardCaption(object appName) {
            return Keys.GetString("ApplicationDeploymentWizardCaption", appName);
        }
    
        internal static string ApplicationPathIsInvalid(object error) {
            return Keys.GetString("ApplicationPathIsInvalid", error);
        }
    
        internal static string ApplicationPathIsInvalidWithoutCont(object error) {
            return Keys.GetString("ApplicationPathIsInvalidWithoutCont", error);
        }
    
        internal static string ASPNET20DirectoryWithoutBin(object path) {
            return Keys.GetString("ASPNET20DirectoryWithoutBin", path);
        }
    
        internal static string ASPNET20DirectoryWithoutWebConfig(object path) {
            return Keys.GetString("ASPNET20DirectoryWithoutWebConfig", path);
        }
    
        internal static string AspNetCompilationError(object fileName, object line, object errorNumber, object message) {
            return Keys.GetString("AspNetCompilationError", fileName, line, errorNumber, message);
        }
    
        internal static string AspNetCompilationHasError(object appName) {
            return Keys.GetString("AspNetCompilationHasError", appName);
        }
    
        internal static string AssemblyLoadFailedErrorMessage(object message) {
            return Keys.GetString("AssemblyLoadFailedErrorMessage", message);
        }
    
        internal static string AssemblyPathIsInvalid(object error) {
            return Keys.GetString("AssemblyPathIsInvalid", error);
        }
    
        internal static string AssemblyPathIsInvalidWithoutCont(object error) {
            return Keys.GetString("AssemblyPathIsInvalidWithoutCont", error);
        }
    #endregion
    }
}
