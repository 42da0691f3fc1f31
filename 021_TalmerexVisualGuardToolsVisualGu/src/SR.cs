/*
 * Exposes the console's user-interface text as static members of SR. Each member forwards a fixed
 * resource key to Keys.GetString, and the parameterised ones also pass an ordered argument array.
 * Nothing is stored in this class, so every property read or method call runs a fresh lookup.
 * Keys.GetString never receives a culture argument here, so any language choice must come from
 * state that Keys holds itself. The Culture property is the only state this class touches, and it
 * passes straight through to Keys.Culture, so callers that want a specific culture should set it
 * before reading any text.
 */
namespace Talmerex.VisualGuard.Tools.VisualGuardConsole
{
    using System.Globalization;
    using System.Resources;

    internal partial class SR
    {
        /// <summary>
        /// Pass-through property with no backing field in SR. Reads and writes go straight to
        /// Keys.Culture, so the value is shared with all other code that uses Keys rather than
        /// owned by this class.
        /// </summary>
        internal static CultureInfo Culture
        {
            // Returns whatever Keys currently holds, including a value assigned elsewhere; SR
            // keeps no copy that could drift out of step.
            get { return Keys.Culture; }
            // The new value is handed on unchanged. Text that callers read before the assignment
            // keeps its earlier wording, because members here return plain strings rather than
            // live references.
            set { Keys.Culture = value; }
        }

        /// <summary>
        /// Formatted entry: the arguments go into a new array in the order permissionName, then
        /// roleName (indices 0 and 1). The resource text must expect them in that order, and
        /// swapping them at a call site swaps them in the result.
        /// </summary>
        internal static string DoYouWantToRemovePermissionFromRole(object permissionName, object roleName)
        {
            // A new array is allocated on every call. Because the parameters are typed object,
            // value-type arguments are boxed at the call site and null is passed along as is.
            return Keys.GetString("DoYouWantToRemovePermissionFromRole", new object[] { permissionName, roleName });
        }

        /// <summary>
        /// Expression-bodied property, so the lookup runs on every access and nothing is cached.
        /// The key is a plain string literal, so the compiler cannot check that a matching resource
        /// entry exists; a mismatch only shows up when the property is read.
        /// </summary>
        internal static string MFASerialNumberPropertyName => Keys.GetString("MFASerialNumberPropertyName");

        /// <summary>
        /// The key literal repeats the property name exactly, which is the convention for most
        /// members here. Renaming one without the other breaks the link to the resource entry.
        /// </summary>
        internal static string MFASerialNumberPropertyDescription => Keys.GetString("MFASerialNumberPropertyDescription");

        internal static string PermissionFolderDescPropertyDescription => Keys.GetString("PermissionFolderDescPropertyDescription");

        internal static string PermissionFolderNamePropertyDescription => Keys.GetString("PermissionFolderNamePropertyDescription");

        /// <summary>
        /// A plain lookup with no arguments. Any variable text a caller wants must be joined on
        /// after the lookup, because this member passes nothing for Keys.GetString to insert.
        /// </summary>
        internal static string PermissionSubFolderDescription => Keys.GetString("PermissionSubFolderDescription");

        internal static string GrantedPermissionsToRolePropertyDescription => Keys.GetString("GrantedPermissionsToRolePropertyDescription");

        /// <summary>
        /// Status-bar text lives under its own key, separate from the menu and dialog strings.
        /// Changing the wording here does not affect the related property-description entries.
        /// </summary>
        internal static string ChangeGrantedPermissionsForRoleStatusBarText => Keys.GetString("ChangeGrantedPermissionsForRoleStatusBarText");

        internal static string GeneratingDocumentation => Keys.GetString("GeneratingDocumentation");

        internal static string ConnectSampleRepoLoginHeaderDesc => Keys.GetString("ConnectSampleRepoLoginHeaderDesc");

        /// <summary>
        /// Error text and the path entry on the next member are separate keys. A caller that shows
        /// both makes two independent lookups.
        /// </summary>
        internal static string ErrorWhileOpeningPBDeveloperGuide => Keys.GetString("ErrorWhileOpeningPBDeveloperGuide");

        /// <summary>
        /// Even this path-like value is read through the same resource lookup. Whatever
        /// Keys.GetString returns for the key is used, so it can differ from one resource set to
        /// another.
        /// </summary>
        internal static string RelativePBDeveloperGuidePath => Keys.GetString("RelativePBDeveloperGuidePath");

        internal static string DoYouWantToRequestNewLic => Keys.GetString("DoYouWantToRequestNewLic");

        internal static string DisplayLogStatusBarTextRepository => Keys.GetString("DisplayLogStatusBarTextRepository");

        internal static string PleaseSelectDefaultImage => Keys.GetString("PleaseSelectDefaultImage");

        /// <summary>
        /// The user and group variants below are distinct keys rather than one formatted string
        /// with a target argument. Each wording can be changed on its own, but callers must pick
        /// the right member.
        /// </summary>
        internal static string Role_CanBeGrantedToUser_NotAllowed => Keys.GetString("Role_CanBeGrantedToUser_NotAllowed");

        internal static string Role_CanBeGrantedToGroup_NotAllowed => Keys.GetString("Role_CanBeGrantedToGroup_NotAllowed");

        internal static string RepositorySettingsCategoryName => Keys.GetString("RepositorySettingsCategoryName");

        internal static string EditUserProfileCancelConfirmation => Keys.GetString("EditUserProfileCancelConfirmation");

        /// <summary>
        /// The Caption and Confirmation pairs in this block are separate lookups. A dialog that
        /// uses both texts reads two keys and gets two independent results.
        /// </summary>
        internal static string IsMultiUserProfile_Off_ProfileAttributeCaption => Keys.GetString("IsMultiUserProfile_Off_ProfileAttributeCaption");

        internal static string IsMultiUserProfile_Off_ProfileAttributeConfirmation => Keys.GetString("IsMultiUserProfile_Off_ProfileAttributeConfirmation");

        internal static string IsMultiUserProfile_Off_Group_ConfirmationDescription => Keys.GetString("IsMultiUserProfile_Off_Group_ConfirmationDescription");

        internal static string IsMultiUserProfile_Off_GroupCaption => Keys.GetString("IsMultiUserProfile_Off_GroupCaption");

        /// <summary>
        /// Same caption/description split as the block above; the key literals match the property
        /// names character for character.
        /// </summary>
        internal static string IsContextual_Off_ConfirmationCaption => Keys.GetString("IsContextual_Off_ConfirmationCaption");

        internal static string IsContextual_Off_ConfirmationDescription => Keys.GetString("IsContextual_Off_ConfirmationDescription");

        internal static string IsAllowedMultiUserProfileConfirmationCaption => Keys.GetString("IsAllowedMultiUserProfileConfirmationCaption");

        internal static string IsAllowedMultiUserProfileConfirmationDesc => Keys.GetString("IsAllowedMultiUserProfileConfirmationDesc");

        internal static string IsMultiUserProfile_GroupToolTip => Keys.GetString("IsMultiUserProfile_GroupToolTip");

        internal static string IsAllowedMultiUserProfilePropertyDescription => Keys.GetString("IsAllowedMultiUserProfilePropertyDescription");

        internal static string IsAllowedMultiUserProfilePropertyName => Keys.GetString("IsAllowedMultiUserProfilePropertyName");

        /// <summary>
        /// The constraint, description and name texts for one setting are three independent keys.
        /// Editing one resource entry leaves the other two untouched.
        /// </summary>
        internal static string CacheDurationConstraint => Keys.GetString("CacheDurationConstraint");

        internal static string CacheDurationPropertyDescription => Keys.GetString("CacheDurationPropertyDescription");

        internal static string CacheDurationPropertyName => Keys.GetString("CacheDurationPropertyName");

        internal static string SelectImage => Keys.GetString("SelectImage");

        internal static string GroupSelectionDisplayModePropertyName => Keys.GetString("GroupSelectionDisplayModePropertyName");

        internal static string GroupSelectionDisplayModePropertyDesc => Keys.GetString("GroupSelectionDisplayModePropertyDesc");

        internal static string IsContextualTooltip => Keys.GetString("IsContextualTooltip");

        internal static string CombinedWithParentGroup => Keys.GetString("CombinedWithParentGroup");

        internal static string ApplicationSecurityCategoryName => Keys.GetString("ApplicationSecurityCategoryName");

        internal static string ContextualSettingsCategoryName => Keys.GetString("ContextualSettingsCategoryName");

        /// <summary>
        /// Grant and revoke messages use separate keys, so wording for the two directions can
        /// diverge without any code change.
        /// </summary>
        internal static string RoleCantBeGranted_PermissionRestriction => Keys.GetString("RoleCantBeGranted_PermissionRestriction");

        internal static string RoleCantBeRevoked_PermissionRestriction => Keys.GetString("RoleCantBeRevoked_PermissionRestriction");

        internal static string GroupFriendlyInfoTitle => Keys.GetString("GroupFriendlyInfoTitle");

        internal static string GroupFriendlyInfoDescription => Keys.GetString("GroupFriendlyInfoDescription");

        internal static string RoleSelectionModePropertyName => Keys.GetString("RoleSelectionModePropertyName");

        internal static string RoleSelectionModeDescription => Keys.GetString("RoleSelectionModeDescription");

        internal static string GroupSelectionModePropertyName => Keys.GetString("GroupSelectionModePropertyName");

        internal static string GroupSelectionModeDescription => Keys.GetString("GroupSelectionModeDescription");

        /// <summary>
        /// The AlreadyGranted messages for users and groups take no arguments. Any role, user or
        /// group name a caller wants in the message must be added outside this member.
        /// </summary>
        internal static string RoleCantBeGrantedToUser_AlreadyGranted => Keys.GetString("RoleCantBeGrantedToUser_AlreadyGranted");

        internal static string RoleCantBeGrantedToGroup_AlreadyGranted => Keys.GetString("RoleCantBeGrantedToGroup_AlreadyGranted");

        internal static string RoleCantBeGrantedToGroupToolTip => Keys.GetString("RoleCantBeGrantedToGroupToolTip");

        internal static string RoleCantBeGrantedToUserToolTip => Keys.GetString("RoleCantBeGrantedToUserToolTip");

        internal static string CanBeGrantedToUserDescription => Keys.GetString("CanBeGrantedToUserDescription");

        internal static string CanBeGrantedToGroupDescription => Keys.GetString("CanBeGrantedToGroupDescription");

        internal static string CanBeGrantedToUserDisplayName => Keys.GetString("CanBeGrantedToUserDisplayName");

        internal static string CanBeGrantedToGroupDisplayName => Keys.GetString("CanBeGrantedToGroupDisplayName");

        /// <summary>
        /// The encryption-related members from here on are all plain, argument-free lookups, so
        /// each returns one whole resource string.
        /// </summary>
        internal static string EncryptionActivatedSuccessfully => Keys.GetString("EncryptionActivatedSuccessfully");

        internal static string EncryptionKeyBackup => Keys.GetString("EncryptionKeyBackup");

        internal static string PleaseProvideEncryptionBackupLocation => Keys.GetString("PleaseProvideEncryptionBackupLocation");

        internal static string InvalidBackupLocation => Keys.GetString("InvalidBackupLocation");

        /// <summary>
        /// The key literal must stay identical to the resource entry's name, spelling included,
        /// because the lookup matches the text exactly.
        /// </summary>
        internal static string EncryptionKeyLenghtConstraint => Keys.GetString("EncryptionKeyLenghtConstraint");

        internal static string EncryptionKeyRequired => Keys.GetString("EncryptionKeyRequired");

        internal static string EncryptionActivationConfirmation => Keys.GetString("EncryptionActivationConfirmation");

        internal static string ActivateEncryptionKey => Keys.GetString("ActivateEncryptionKey");

        internal static string EncryptionRecoverySaveTitle => Keys.GetString("EncryptionRecoverySaveTitle");

        /// <summary>
        /// A file-dialog filter string is also read from resources. A caller passing it to a dialog
        /// gets whatever text the entry holds, unchecked here.
        /// </summary>
        internal static string EncryptionRecoveryBackupFilter => Keys.GetString("EncryptionRecoveryBackupFilter");

        /// <summary>
        /// Operational and NonOperational are two keys rather than one formatted value, so a status
        /// display chooses a member instead of passing a flag.
        /// </summary>
        internal static string Operational => Keys.GetString("Operational");

        internal static string NonOperational => Keys.GetString("NonOperational");

        /// <summary>
        /// Same two-key pattern for encryption state and, below, for backup state; each state's
        /// text is fetched separately.
        /// </summary>
        internal static string EncryptionActivated => Keys.GetString("EncryptionActivated");

        internal static string EncryptionNotActivated => Keys.GetString("EncryptionNotActivated");

        internal static string EncryptionKeyBackupReady => Keys.GetString("EncryptionKeyBackupReady");

        internal static string EncryptionKeyBackupPending => Keys.GetString("EncryptionKeyBackupPending");

        /// <summary>
        /// The two mode labels are independent entries; neither is derived from the other.
        /// </summary>
        internal static string SwitchTo32BitsMode => Keys.GetString("SwitchTo32BitsMode");

        internal static string SwitchTo64BitsMode => Keys.GetString("SwitchTo64BitsMode");

        internal static string DoYouWantToRequestExpressLic => Keys.GetString("DoYouWantToRequestExpressLic");

        internal static string NewGroupProfileAttribute => Keys.GetString("NewGroupProfileAttribute");

        internal static string EditGroupProfileAttribute => Keys.GetString("EditGroupProfileAttribute");

        internal static string RequestExpressEditionTitle => Keys.GetString("RequestExpressEditionTitle");

        internal static string ExpressEdition => Keys.GetString("ExpressEdition");

        internal static string CodeProjectCommunityEdition => Keys.GetString("CodeProjectCommunityEdition");

        /// <summary>
        /// The generic Information and Warning titles are plain lookups that many dialogs can
        /// share, so editing either entry changes every place that reads it.
        /// </summary>
        internal static string InformationTitle => Keys.GetString("InformationTitle");

        internal static string WarningTitle => Keys.GetString("WarningTitle");

        internal static string ComputerIdPropertyDescription => Keys.GetString("ComputerIdPropertyDescription");

        internal static string ComputerIdPropertyName => Keys.GetString("ComputerIdPropertyName");

        internal static string DeleteRuntimeModuleConfirmation => Keys.GetString("DeleteRuntimeModuleConfirmation");

        internal static string RequireUniqueEmailWarning => Keys.GetString("RequireUniqueEmailWarning");

        internal static string RequireUniqueEmailCaption => Keys.GetString("RequireUniqueEmailCaption");

        /// <summary>
        /// The value-error message and its caption come from separate keys, so a message box built
        /// from them makes two lookups.
        /// </summary>
        internal static string InvalidValueForDatatype => Keys.GetString("InvalidValueForDatatype");

        internal static string InvalidValueCaption => Keys.GetString("InvalidValueCaption");

        internal static string FileRepositoryDeployWarning => Keys.GetString("FileRepositoryDeployWarning");

        internal static string DeployRepositorySelectOption => Keys.GetString("DeployRepositorySelectOption");

        internal static string AddCustomUser => Keys.GetString("AddCustomUser");

        internal static string CancelLicenseRequestConfirmation => Keys.GetString("CancelLicenseRequestConfirmation");

        internal static string UnableToUnApproveYourAccount => Keys.GetString("UnableToUnApproveYourAccount");

        internal static string UnableToLockYourAccount => Keys.GetString("UnableToLockYourAccount");

        internal static string ModuleNotSupportedToolTip => Keys.GetString("ModuleNotSupportedToolTip");

        internal static string PasswordHistoryPreserveConfirmation => Keys.GetString("PasswordHistoryPreserveConfirmation");

        internal static string ViewModuleFeatures => Keys.GetString("ViewModuleFeatures");

        internal static string RootNodeTypeName => Keys.GetString("RootNodeTypeName");

        internal static string ViewModuleAttribute => Keys.GetString("ViewModuleAttribute");

        internal static string CantSetDefaultValue => Keys.GetString("CantSetDefaultValue");

        internal static string ModuleDeleteRequireRestart => Keys.GetString("ModuleDeleteRequireRestart");

        internal static string ConfigurationValidationSuccessful => Keys.GetString("ConfigurationValidationSuccessful");

        internal static string ConfigurationValidationFailed => Keys.GetString("ConfigurationValidationFailed");

        internal static string GroupDescriptionTextboxTooltip => Keys.GetString("GroupDescriptionTextboxTooltip");

        internal static string GroupDataTextboxTooltip => Keys.GetString("GroupDataTextboxTooltip");

        internal static string FileRepositoryDoesNotSupportFunctionality => Keys.GetString("FileRepositoryDoesNotSupportFunctionality");

        internal static string CreationModuleFailedAsMultipleVGModuleFound => Keys.GetString("CreationModuleFailedAsMultipleVGModuleFound");

        internal static string UpdateModuleFailedAsMultipleVGModuleFound => Keys.GetString("UpdateModuleFailedAsMultipleVGModuleFound");

        internal static string MaintenanceConfirmationCaption => Keys.GetString("MaintenanceConfirmationCaption");

        internal static string MaintenanceConfirmationMessage => Keys.GetString("MaintenanceConfirmationMessage");

        /// <summary>
        /// Here the property name and the key differ: the lookup reads "InvalidValue". Renaming the
        /// property leaves the key unchanged, and searching resources for the property name will
        /// not find the entry.
        /// </summary>
        internal static string InvalidValueDueToValidationExpression => Keys.GetString("InvalidValue");

        /// <summary>
        /// From here the naming convention holds again: the key equals the property name.
        /// </summary>
        internal static string NoVGModuleExistInsideZipOrDll => Keys.GetString("NoVGModuleExistInsideZipOrDll");

        internal static string DefaultValueDoesNotMeetValidationExpression => Keys.GetString("DefaultValueDoesNotMeetValidationExpression");

        internal static string UpdateFailedAsModuleVersionNotCompatible => Keys.GetString("UpdateFailedAsModuleVersionNotCompatible");

        internal static string UpdateFailedAsModuleNameDiffer => Keys.GetString("UpdateFailedAsModuleNameDiffer");

        internal static string UpdateFailedAsModuleIdDiffer => Keys.GetString("UpdateFailedAsModuleIdDiffer");

        /// <summary>
        /// Each module-update failure reason has its own argument-free entry. The caller picks the
        /// member that matches the outcome rather than passing a reason code.
        /// </summary>
        internal static string UpdateFailedAsModuleDoesNotExists => Keys.GetString("UpdateFailedAsModuleDoesNotExists");

        internal static string CreationModuleFailedUnknownError => Keys.GetString("CreationModuleFailedUnknownError");

        internal static string CreationFailedAsModuleNameAlreadyExists => Keys.GetString("CreationFailedAsModuleNameAlreadyExists");

        internal static string CreationFailedAsModuleIdAlreadyExists => Keys.GetString("CreationFailedAsModuleIdAlreadyExists");

        internal static string UpdateFailedUnknownError => Keys.GetString("UpdateFailedUnknownError");

        /// <summary>
        /// Attribute-level error text and its caption are separate keys, looked up independently.
        /// </summary>
        internal static string InvalidDefaultValueForAttribute => Keys.GetString("InvalidDefaultValueForAttribute");

        internal static string InvalidDefaultValueCaption => Keys.GetString("InvalidDefaultValueCaption");

        internal static string ModuleUpgradeRequireRestart => Keys.GetString("ModuleUpgradeRequireRestart");

        internal static string UpdateModule => Keys.GetString("UpdateModule");

        internal static string ModuleUpgradeWarning => Keys.GetString("ModuleUpgradeWarning");

        internal static string AddNewModule => Keys.GetString("AddNewModule");

        internal static string PleaseSelectModule => Keys.GetString("PleaseSelectModule");

        internal static string CustomAuthentication => Keys.GetString("CustomAuthentication");

        /// <summary>
        /// Another member whose name differs from its key: it reads "DeleteModuleConfirmation", a
        /// different entry from the DeleteRuntimeModuleConfirmation key used above.
        /// </summary>
        internal static string DeleteIdentityModuleConfirmation => Keys.GetString("DeleteModuleConfirmation");

        internal static string MappingAlreadyExists => Keys.GetString("MappingAlreadyExists");

        internal static string UserProfileDetailsUpdatedSuccessfully => Keys.GetString("UserProfileDetailsUpdatedSuccessfully");

        /// <summary>
        /// Two arguments in a fixed order: the attribute display name at index 0 and the module
        /// name at index 1. Callers must supply them in that order.
        /// </summary>
        internal static string MappingNotAllowedForProfileAttribute(object userprofileattributeDisplayName, object moduleName)
        {
            return Keys.GetString("MappingNotAllowedForProfileAttribute", new object[] { userprofileattributeDisplayName, moduleName });
        }

        /// <summary>
        /// Three arguments at indices 0 to 2: displayname, propertyname, datatype. Any new value
        /// should be appended at index 3 so that existing positions keep their meaning.
        /// </summary>
        internal static string ModuleMappedAttributeTooltip(object displayname, object propertyname, object datatype)
        {
            return Keys.GetString("ModuleMappedAttributeTooltip", new object[] { displayname, propertyname, datatype });
        }

        /// <summary>
        /// Twelve arguments are packed by position: displayname is 0, datatype 2, isRequired 7,
        /// groupname 9, validationExpression 10 and vieworder 11. Inserting a parameter in the
        /// middle would shift every later index and misalign the resource text.
        /// </summary>
        internal static string UserprofileMappedAttributeTooltip(object displayname, object propertyname, object datatype, object defaultValue, object isVisible, object isSearchAllowed, object isReadOnly, object isRequired, object maxlength, object groupname, object validationExpression, object vieworder)
        {
            // The array order must follow the parameter list exactly. Flag arguments such as
            // isVisible arrive boxed as object, so how they appear in the text depends on how
            // Keys.GetString renders them.
            return Keys.GetString("UserprofileMappedAttributeTooltip", new object[] { displayname, propertyname, datatype, defaultValue, isVisible, isSearchAllowed, isReadOnly, isRequired, maxlength, groupname, validationExpression, vieworder });
        }

        internal static string PleaseSelectModuleAttribute => Keys.GetString("PleaseSelectModuleAttribute");

        internal static string PleaseSelectProfileAttribute => Keys.GetString("PleaseSelectProfileAttribute");

        /// <summary>
        /// A fixed message with no arguments; the two differing data types are not passed in, so
        /// the text cannot name them.
        /// </summary>
        internal static string MappingNotAllowedDueToDataTypeDiffer => Keys.GetString("MappingNotAllowedDueToDataTypeDiffer");

        internal static string DeleteMappingCaption => Keys.GetString("DeleteMappingCaption");

        internal static string DeleteMappedAttributeConfirmation => Keys.GetString("DeleteMappedAttributeConfirmation");

        internal static string MappingDeletedSuccessfully => Keys.GetString("MappingDeletedSuccessfully");

        internal static string UserProfileAttributeDoesNotExist => Keys.GetString("UserProfileAttributeDoesNotExist");

        internal static string MapProfileAttribute => Keys.GetString("MapProfileAttribute");

        internal static string MappingCreatedSuccessfully => Keys.GetString("MappingCreatedSuccessfully");

        internal static string NewUserprofileAttribute => Keys.GetString("NewUserprofileAttribute");

        internal static string EditUserProfileAttribute => Keys.GetString("EditUserProfileAttribute");

        internal static string DeleteProfileAttributeCaption => Keys.GetString("DeleteProfileAttributeCaption");

        /// <summary>
        /// The delete caption and confirmation for profile attributes form another two-lookup pair.
        /// </summary>
        internal static string DeleteProfileAttributeConfirmation => Keys.GetString("DeleteProfileAttributeConfirmation");

        internal static string PleaseEnterDisplayName => Keys.GetString("PleaseEnterDisplayName");

        internal static string ProfileAttributeCreated => Keys.GetString("ProfileAttributeCreated");

        internal static string ProfileAttributeUpdated => Keys.GetString("ProfileAttributeUpdated");

        internal static string PleaseSelectDatatype => Keys.GetString("PleaseSelectDatatype");

        /// <summary>
        /// A duplicate-name message with no arguments; the conflicting name is not supplied to the
        /// lookup.
        /// </summary>
        internal static string PropertyNameAlreadyExist => Keys.GetString("PropertyNameAlreadyExist");

        internal static string PleaseEnterPropertyName => Keys.GetString("PleaseEnterPropertyName");

        internal static string ConfigurationModuleNotSupported => Keys.GetString("ConfigurationModuleNotSupported");

        internal static string DeletingModuleNotAllowed => Keys.GetString("DeletingModuleNotAllowed");

        internal static string LicenseRequestFailed => Keys.GetString("LicenseRequestFailed");

        internal static string PleaseRequestNewLicense => Keys.GetString("PleaseRequestNewLicense");

        internal static string ImportRepositoryStatusBarText => Keys.GetString("ImportRepositoryStatusBarText");

        internal static string ImportOperationCompleted => Keys.GetString("ImportOperationCompleted");

        internal static string ImportRepositoryMenuText => Keys.GetString("ImportRepositoryMenuText");

        internal static string ErrorInChanginQuestionAnswer => Keys.GetString("ErrorInChanginQuestionAnswer");

        internal static string PleaseSelectWebConfig => Keys.GetString("PleaseSelectWebConfig");

        /// <summary>
        /// Token-duration constraint, description and name follow the same three-key pattern as the
        /// cache-duration entries above, each read independently.
        /// </summary>
        internal static string TokenDurationConstraint => Keys.GetString("TokenDurationConstraint");

        internal static string TokenDurationPropertyDescription => Keys.GetString("TokenDurationPropertyDescription");

        internal static string TokenDurationPropertyName => Keys.GetString("TokenDurationPropertyName");

        internal static string PleaseChangeStorageLocation => Keys.GetString("PleaseChangeStorageLocation");

        internal static string DatabaseConnectionFailedAsDBNotFound => Keys.GetString("DatabaseConnectionFailedAsDBNotFound");

        internal static string PBRuntimeRequiredWarning => Keys.GetString("PBRuntimeRequiredWarning");

        internal static string RepositoryMigrationPropertyName => Keys.GetString("RepositoryMigrationPropertyName");

        internal static string RepositoryMigrationPropertyDescription => Keys.GetString("RepositoryMigrationPropertyDescription");

        /// <summary>
        /// The IsNull and Required texts for the migration code are distinct keys, so a caller can
        /// report the two conditions with different wording.
        /// </summary>
        internal static string RepositoryMigrationCodeIsNull => Keys.GetString("RepositoryMigrationCodeIsNull");

        internal static string PasswordQuestionPropertyName => Keys.GetString("PasswordQuestionPropertyName");

        internal static string AssemblyFilterTextForPB => Keys.GetString("AssemblyFilterTextForPB");

        internal static string PasswordAnswerPropertyName => Keys.GetString("PasswordAnswerPropertyName");

        internal static string RepositoryNotMigratedSuccessfully => Keys.GetString("RepositoryNotMigratedSuccessfully");

        internal static string SchemaUpgradeNeededForConsole => Keys.GetString("SchemaUpgradeNeededForConsole");

        internal static string UserDetailsUpdatedSuccessfully => Keys.GetString("UserDetailsUpdatedSuccessfully");

        internal static string RepositoryMigrationCodeRequired => Keys.GetString("RepositoryMigrationCodeRequired");

        internal static string MaintenancePerformed => Keys.GetString("MaintenancePerformed");

        internal static string NewPBAction => Keys.GetString("NewPBAction");

        internal static string NewPBActionStatus => Keys.GetString("NewPBActionStatus");

        internal static string AssemblyModulePathRequired => Keys.GetString("AssemblyModulePathRequired");

        internal static string MaintenanceMenuText => Keys.GetString("MaintenanceMenuText");

        internal static string MaintenanceStatusBarText => Keys.GetString("MaintenanceStatusBarText");

        internal static string ErrorInApplicationDeployment => Keys.GetString("ErrorInApplicationDeployment");

        internal static string ErrorInRepositoryDeployment => Keys.GetString("ErrorInRepositoryDeployment");

        /// <summary>
        /// The three event-filter labels are separate entries, and none of them is composed from
        /// the others.
        /// </summary>
        internal static string PredefinedEvents => Keys.GetString("PredefinedEvents");

        internal static string CustomEvents => Keys.GetString("CustomEvents");

        internal static string AllEvents => Keys.GetString("AllEvents");

        internal static string RemoveCustomEventIDConfirmation => Keys.GetString("RemoveCustomEventIDConfirmation");

        internal static string AddNewIdentityModuleMenuText => Keys.GetString("AddNewIdentityModuleMenuText");

        internal static string AddNewIdentityModuleStatusBarText => Keys.GetString("AddNewIdentityModuleStatusBarText");

        internal static string FailedToChangePassword => Keys.GetString("FailedToChangePassword");

        internal static string YourAccountIsLocked => Keys.GetString("YourAccountIsLocked");

        internal static string NewPasswordDoesNotPassValidation => Keys.GetString("NewPasswordDoesNotPassValidation");

        internal static string ResetPasswordSuccessful => Keys.GetString("ResetPasswordSuccessful");

        internal static string ServerRequired => Keys.GetString("ServerRequired");

        internal static string EditUserCancelConfirmation => Keys.GetString("EditUserCancelConfirmation");

        internal static string PleaseSelectLocation => Keys.GetString("PleaseSelectLocation");

        internal static string VGServerRepositoryTypeName => Keys.GetString("VGServerRepositoryTypeName");

        /// <summary>
        /// Users, Groups and UsersOrGroups are independent keys, so the combined label is not built
        /// by joining the two single ones.
        /// </summary>
        internal static string Users => Keys.GetString("Users");

        internal static string Groups => Keys.GetString("Groups");

        internal static string UsersOrGroups => Keys.GetString("UsersOrGroups");

        /// <summary>
        /// Exact-name and starts-with filter labels are separate lookups, one for each match mode.
        /// </summary>
        internal static string AdvancedFindFilterItemByExactName => Keys.GetString("AdvancedFindFilterItemByExactName");

        internal static string AdvancedFindFilterItemByStartWith => Keys.GetString("AdvancedFindFilterItemByStartWith");

        /// <summary>
        /// With a single object element, new[] infers object[], so this reaches the same
        /// array-taking lookup as the explicit new object[] forms. Its only argument sits at index
        /// 0.
        /// </summary>
        internal static string NoMatchFound(object message) => Keys.GetString("NoMatchFound", new[] { message });

        /// <summary>
        /// Also inferred as object[], with message at index 0 and msg1 at index 1; swapping them at
        /// a call site swaps them in the returned text.
        /// </summary>
        internal static string MultipleNamesFound(object message, object msg1) => Keys.GetString("MultipleNamesFound", new[] { message, msg1 });

        internal static string WebPortalPropertyDisplayName => Keys.GetString("WebPortalPropertyDisplayName");

        internal static string WebPortalPropertyDescription => Keys.GetString("WebPortalPropertyDescription");

        /// <summary>
        /// Display name and description for the same role are separate entries that can be edited
        /// independently.
        /// </summary>
        internal static string AnonymousSystemRoleDisplayName => Keys.GetString("AnonymousSystemRoleDisplayName");

        internal static string AnonymousSystemRoleDescription => Keys.GetString("AnonymousSystemRoleDescription");

        /// <summary>
        /// The authentication-failure messages here take no arguments, so the text is the same
        /// whatever certificate or user caused the failure.
        /// </summary>
        internal static string RelyingPartyTrustNotEstablished => Keys.GetString("RelyingPartyTrustNotEstablished");

        internal static string InvalidCertificateOrPrivateKey => Keys.GetString("InvalidCertificateOrPrivateKey");

        internal static string InvalidUserOrPassword => Keys.GetString("InvalidUserOrPassword");

        /// <summary>
        /// The last entry follows the plain pattern: the key equals the property name and is looked
        /// up fresh on every read.
        /// </summary>
        internal static string WindowsByCredentialAuthentication => Keys.GetString("WindowsByCredentialAuthentication");
    }
}
