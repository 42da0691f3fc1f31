namespace Talmerex.VisualGuard.Tools.VisualGuardConsole {
    internal partial class SR {
        
        internal static string DocPermissionAssignedToTitle {
            get {
                return Keys.GetString("DocPermissionAssignedToTitle");
            }
        }
        
        internal static string DocPermissionListTitle {
            get {
                return Keys.GetString("DocPermissionListTitle");
            }
        }
        
        internal static string DocPermissionsChapterTitle {
            get {
                return Keys.GetString("DocPermissionsChapterTitle");
            }
        }
        
        internal static string DocPermissionSetsChapterTitle {
            get {
                return Keys.GetString("DocPermissionSetsChapterTitle");
            }
        }
        
        internal static string DocPermssionSetListTitle {
            get {
                return Keys.GetString("DocPermssionSetListTitle");
            }
        }
        
        internal static string DocRoleListTitle {
            get {
                return Keys.GetString("DocRoleListTitle");
            }
        }
        
        internal static string DocRolesChapterTitle {
            get {
                return Keys.GetString("DocRolesChapterTitle");
            }
        }
        
        internal static string DocSharedRoleListTitle {
            get {
                return Keys.GetString("DocSharedRoleListTitle");
            }
        }
        
        internal static string DocSharedRolesChapterTitle {
            get {
                return Keys.GetString("DocSharedRolesChapterTitle");
            }
        }
        
        internal static string DocUserListTitle {
            get {
                return Keys.GetString("DocUserListTitle");
            }
        }
        
        internal static string DocUsersChapterTitle {
            get {
                return Keys.GetString("DocUsersChapterTitle");
            }
        }
        
        internal static string DoNotAllowAnonymousSession {
            get {
                return Keys.GetString("DoNotAllowAnonymousSession");
            }
        }
        
        internal static string DoNotAllowDefaultRole {
            get {
                return Keys.GetString("DoNotAllowDefaultRole");
            }
        }
        
        internal static string DoYouWantToDeleteCaption {
            get {
                return Keys.GetString("DoYouWantToDeleteCaption");
            }
        }
        
        internal static string DoYouWantToGrantDefaultRoleToUngrantedUsers {
            get {
                return Keys.GetString("DoYouWantToGrantDefaultRoleToUngrantedUsers");
            }
        }
        
        internal static string DuplicateActionMenuText {
            get {
                return Keys.GetString("DuplicateActionMenuText");
            }
        }
        
        internal static string DuplicateActionStatusBarText {
            get {
                return Keys.GetString("DuplicateActionStatusBarText");
            }
        }
        
        internal static string DuplicationErrorCaption {
            get {
                return Keys.GetString("DuplicationErrorCaption");
            }
        }
        
        internal static string DuplicationErrorText {
            get {
                return Keys.GetString("DuplicationErrorText");
            }
        }
        
        internal static string EditActionMenuText {
            get {
                return Keys.GetString("EditActionMenuText");
            }
        }
        
        internal static string EditActionStatusBarText {
            get {
                return Keys.GetString("EditActionStatusBarText");
            }
        }
        
        internal static string EditMembershipPermissionsConfirmation {
            get {
                return Keys.GetString("EditMembershipPermissionsConfirmation");
            }
        }
        
        internal static string EmailFieldName {
            get {
                return Keys.GetString("EmailFieldName");
            }
        }
        
        internal static string EmailPropertyDescription {
            get {
                return Keys.GetString("EmailPropertyDescription");
            }
        }
        
        internal static string EmailPropertyName {
            get {
                return Keys.GetString("EmailPropertyName");
            }
        }
        
        internal static string EnablePasswordResetPropertyDescription {
            get {
                return Keys.GetString("EnablePasswordResetPropertyDescription");
            }
        }
        
        internal static string EnablePasswordResetPropertyName {
            get {
                return Keys.GetString("EnablePasswordResetPropertyName");
            }
        }
        
        internal static string EndOfLicensePropertyDescription {
            get {
                return Keys.GetString("EndOfLicensePropertyDescription");
            }
        }
        
        internal static string EndOfLicensePropertyName {
            get {
                return Keys.GetString("EndOfLicensePropertyName");
            }
        }
        
        internal static string EnterpriseEditionText {
            get {
                return Keys.GetString("EnterpriseEditionText");
            }
        }
        
        internal static string ErrorNotSpecified {
            get {
                return Keys.GetString("ErrorNotSpecified");
            }
        }
        
        internal static string ErrorWhileOpeningGettingStarted {
            get {
                return Keys.GetString("ErrorWhileOpeningGettingStarted");
            }
        }
        
        internal static string ErrorWhileSendingExceptionToSupport {
            get {
                return Keys.GetString("ErrorWhileSendingExceptionToSupport");
            }
        }
        
        internal static string EvaluationLicenseText {
            get {
                return Keys.GetString("EvaluationLicenseText");
            }
        }
        
        internal static string EvaluationlicenseType {
            get {
                return Keys.GetString("EvaluationlicenseType");
            }
        }
        
        internal static string EventLogFilename {
            get {
                return Keys.GetString("EventLogFilename");
            }
        }
        
        internal static string EventPropertyDescription {
            get {
                return Keys.GetString("EventPropertyDescription");
            }
        }
        
        internal static string EventPropertyName {
            get {
                return Keys.GetString("EventPropertyName");
            }
        }
        
        internal static string ExceptionApplicationVersionLesserThanCurrentVersion {
            get {
                return Keys.GetString("ExceptionApplicationVersionLesserThanCurrentVersion");
            }
        }
        
        internal static string ExceptionAssemblyPathIsDirectory {
            get {
                return Keys.GetString("ExceptionAssemblyPathIsDirectory");
            }
        }
        
        internal static string ExceptionAssemblyPathMustBeDirectory {
            get {
                return Keys.GetString("ExceptionAssemblyPathMustBeDirectory");
            }
        }
        
        internal static string ExceptionAssemblyPathMustBeFile {
            get {
                return Keys.GetString("ExceptionAssemblyPathMustBeFile");
            }
        }
        
        internal static string ExceptionConcurrency {
            get {
                return Keys.GetString("ExceptionConcurrency");
            }
        }
        
        internal static string ExceptionEmailCannotBeEmpty {
            get {
                return Keys.GetString("ExceptionEmailCannotBeEmpty");
            }
        }
        
        internal static string ExceptionInvalidEmail {
            get {
                return Keys.GetString("ExceptionInvalidEmail");
            }
        }
        
        internal static string ExceptionRequiresUniqueEmail {
            get {
                return Keys.GetString("ExceptionRequiresUniqueEmail");
            }
        }
        
        internal static string ExceptionUnableToCreateUserWhenMaximumIsReached {
            get {
                return Keys.GetString("ExceptionUnableToCreateUserWhenMaximumIsReached");
            }
        }
        
        internal static string ExceptionUnableToSetRequiresQuestionAndAnswer {
            get {
                return Keys.GetString("ExceptionUnableToSetRequiresQuestionAndAnswer");
            }
        }
        
        internal static string ExceptionUnableToSetRequireUniqueEmail {
            get {
                return Keys.GetString("ExceptionUnableToSetRequireUniqueEmail");
            }
        }
        
        internal static string ExceptionUserCreationNotAllowed {
            get {
                return Keys.GetString("ExceptionUserCreationNotAllowed");
            }
        }
        
        internal static string ExpiredLicenseReason {
            get {
                return Keys.GetString("ExpiredLicenseReason");
            }
        }
        
        internal static string FileRepositoryTypeName {
            get {
                return Keys.GetString("FileRepositoryTypeName");
            }
        }
        
        internal static string FirstNamePropertyDescription {
            get {
                return Keys.GetString("FirstNamePropertyDescription");
            }
        }
        
        internal static string FirstNamePropertyName {
            get {
                return Keys.GetString("FirstNamePropertyName");
            }
        }
        
        internal static string FolderNodeTypeName {
            get {
                return Keys.GetString("FolderNodeTypeName");
            }
        }
        
        internal static string FullLicenseType {
            get {
                return Keys.GetString("FullLicenseType");
            }
        }
        
        internal static string GenerateReportMenuText {
            get {
                return Keys.GetString("GenerateReportMenuText");
            }
        }
        
        internal static string GenerateReportStatusBarText {
            get {
                return Keys.GetString("GenerateReportStatusBarText");
            }
        }
        
        internal static string GenerateSettingsDialogDescription {
            get {
                return Keys.GetString("GenerateSettingsDialogDescription");
            }
        }
        
        internal static string GenerateSettingsMenuText {
            get {
                return Keys.GetString("GenerateSettingsMenuText");
            }
        }
        
        internal static string GenerateSettingsStatusBarText {
            get {
                return Keys.GetString("GenerateSettingsStatusBarText");
            }
        }
        
        internal static string GetLicenseKeyMenuText {
            get {
                return Keys.GetString("GetLicenseKeyMenuText");
            }
        }
        
        internal static string GetLicenseKeyStatusBarText {
            get {
                return Keys.GetString("GetLicenseKeyStatusBarText");
            }
        }
        
        internal static string GrantedPermissionsPropertyDescription {
            get {
                return Keys.GetString("GrantedPermissionsPropertyDescription");
            }
        }
        
        internal static string GrantedPermissionsPropertyName {
            get {
                return Keys.GetString("GrantedPermissionsPropertyName");
            }
        }
        
        internal static string GrantedUsersPropertyDescription {
            get {
                return Keys.GetString("GrantedUsersPropertyDescription");
            }
        }
        
        internal static string GrantedUsersPropertyName {
            get {
                return Keys.GetString("GrantedUsersPropertyName");
            }
        }
        
        internal static string IdPropertyDescription {
            get {
                return Keys.GetString("IdPropertyDescription");
            }
        }
        
        internal static string IdPropertyName {
            get {
                return Keys.GetString("IdPropertyName");
            }
        }
        
        internal static string InfoInConfigurationEditor {
            get {
                return Keys.GetString("InfoInConfigurationEditor");
            }
        }
        
        internal static string InsuffisentPrivilegeForCreateDatabaseObject {
            get {
                return Keys.GetString("InsuffisentPrivilegeForCreateDatabaseObject");
            }
        }
        
        internal static string InternetConnectionNotValid {
            get {
                return Keys.GetString("InternetConnectionNotValid");
            }
        }
        
        internal static string InvalidApplicationVersion {
            get {
                return Keys.GetString("InvalidApplicationVersion");
            }
        }
        
        internal static string InvalidChangePasswordAttemptEventName {
            get {
                return Keys.GetString("InvalidChangePasswordAttemptEventName");
            }
        }
        
        internal static string InvalidChangeQuestionAndAnswerAttemptEventName {
            get {
                return Keys.GetString("InvalidChangeQuestionAndAnswerAttemptEventName");
            }
        }
        
        internal static string InvalidEventIdMessage {
            get {
                return Keys.GetString("InvalidEventIdMessage");
            }
        }
        
        internal static string InvalidLicenseKey {
            get {
                return Keys.GetString("InvalidLicenseKey");
            }
        }
        
        internal static string InvalidLicenseKeyVersion {
            get {
                return Keys.GetString("InvalidLicenseKeyVersion");
            }
        }
        
        internal static string InvalidLicenseVersion {
            get {
                return Keys.GetString("InvalidLicenseVersion");
            }
        }
        
        internal static string InvalidLicenseVersionReason {
            get {
                return Keys.GetString("InvalidLicenseVersionReason");
            }
        }
        
        internal static string InvalidLogonAttemptEventName {
            get {
                return Keys.GetString("InvalidLogonAttemptEventName");
            }
        }
        
        internal static string InvalidReferencePath {
            get {
                return Keys.GetString("InvalidReferencePath");
            }
        }
        
        internal static string InvalidReportPath {
            get {
                return Keys.GetString("InvalidReportPath");
            }
        }
        
        internal static string InvalidRepositoryCaption {
            get {
                return Keys.GetString("InvalidRepositoryCaption");
            }
        }
        
        internal static string InvalidRepositoryPath {
            get {
                return Keys.GetString("InvalidRepositoryPath");
            }
        }
        
        internal static string InvalidRepositoryTypeForSBE {
            get {
                return Keys.GetString("InvalidRepositoryTypeForSBE");
            }
        }
        
        internal static string InvalidSerialNumber {
            get {
                return Keys.GetString("InvalidSerialNumber");
            }
        }
        
        internal static string InvalidValidationExpression {
            get {
                return Keys.GetString("InvalidValidationExpression");
            }
        }
        
        internal static string IsApprovedPropertyDescription {
            get {
                return Keys.GetString("IsApprovedPropertyDescription");
            }
        }
        
        internal static string IsApprovedPropertyName {
            get {
                return Keys.GetString("IsApprovedPropertyName");
            }
        }
        
        internal static string IsBuiltInActionPropertyName {
            get {
                return Keys.GetString("IsBuiltInActionPropertyName");
            }
        }
        
        internal static string IsBuiltInApplicationrPropertyName {
            get {
                return Keys.GetString("IsBuiltInApplicationrPropertyName");
            }
        }
        
        internal static string IsBuiltInPermissionPropertyName {
            get {
                return Keys.GetString("IsBuiltInPermissionPropertyName");
            }
        }
        
        internal static string IsBuiltInPermissionSetPropertyName {
            get {
                return Keys.GetString("IsBuiltInPermissionSetPropertyName");
            }
        }
        
        internal static string IsBuiltInPropertyDescription {
            get {
                return Keys.GetString("IsBuiltInPropertyDescription");
            }
        }
        
        internal static string IsBuiltInRolePropertyName {
            get {
                return Keys.GetString("IsBuiltInRolePropertyName");
            }
        }
        
        internal static string IsBuiltInUserPropertyName {
            get {
                return Keys.GetString("IsBuiltInUserPropertyName");
            }
        }
        
        internal static string IsLockedOutPropertyDescription {
            get {
                return Keys.GetString("IsLockedOutPropertyDescription");
            }
        }
        
        internal static string IsLockedOutPropertyName {
            get {
                return Keys.GetString("IsLockedOutPropertyName");
            }
        }
        
        internal static string IsToolAdminPropertyDescription {
            get {
                return Keys.GetString("IsToolAdminPropertyDescription");
            }
        }
        
        internal static string IsToolAdminPropertyName {
            get {
                return Keys.GetString("IsToolAdminPropertyName");
            }
        }
        
        internal static string LanguageCannotBeEmpty {
            get {
                return Keys.GetString("LanguageCannotBeEmpty");
            }
        }
        
        internal static string LastActivityDatePropertyDescription {
            get {
                return Keys.GetString("LastActivityDatePropertyDescription");
            }
        }
        
        internal static string LastActivityDatePropertyName {
            get {
                return Keys.GetString("LastActivityDatePropertyName");
            }
        }
        
        internal static string LastModificationPropertyDescription {
            get {
                return Keys.GetString("LastModificationPropertyDescription");
            }
        }
        
        internal static string LastModificationPropertyName {
            get {
                return Keys.GetString("LastModificationPropertyName");
            }
        }
        
        internal static string LastNamePropertyDescription {
            get {
                return Keys.GetString("LastNamePropertyDescription");
            }
        }
        
        internal static string LastNamePropertyName {
            get {
                return Keys.GetString("LastNamePropertyName");
            }
        }
        
        internal static string LastPageHeaderDescriptionForAppDeployment {
            get {
                return Keys.GetString("lastPageHeaderDescriptionForAppDeployment");
            }
        }
        
        internal static string LastPageHeaderDescriptionForGenerateFile {
            get {
                return Keys.GetString("lastPageHeaderDescriptionForGenerateFile");
            }
        }
        
        internal static string LastPageHeaderDescriptionForParametersRepositoryDeployment {
            get {
                return Keys.GetString("LastPageHeaderDescriptionForParametersRepositoryDeployment");
            }
        }
        
        internal static string LastPageHeaderDescriptionForRepositoryDeployment {
            get {
                return Keys.GetString("lastPageHeaderDescriptionForRepositoryDeployment");
            }
        }
        
        internal static string LicenseCategoryName {
            get {
                return Keys.GetString("LicenseCategoryName");
            }
        }
        
        internal static string LicenseExpired {
            get {
                return Keys.GetString("LicenseExpired");
            }
        }
        
        internal static string LicenseKeyAlreadyExpired {
            get {
                return Keys.GetString("LicenseKeyAlreadyExpired");
            }
        }
        
        internal static string LicenseKeyNotYetAvailable {
            get {
                return Keys.GetString("LicenseKeyNotYetAvailable");
            }
        }
        
        internal static string LicenseModificationCaption {
            get {
                return Keys.GetString("LicenseModificationCaption");
            }
        }
        
        internal static string LicenseModificationEventName {
            get {
                return Keys.GetString("LicenseModificationEventName");
            }
        }
        
        internal static string LicenseRequestRefused {
            get {
                return Keys.GetString("LicenseRequestRefused");
            }
        }
        
        internal static string LicenseTypePropertyDescription {
            get {
                return Keys.GetString("LicenseTypePropertyDescription");
            }
        }
        
        internal static string LicenseTypePropertyName {
            get {
                return Keys.GetString("LicenseTypePropertyName");
            }
        }
        
        internal static string LicenseWillExpireToday {
            get {
                return Keys.GetString("LicenseWillExpireToday");
            }
        }
        
        internal static string ClientCredentialsExpire {
            get {
                return Keys.GetString("ClientCredentialsExpire");
            }
        }

        internal static string APIPermissionLink
        {
            get
            {
                return Keys.GetString("APIPermissionLink");
            }
        }

        internal static string LicenseWillNeverExpire {
            get {
                return Keys.GetString("LicenseWillNeverExpire");
            }
        }
        
        internal static string LimitedLicenseType {
            get {
                return Keys.GetString("LimitedLicenseType");
            }
        }
        
        internal static string LoadingApplicationMessage {
            get {
                return Keys.GetString("LoadingApplicationMessage");
            }
        }
        
        internal static string LogCategoryAccountLogonText {
            get {
                return Keys.GetString("LogCategoryAccountLogonText");
            }
        }
        
        internal static string LogCategoryAccountManagementText {
            get {
                return Keys.GetString("LogCategoryAccountManagementText");
            }
        }
        
        internal static string LogCategoryApplicationText {
            get {
                return Keys.GetString("LogCategoryApplicationText");
            }
        }
        
        internal static string LogCategoryRepositoryManagementText {
            get {
                return Keys.GetString("LogCategoryRepositoryManagementText");
            }
        }
        
        internal static string LogCategoryWorkFlowManagementText {
            get {
                return Keys.GetString("LogCategoryWorkFlowManagementText");
            }
        }
        
        internal static string LogEnabledPropertyDescription {
            get {
                return Keys.GetString("LogEnabledPropertyDescription");
            }
        }
        
        internal static string LogEnabledPropertyName {
            get {
                return Keys.GetString("LogEnabledPropertyName");
            }
        }
        
        internal static string LogFilterTypeByCategoryText {
            get {
                return Keys.GetString("LogFilterTypeByCategoryText");
            }
        }
        
        internal static string LogFilterTypeByDateText {
            get {
                return Keys.GetString("LogFilterTypeByDateText");
            }
        }
        
        internal static string LogFilterTypeByEventIdText {
            get {
                return Keys.GetString("LogFilterTypeByEventIdText");
            }
        }
        
        internal static string LogFilterTypeByUserNameText {
            get {
                return Keys.GetString("LogFilterTypeByUserNameText");
            }
        }
        
        internal static string LogFilterTypeNoFilterText {
            get {
                return Keys.GetString("LogFilterTypeNoFilterText");
            }
        }
        
        internal static string MainCaptionText {
            get {
                return Keys.GetString("MainCaptionText");
            }
        }
        
        internal static string MaxUserNumberPropertyDescription {
            get {
                return Keys.GetString("MaxUserNumberPropertyDescription");
            }
        }
        
        internal static string MaxUserNumberPropertyName {
            get {
                return Keys.GetString("MaxUserNumberPropertyName");
            }
        }
        
        internal static string MembershipAccessLevelPropertyDescritpion {
            get {
                return Keys.GetString("MembershipAccessLevelPropertyDescritpion");
            }
        }
        
        internal static string MembershipAccessLevelPropertyName {
            get {
                return Keys.GetString("MembershipAccessLevelPropertyName");
            }
        }
        
        internal static string MemberShipCategoryName {
            get {
                return Keys.GetString("MemberShipCategoryName");
            }
        }
        
        internal static string MembershipPermissionGrantedEventName {
            get {
                return Keys.GetString("MembershipPermissionGrantedEventName");
            }
        }
        
        internal static string MembershipPermissionRevokedEventName {
            get {
                return Keys.GetString("MembershipPermissionRevokedEventName");
            }
        }
        
        internal static string MembershipRoleDescription {
            get {
                return Keys.GetString("MembershipRoleDescription");
            }
        }
        
        internal static string MembershipRoleName {
            get {
                return Keys.GetString("MembershipRoleName");
            }
        }
        
        internal static string MembershipSettingsModificationEventName {
            get {
                return Keys.GetString("MembershipSettingsModificationEventName");
            }
        }
        
        internal static string MigrationConfirmationCaption {
            get {
                return Keys.GetString("MigrationConfirmationCaption");
            }
        }
        
        internal static string MoreRecentVersionExists {
            get {
                return Keys.GetString("MoreRecentVersionExists");
            }
        }
        
        internal static string MustChangePasswordAtNextLogonPropertyDescription {
            get {
                return Keys.GetString("MustChangePasswordAtNextLogonPropertyDescription");
            }
        }
        
        internal static string MustChangePasswordAtNextLogonPropertyName {
            get {
                return Keys.GetString("MustChangePasswordAtNextLogonPropertyName");
            }
        }
        
        internal static string MustRegenerateAllConfigFiles {
            get {
                return Keys.GetString("MustRegenerateAllConfigFiles");
            }
        }
        
        internal static string NameContainsBackSlash {
            get {
                return Keys.GetString("NameContainsBackSlash");
            }
        }
        
        internal static string NameContainsComma {
            get {
                return Keys.GetString("NameContainsComma");
            }
        }
        
        internal static string NameFieldName {
            get {
                return Keys.GetString("NameFieldName");
            }
        }
        
        internal static string NamePropertyName {
            get {
                return Keys.GetString("NamePropertyName");
            }
        }
        
        internal static string NeverExpire {
            get {
                return Keys.GetString("NeverExpire");
            }
        }
        
        internal static string NewLicenseIsLimitedAndOldOneFull {
            get {
                return Keys.GetString("NewLicenseIsLimitedAndOldOneFull");
            }
        }
        
        internal static string NewLicenseReceived {
            get {
                return Keys.GetString("NewLicenseReceived");
            }
        }
        
        internal static string NewVersionMustBeGreaterThanCurrentVersion {
            get {
                return Keys.GetString("NewVersionMustBeGreaterThanCurrentVersion");
            }
        }
        
        internal static string NoActionTargetText {
            get {
                return Keys.GetString("NoActionTargetText");
            }
        }
        
        internal static string NoDatabaseRepository {
            get {
                return Keys.GetString("NoDatabaseRepository");
            }
        }
        
        internal static string NodeLabelEditCaption {
            get {
                return Keys.GetString("NodeLabelEditCaption");
            }
        }
        
        internal static string NodeLabelEditFailedText {
            get {
                return Keys.GetString("NodeLabelEditFailedText");
            }
        }
        
        internal static string NodeLabelEditText {
            get {
                return Keys.GetString("NodeLabelEditText");
            }
        }
        
        internal static string NoExporationDate {
            get {
                return Keys.GetString("NoExporationDate");
            }
        }
        
        internal static string NoModifiedProperty {
            get {
                return Keys.GetString("NoModifiedProperty");
            }
        }
        
        internal static string NoneText {
            get {
                return Keys.GetString("NoneText");
            }
        }
        
        internal static string NoSelectedConfiguration {
            get {
                return Keys.GetString("NoSelectedConfiguration");
            }
        }
        
        internal static string NotEnoughPrivilegeEventName {
            get {
                return Keys.GetString("NotEnoughPrivilegeEventName");
            }
        }
        
        internal static string NotEnoughPrivilegesEventName {
            get {
                return Keys.GetString("NotEnoughPrivilegesEventName");
            }
        }
        
        internal static string NoWindowsAccounts {
            get {
                return Keys.GetString("NoWindowsAccounts");
            }
        }
        
        internal static string NoWindowsGroups {
            get {
                return Keys.GetString("NoWindowsGroups");
            }
        }
        
        internal static string NumberOfUserFieldName {
            get {
                return Keys.GetString("NumberOfUserFieldName");
            }
        }
        
        internal static string OlderThanHalfYearText {
            get {
                return Keys.GetString("OlderThanHalfYearText");
            }
        }
        
        internal static string OlderThanMonthText {
            get {
                return Keys.GetString("OlderThanMonthText");
            }
        }
        
        internal static string OlderThanQuarterText {
            get {
                return Keys.GetString("OlderThanQuarterText");
            }
        }
        
        internal static string OlderThanTwoWeeksText {
            get {
                return Keys.GetString("OlderThanTwoWeeksText");
            }
        }
        
        internal static string OlderThanYearText {
            get {
                return Keys.GetString("OlderThanYearText");
            }
        }
        
        internal static string OracleRepositoryTypeName {
            get {
                return Keys.GetString("OracleRepositoryTypeName");
            }
        }
        
        internal static string OracleUnableToFindRepository {
            get {
                return Keys.GetString("OracleUnableToFindRepository");
            }
        }
        
        internal static string OtherAssembliesPropertyDescription {
            get {
                return Keys.GetString("OtherAssembliesPropertyDescription");
            }
        }
        
        internal static string OtherAssembliesPropertyName {
            get {
                return Keys.GetString("OtherAssembliesPropertyName");
            }
        }
        
        internal static string OtherCountry {
            get {
                return Keys.GetString("OtherCountry");
            }
        }
        
        internal static string OverwriteAppAlwaysHelpText {
            get {
                return Keys.GetString("OverwriteAppAlwaysHelpText");
            }
        }
        
        internal static string OverwriteAppEqualHelpText {
            get {
                return Keys.GetString("OverwriteAppEqualHelpText");
            }
        }
        
        internal static string OverwriteAppMoreRecentHelpText {
            get {
                return Keys.GetString("OverwriteAppMoreRecentHelpText");
            }
        }
        
        internal static string OverwriteAppMoreRecentOrEqualHelpText {
            get {
                return Keys.GetString("OverwriteAppMoreRecentOrEqualHelpText");
            }
        }
        
        internal static string OverwriteAppNeverHelpText {
            get {
                return Keys.GetString("OverwriteAppNeverHelpText");
            }
        }
        
        internal static string OverwriteExistingConfiguration {
            get {
                return Keys.GetString("OverwriteExistingConfiguration");
            }
        }
        
        internal static string OverwriteOrAddExistingConfiguration {
            get {
                return Keys.GetString("OverwriteOrAddExistingConfiguration");
            }
        }
        
        internal static string PasswordAnswerIsRequired {
            get {
                return Keys.GetString("PasswordAnswerIsRequired");
            }
        }
        
        internal static string PasswordCannotBeEmpty {
            get {
                return Keys.GetString("PasswordCannotBeEmpty");
            }
        }
        
        internal static string PasswordConfirmationDoesNotMatch {
            get {
                return Keys.GetString("PasswordConfirmationDoesNotMatch");
            }
        }
        
        internal static string PasswordDoesMatchPasswordPolicy {
            get {
                return Keys.GetString("PasswordDoesMatchPasswordPolicy");
            }
        }
        
        internal static string PasswordModificationEventName {
            get {
                return Keys.GetString("PasswordModificationEventName");
            }
        }
        
        internal static string PasswordNeverExpires {
            get {
                return Keys.GetString("PasswordNeverExpires");
            }
        }
        
        internal static string PasswordPolicyInformationPropertyDescription {
            get {
                return Keys.GetString("PasswordPolicyInformationPropertyDescription");
            }
        }
        
        internal static string PasswordPolicyInformationPropertyName {
            get {
                return Keys.GetString("PasswordPolicyInformationPropertyName");
            }
        }
        
        internal static string PasswordPolicyMenuText {
            get {
                return Keys.GetString("PasswordPolicyMenuText");
            }
        }
        
        internal static string PasswordPolicyModificationEventName {
            get {
                return Keys.GetString("PasswordPolicyModificationEventName");
            }
        }
        
        internal static string PasswordPolicyStatusBarText {
            get {
                return Keys.GetString("PasswordPolicyStatusBarText");
            }
        }
        
        internal static string PasswordPropertyDescription {
            get {
                return Keys.GetString("PasswordPropertyDescription");
            }
        }
        
        internal static string PasswordPropertyName {
            get {
                return Keys.GetString("PasswordPropertyName");
            }
        }
        
        internal static string PasswordQuestionAndAnswerModificationEventName {
            get {
                return Keys.GetString("PasswordQuestionAndAnswerModificationEventName");
            }
        }
        
        internal static string PasswordQuestionAndAnswerPropertyDescription {
            get {
                return Keys.GetString("PasswordQuestionAndAnswerPropertyDescription");
            }
        }
        
        internal static string PasswordQuestionAndAnswerPropertyName {
            get {
                return Keys.GetString("PasswordQuestionAndAnswerPropertyName");
            }
        }
        
        internal static string PasswordQuestionIsRequired {
            get {
                return Keys.GetString("PasswordQuestionIsRequired");
            }
        }
        
        internal static string PermissionAttributePropertyCategory {
            get {
                return Keys.GetString("PermissionAttributePropertyCategory");
            }
        }
        
        internal static string PermissionCreationEventName {
            get {
                return Keys.GetString("PermissionCreationEventName");
            }
        }
        
        internal static string PermissionDeletionEventName {
            get {
                return Keys.GetString("PermissionDeletionEventName");
            }
        }
        
        internal static string PermissionDescriptionPropertyDrescription {
            get {
                return Keys.GetString("PermissionDescriptionPropertyDrescription");
            }
        }
        
        internal static string PermissionFolderDescription {
            get {
                return Keys.GetString("PermissionFolderDescription");
            }
        }
        
        internal static string PermissionFolderName {
            get {
                return Keys.GetString("PermissionFolderName");
            }
        }
        
        internal static string PermissionFullNamePropertyDescription {
            get {
                return Keys.GetString("PermissionFullNamePropertyDescription");
            }
        }
        
        internal static string PermissionFullNamePropertyName {
            get {
                return Keys.GetString("PermissionFullNamePropertyName");
            }
        }
        
        internal static string PermissionGrantedEventName {
            get {
                return Keys.GetString("PermissionGrantedEventName");
            }
        }
        
        internal static string PermissionModificationEventName {
            get {
                return Keys.GetString("PermissionModificationEventName");
            }
        }
        
        internal static string ExceptionNodeNameAlreadyExists(object name) {
            return Keys.GetString("ExceptionNodeNameAlreadyExists", new object[] { name });
        }
        
        internal static string PermissionNameModifiedEventName {
            get {
                return Keys.GetString("PermissionNameModifiedEventName");
            }
        }
        
        internal static string PermissionNamePropertyDescription {
            get {
                return Keys.GetString("PermissionNamePropertyDescription");
            }
        }
        
        internal static string PermissionNodeTypeName {
            get {
                return Keys.GetString("PermissionNodeTypeName");
            }
        }
        
        internal static string PermissionRevokedEventName {
            get {
                return Keys.GetString("PermissionRevokedEventName");
            }
        }
        
        internal static string PermissionSetAlreadyGrantedError {
            get {
                return Keys.GetString("PermissionSetAlreadyGrantedError");
            }
        }
        
        internal static string PermissionSetCreationEventName {
            get {
                return Keys.GetString("PermissionSetCreationEventName");
            }
        }
    }
}
