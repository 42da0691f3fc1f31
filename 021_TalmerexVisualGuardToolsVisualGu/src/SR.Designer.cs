namespace Talmerex.VisualGuard.Tools.VisualGuardConsole
{
    partial class SR
    {
        
        internal static string FederationAuthentication
        {
            get
            {
                      return Keys.GetString("FederationAuthentication");
            }
        }

        internal static string UnableToDeleteAdfsServerCaption
        {
            get
            {
                      return Keys.GetString("UnableToDeleteAdfsServerCaption");
            }
        }

        internal static string UnableToDeleteAdfsErrorMessage
        {
            get
            {
                      return Keys.GetString("UnableToDeleteAdfsErrorMessage");
            }
        }

        internal static string FederatedUserType
        {
            get
            {
                      return Keys.GetString("FederatedUserType");
            }
        }

        internal static string ADFSServerNameProperty
        {
            get
            {
                      return Keys.GetString("ADFSServerNameProperty");
            }
        }

        internal static string ADFSServerNameDescription
        {
            get
            {
                      return Keys.GetString("ADFSServerNameDescription");
            }
        }

        internal static string UnableToCreateFederatedUser
        {
            get
            {
                      return Keys.GetString("UnableToCreateFederatedUser");
            }
        }

        internal static string UnableToCreateFederatedUserForEval
        {
            get
            {
                      return Keys.GetString("UnableToCreateFederatedUserForEval");
            }
        }

        internal static string UnableToCreateFederatedUserForSBE
        {
            get
            {
                      return Keys.GetString("UnableToCreateFederatedUserForSBE");
            }
        }

        internal static string AddNewFederatedUserMenuText
        {
            get
            {
                      return Keys.GetString("AddNewFederatedUserMenuText");
            }
        }

        internal static string AddNewFederatedUserStatusBarText
        {
            get
            {
                      return Keys.GetString("AddNewFederatedUserStatusBarText");
            }
        }

        internal static string DefineADFSAction
        {
            get
            {
                      return Keys.GetString("DefineADFSAction");
            }
        }

        internal static string DefineADFSStatusBarText
        {
            get
            {
                      return Keys.GetString("DefineADFSStatusBarText");
            }
        }

        internal static string AddWebPortalStatusBarText
        {
            get
            {
                      return Keys.GetString("AddWebPortalStatusBarText");
            }
        }

        internal static string AddADFSServerStatusBarText
        {
            get
            {
                      return Keys.GetString("AddADFSServerStatusBarText");
            }
        }

        internal static string AddADFSServerAction
        {
            get
            {
                      return Keys.GetString("AddADFSServerAction");
            }
        }

        internal static string AddWebPortalAction
        {
            get
            {
                      return Keys.GetString("AddWebPortalAction");
            }
        }

        internal static string OverwriteSupportedAuthentication
        {
            get
            {
                      return Keys.GetString("OverwriteSupportedAuthentication");
            }
        }

        internal static string UnableToCreateEntityLicenseExpired
        {
            get
            {
                      return Keys.GetString("UnableToCreateEntityLicenseExpired");
            }
        }

        internal static string UnableToCreateEntityLicenseVersionInvalid
        {
            get
            {
                      return Keys.GetString("UnableToCreateEntityLicenseVersionInvalid");
            }
        }

        internal static string NoRightsForReadGroups
        {
            get
            {
                      return Keys.GetString("NoRightsForReadGroups");
            }
        }

        internal static string NoRightsForReadRoles
        {
            get
            {
                      return Keys.GetString("NoRightsForReadRoles");
            }
        }

        internal static string NoRightsForReadUsers
        {
            get
            {
                      return Keys.GetString("NoRightsForReadUsers");
            }
        }

        internal static string GroupCreationCancellationConfirmation
        {
            get
            {
                      return Keys.GetString("GroupCreationCancellationConfirmation");
            }
        }

        internal static string PleaseSelectGroupForNewUser
        {
            get
            {
                      return Keys.GetString("PleaseSelectGroupForNewUser");
            }
        }

        internal static string ApplicationRestartMessage
        {
            get
            {
                      return Keys.GetString("ApplicationRestartMessage");
            }
        }

        internal static string InvalidConfig
        {
            get
            {
                      return Keys.GetString("InvalidConfig");
            }
        }

        internal static string ApplicationRestartCaption
        {
            get
            {
                      return Keys.GetString("ApplicationRestartCaption");
            }
        }

        internal static string ErrorMessageConnectionLostWithDomain
        {
            get
            {
                      return Keys.GetString("ErrorMessageConnectionLostWithDomain");
            }
        }

        internal static string AddGroupAction
        {
            get
            {
                      return Keys.GetString("AddGroupAction");
            }
        }

        internal static string EditRolesForGroupStatusBarText
        {
            get
            {
                      return Keys.GetString("EditRolesForGroupStatusBarText");
            }
        }

        internal static string EditUsersForGroupStatusBarText
        {
            get
            {
                      return Keys.GetString("EditUsersForGroupStatusBarText");
            }
        }

        internal static string AssignRemoveGroupsForUser
        {
            get
            {
                      return Keys.GetString("AssignRemoveGroupsForUser");
            }
        }

        internal static string AssignRemoveGroupsStatusBarText
        {
            get
            {
                      return Keys.GetString("AssignRemoveGroupsStatusBarText");
            }
        }

        internal static string AccountCreatedEventName
        {
            get
            {
                      return Keys.GetString("AccountCreatedEventName");
            }
        }

        internal static string AccountDeletedEventName
        {
            get
            {
                      return Keys.GetString("AccountDeletedEventName");
            }
        }

        internal static string AccountLockedOutEventName
        {
            get
            {
                      return Keys.GetString("AccountLockedOutEventName");
            }
        }

        internal static string AccountModifiedEventName
        {
            get
            {
                      return Keys.GetString("AccountModifiedEventName");
            }
        }

        internal static string AccountUnlockedEventName
        {
            get
            {
                      return Keys.GetString("AccountUnlockedEventName");
            }
        }

        internal static string ActionArgumentsValid
        {
            get
            {
                      return Keys.GetString("ActionArgumentsValid");
            }
        }

        internal static string ActionDescriptionPropertyDescription
        {
            get
            {
                      return Keys.GetString("ActionDescriptionPropertyDescription");
            }
        }

        internal static string ActionMenuLoading
        {
            get
            {
                      return Keys.GetString("ActionMenuLoading");
            }
        }

        internal static string ActionNamePropertyDescription
        {
            get
            {
                      return Keys.GetString("ActionNamePropertyDescription");
            }
        }

        internal static string ActionNodeTypeName
        {
            get
            {
                      return Keys.GetString("ActionNodeTypeName");
            }
        }

        internal static string ActionTypePropertyDescription
        {
            get
            {
                      return Keys.GetString("ActionTypePropertyDescription");
            }
        }

        internal static string ActionTypePropertyName
        {
            get
            {
                      return Keys.GetString("ActionTypePropertyName");
            }
        }

        internal static string AddActionMenuText
        {
            get
            {
                      return Keys.GetString("AddActionMenuText");
            }
        }

        internal static string AddActionStatusBarText
        {
            get
            {
                      return Keys.GetString("AddActionStatusBarText");
            }
        }

        internal static string AddApplicationMenuText
        {
            get
            {
                      return Keys.GetString("AddApplicationMenuText");
            }
        }

        internal static string AddApplicationStatusBarText
        {
            get
            {
                      return Keys.GetString("AddApplicationStatusBarText");
            }
        }

        internal static string AddButtonText
        {
            get
            {
                      return Keys.GetString("AddButtonText");
            }
        }

        internal static string AddDatabaseAccountMenuText
        {
            get
            {
                      return Keys.GetString("AddDatabaseAccountMenuText");
            }
        }

        internal static string AddDatabaseAccountStatusBarText
        {
            get
            {
                      return Keys.GetString("AddDatabaseAccountStatusBarText");
            }
        }

        internal static string AddFolderMenuText
        {
            get
            {
                      return Keys.GetString("AddFolderMenuText");
            }
        }

        internal static string AddFolderStatusBarText
        {
            get
            {
                      return Keys.GetString("AddFolderStatusBarText");
            }
        }

        internal static string AddPermissionMenuText
        {
            get
            {
                      return Keys.GetString("AddPermissionMenuText");
            }
        }

        internal static string AddPermissionSetMenuText
        {
            get
            {
                      return Keys.GetString("AddPermissionSetMenuText");
            }
        }

        internal static string AddPermissionSetStatusBarText
        {
            get
            {
                      return Keys.GetString("AddPermissionSetStatusBarText");
            }
        }

        internal static string AddPermissionStatusBarText
        {
            get
            {
                      return Keys.GetString("AddPermissionStatusBarText");
            }
        }

        internal static string AddRepositoryMenuText
        {
            get
            {
                      return Keys.GetString("AddRepositoryMenuText");
            }
        }

        internal static string AddRepositoryStatusBarText
        {
            get
            {
                      return Keys.GetString("AddRepositoryStatusBarText");
            }
        }

        internal static string AddRoleMenuText
        {
            get
            {
                      return Keys.GetString("AddRoleMenuText");
            }
        }

        internal static string AddRoleStatusBarText
        {
            get
            {
                      return Keys.GetString("AddRoleStatusBarText");
            }
        }

        internal static string AddSharedRoleMenuText
        {
            get
            {
                      return Keys.GetString("AddSharedRoleMenuText");
            }
        }

        internal static string AddSharedRoleStatusBarText
        {
            get
            {
                      return Keys.GetString("AddSharedRoleStatusBarText");
            }
        }

        internal static string AddUserMenuText
        {
            get
            {
                      return Keys.GetString("AddUserMenuText");
            }
        }

        internal static string AddUserStatusBarText
        {
            get
            {
                      return Keys.GetString("AddUserStatusBarText");
            }
        }

        internal static string AddWindowsAccountMenuText
        {
            get
            {
                      return Keys.GetString("AddWindowsAccountMenuText");
            }
        }

        internal static string AddWindowsAccountStatusBarText
        {
            get
            {
                      return Keys.GetString("AddWindowsAccountStatusBarText");
            }
        }

        internal static string AdministratorNameCannotBeEmpty
        {
            get
            {
                      return Keys.GetString("AdministratorNameCannotBeEmpty");
            }
        }

        internal static string AdministratorRoleName
        {
            get
            {
                      return Keys.GetString("AdministratorRoleName");
            }
        }

        internal static string ADRepositoryTypeName
        {
            get
            {
                      return Keys.GetString("ADRepositoryTypeName");
            }
        }

        internal static string AfterLoadingSecurityNodeText
        {
            get
            {
                      return Keys.GetString("AfterLoadingSecurityNodeText");
            }
        }

        internal static string AllActionsAreValid
        {
            get
            {
                      return Keys.GetString("AllActionsAreValid");
            }
        }

        internal static string AllowsToRenameUserPropertyDescription
        {
            get
            {
                      return Keys.GetString("AllowsToRenameUserPropertyDescription");
            }
        }

        internal static string AllowsToRenameUserPropertyName
        {
            get
            {
                      return Keys.GetString("AllowsToRenameUserPropertyName");
            }
        }

        internal static string AllWindowsAccountsAlreadyExists
        {
            get
            {
                      return Keys.GetString("AllWindowsAccountsAlreadyExists");
            }
        }

        internal static string AnomymousRoleName
        {
            get
            {
                      return Keys.GetString("AnomymousRoleName");
            }
        }

        internal static string AnonymousRolePropertyDescription
        {
            get
            {
                      return Keys.GetString("AnonymousRolePropertyDescription");
            }
        }

        internal static string AnonymousRolePropertyName
        {
            get
            {
                      return Keys.GetString("AnonymousRolePropertyName");
            }
        }

        internal static string AppDeploymentModeRequired
        {
            get
            {
                      return Keys.GetString("AppDeploymentModeRequired");
            }
        }

        internal static string AppDescriptionPropertyDescription
        {
            get
            {
                      return Keys.GetString("AppDescriptionPropertyDescription");
            }
        }

        internal static string AppDescriptionPropertyName
        {
            get
            {
                      return Keys.GetString("AppDescriptionPropertyName");
            }
        }

        internal static string ApplicationCreationEventName
        {
            get
            {
                      return Keys.GetString("ApplicationCreationEventName");
            }
        }

        internal static string ApplicationDeletionEventName
        {
            get
            {
                      return Keys.GetString("ApplicationDeletionEventName");
            }
        }

        internal static string ApplicationIdNotValid
        {
            get
            {
                      return Keys.GetString("ApplicationIdNotValid");
            }
        }

        internal static string ApplicationIsRequired
        {
            get
            {
                      return Keys.GetString("ApplicationIsRequired");
            }
        }

        internal static string ApplicationLanguagePropertyDescription
        {
            get
            {
                      return Keys.GetString("ApplicationLanguagePropertyDescription");
            }
        }

        internal static string ApplicationLanguagePropertyName
        {
            get
            {
                      return Keys.GetString("ApplicationLanguagePropertyName");
            }
        }

        internal static string ApplicationNameModifiedEventName
        {
            get
            {
                      return Keys.GetString("ApplicationNameModifiedEventName");
            }
        }

        internal static string ApplicationNamePropertyDescription
        {
            get
            {
                      return Keys.GetString("ApplicationNamePropertyDescription");
            }
        }

        internal static string ApplicationNodeTypeName
        {
            get
            {
                      return Keys.GetString("ApplicationNodeTypeName");
            }
        }

        internal static string ApplicationPathCannotBeEmpty
        {
            get
            {
                      return Keys.GetString("ApplicationPathCannotBeEmpty");
            }
        }

        internal static string ApplicationPathLabel
        {
            get
            {
                      return Keys.GetString("ApplicationPathLabel");
            }
        }

        internal static string ApplicationSettingsModificationEventName
        {
            get
            {
                      return Keys.GetString("ApplicationSettingsModificationEventName");
            }
        }

        internal static string ApplicationTypePropertyDescription
        {
            get
            {
                      return Keys.GetString("ApplicationTypePropertyDescription");
            }
        }

        internal static string ApplicationTypePropertyName
        {
            get
            {
                      return Keys.GetString("ApplicationTypePropertyName");
            }
        }

        internal static string ApplicationVersionPropertyDescription
        {
            get
            {
                      return Keys.GetString("ApplicationVersionPropertyDescription");
            }
        }

        internal static string ApplicationVersionPropertyName
        {
            get
            {
                      return Keys.GetString("ApplicationVersionPropertyName");
            }
        }

        internal static string ApplicationWithSameVersionExists
        {
            get
            {
                      return Keys.GetString("ApplicationWithSameVersionExists");
            }
        }

        internal static string AppNamePropertyDescription
        {
            get
            {
                      return Keys.GetString("AppNamePropertyDescription");
            }
        }

        internal static string AppNamePropertyName
        {
            get
            {
                      return Keys.GetString("AppNamePropertyName");
            }
        }

        internal static string AppOverwriteOptionRequired
        {
            get
            {
                      return Keys.GetString("AppOverwriteOptionRequired");
            }
        }

        internal static string ASPNet20DirectorySelectionCaption
        {
            get
            {
                      return Keys.GetString("ASPNet20DirectorySelectionCaption");
            }
        }

        internal static string AssemblyFilterText
        {
            get
            {
                      return Keys.GetString("AssemblyFilterText");
            }
        }

        internal static string AssemblyPathCannotBeEmpty
        {
            get
            {
                      return Keys.GetString("AssemblyPathCannotBeEmpty");
            }
        }

        internal static string AssemblyPathLabel
        {
            get
            {
                      return Keys.GetString("AssemblyPathLabel");
            }
        }

        internal static string AssemblySelectionCaption
        {
            get
            {
                      return Keys.GetString("AssemblySelectionCaption");
            }
        }

        internal static string AttributeDefaultValuePropertyDescription
        {
            get
            {
                      return Keys.GetString("AttributeDefaultValuePropertyDescription");
            }
        }

        internal static string AttributeDefaultValuePropertyName
        {
            get
            {
                      return Keys.GetString("AttributeDefaultValuePropertyName");
            }
        }

        internal static string AttributeDescriptionPropertyDescription
        {
            get
            {
                      return Keys.GetString("AttributeDescriptionPropertyDescription");
            }
        }

        internal static string AttributeDescriptionPropertyName
        {
            get
            {
                      return Keys.GetString("AttributeDescriptionPropertyName");
            }
        }

        internal static string AttributeNamePropertyDescription
        {
            get
            {
                      return Keys.GetString("AttributeNamePropertyDescription");
            }
        }

        internal static string AttributeNamePropertyName
        {
            get
            {
                      return Keys.GetString("AttributeNamePropertyName");
            }
        }

        internal static string AttributePropertyCategory
        {
            get
            {
                      return Keys.GetString("AttributePropertyCategory");
            }
        }

        internal static string AttributeTypePropertyDescription
        {
            get
            {
                      return Keys.GetString("AttributeTypePropertyDescription");
            }
        }

        internal static string AttributeTypePropertyName
        {
            get
            {
                      return Keys.GetString("AttributeTypePropertyName");
            }
        }

        internal static string AuthenticationModeIsRequired
        {
            get
            {
                      return Keys.GetString("AuthenticationModeIsRequired");
            }
        }

        internal static string BadlicenseType
        {
            get
            {
                      return Keys.GetString("BadlicenseType");
            }
        }

        internal static string CanBeGrantedToRolePropertyDescription
        {
            get
            {
                      return Keys.GetString("CanBeGrantedToRolePropertyDescription");
            }
        }

        internal static string CanBeGrantedToRolePropertyName
        {
            get
            {
                      return Keys.GetString("CanBeGrantedToRolePropertyName");
            }
        }

        internal static string CancelRequestMenuText
        {
            get
            {
                      return Keys.GetString("CancelRequestMenuText");
            }
        }

        internal static string CancelRequestStatusBarText
        {
            get
            {
                      return Keys.GetString("CancelRequestStatusBarText");
            }
        }

        internal static string ChangeAttributesMenuText
        {
            get
            {
                      return Keys.GetString("ChangeAttributesMenuText");
            }
        }

        internal static string ChangeAttributesStatusBarText
        {
            get
            {
                      return Keys.GetString("ChangeAttributesStatusBarText");
            }
        }

        internal static string ChangeButtonText
        {
            get
            {
                      return Keys.GetString("ChangeButtonText");
            }
        }

        internal static string ChangeDefaultRepositoryNameCaption
        {
            get
            {
                      return Keys.GetString("ChangeDefaultRepositoryNameCaption");
            }
        }

        internal static string ChangeDefaultRepositoryNameConfirmation
        {
            get
            {
                      return Keys.GetString("ChangeDefaultRepositoryNameConfirmation");
            }
        }

        internal static string ChangeGrantedPermissionsMenuText
        {
            get
            {
                      return Keys.GetString("ChangeGrantedPermissionsMenuText");
            }
        }

        internal static string ChangeGrantedPermissionsStatusBarText
        {
            get
            {
                      return Keys.GetString("ChangeGrantedPermissionsStatusBarText");
            }
        }

        internal static string ChangeGrantedUsersMenuText
        {
            get
            {
                      return Keys.GetString("ChangeGrantedUsersMenuText");
            }
        }

        internal static string ChangeGrantedUsersStatusBarText
        {
            get
            {
                      return Keys.GetString("ChangeGrantedUsersStatusBarText");
            }
        }

        internal static string ChangePasswordMenuText
        {
            get
            {
                      return Keys.GetString("ChangePasswordMenuText");
            }
        }

        internal static string ChangePasswordStatusBarText
        {
            get
            {
                      return Keys.GetString("ChangePasswordStatusBarText");
            }
        }

        internal static string ChangePermissionSetMenuText
        {
            get
            {
                      return Keys.GetString("ChangePermissionSetMenuText");
            }
        }

        internal static string ChangePermissionSetStatusBarText
        {
            get
            {
                      return Keys.GetString("ChangePermissionSetStatusBarText");
            }
        }

        internal static string ChangeRolesMenuText
        {
            get
            {
                      return Keys.GetString("ChangeRolesMenuText");
            }
        }

        internal static string ChangeRolesStatusBarText
        {
            get
            {
                      return Keys.GetString("ChangeRolesStatusBarText");
            }
        }

        internal static string ChangeSecuredApplicationPathMenuText
        {
            get
            {
                      return Keys.GetString("ChangeSecuredApplicationPathMenuText");
            }
        }

        internal static string ChangeSecuredApplicationPathStatusBarText
        {
            get
            {
                      return Keys.GetString("ChangeSecuredApplicationPathStatusBarText");
            }
        }

        internal static string ChangeSubPermissionSetsMenuText
        {
            get
            {
                      return Keys.GetString("ChangeSubPermissionSetsMenuText");
            }
        }

        internal static string ChangeSubPermissionSetsStatusBarText
        {
            get
            {
                      return Keys.GetString("ChangeSubPermissionSetsStatusBarText");
            }
        }

        internal static string CharactersMustNotContainAlphanumericChar
        {
            get
            {
                      return Keys.GetString("CharactersMustNotContainAlphanumericChar");
            }
        }

        internal static string CheckActionCaption
        {
            get
            {
                      return Keys.GetString("CheckActionCaption");
            }
        }

        internal static string CheckActionMenuText
        {
            get
            {
                      return Keys.GetString("CheckActionMenuText");
            }
        }

        internal static string CheckActionsMenuText
        {
            get
            {
                      return Keys.GetString("CheckActionsMenuText");
            }
        }

        internal static string CheckActionsStatusBarText
        {
            get
            {
                      return Keys.GetString("CheckActionsStatusBarText");
            }
        }

        internal static string CheckActionStatusBarText
        {
            get
            {
                      return Keys.GetString("CheckActionStatusBarText");
            }
        }

        internal static string ClearAllLogNodeMenuText
        {
            get
            {
                      return Keys.GetString("ClearAllLogNodeMenuText");
            }
        }

        internal static string ClearAllLogNodeStatusBarText
        {
            get
            {
                      return Keys.GetString("ClearAllLogNodeStatusBarText");
            }
        }

        internal static string ClearAllPropertiesCommandText
        {
            get
            {
                      return Keys.GetString("ClearAllPropertiesCommandText");
            }
        }

        internal static string ClearAllPropertiesForSelectedComponentCommandText
        {
            get
            {
                      return Keys.GetString("ClearAllPropertiesForSelectedComponentCommandText");
            }
        }

        internal static string ClearCurrentPropertyCommandText
        {
            get
            {
                      return Keys.GetString("ClearCurrentPropertyCommandText");
            }
        }

        internal static string ClearLogEventName
        {
            get
            {
                      return Keys.GetString("ClearLogEventName");
            }
        }

        internal static string ClearLogForApplicationEventName
        {
            get
            {
                      return Keys.GetString("ClearLogForApplicationEventName");
            }
        }

        internal static string ClearlogForRepositortyText
        {
            get
            {
                      return Keys.GetString("ClearlogForRepositortyText");
            }
        }

        internal static string ClearLogNodeMenuText
        {
            get
            {
                      return Keys.GetString("ClearLogNodeMenuText");
            }
        }

        internal static string ClearLogNodeStatusBarText
        {
            get
            {
                      return Keys.GetString("ClearLogNodeStatusBarText");
            }
        }

        internal static string ClickHere
        {
            get
            {
                      return Keys.GetString("ClickHere");
            }
        }

        internal static string CloseTextForContinueButton
        {
            get
            {
                      return Keys.GetString("CloseTextForContinueButton");
            }
        }

        internal static string CompanyFieldName
        {
            get
            {
                      return Keys.GetString("CompanyFieldName");
            }
        }

        internal static string ConditionPropertyDescription
        {
            get
            {
                      return Keys.GetString("ConditionPropertyDescription");
            }
        }

        internal static string ConditionPropertyName
        {
            get
            {
                      return Keys.GetString("ConditionPropertyName");
            }
        }

        internal static string ConfigFilesNotGenerated
        {
            get
            {
                      return Keys.GetString("ConfigFilesNotGenerated");
            }
        }

        internal static string ConfigurationFilesAlreadyExists
        {
            get
            {
                      return Keys.GetString("ConfigurationFilesAlreadyExists");
            }
        }

        internal static string ConfirmAppDeletionCaption
        {
            get
            {
                      return Keys.GetString("ConfirmAppDeletionCaption");
            }
        }

        internal static string ConfirmRepDeletionCaption
        {
            get
            {
                      return Keys.GetString("ConfirmRepDeletionCaption");
            }
        }

        internal static string ConnectionFailedCaption
        {
            get
            {
                      return Keys.GetString("ConnectionFailedCaption");
            }
        }

        internal static string ConnectMenuItemText
        {
            get
            {
                      return Keys.GetString("ConnectMenuItemText");
            }
        }

        internal static string ConnectRepositoryStatusBarText
        {
            get
            {
                      return Keys.GetString("ConnectRepositoryStatusBarText");
            }
        }

        internal static string CountryFieldName
        {
            get
            {
                      return Keys.GetString("CountryFieldName");
            }
        }

        internal static string CreateNewVersionMenuText
        {
            get
            {
                      return Keys.GetString("CreateNewVersionMenuText");
            }
        }

        internal static string CreateNewVersionStatusBarText
        {
            get
            {
                      return Keys.GetString("CreateNewVersionStatusBarText");
            }
        }

        internal static string CreationDatePropertyDescription
        {
            get
            {
                      return Keys.GetString("CreationDatePropertyDescription");
            }
        }

        internal static string CreationDatePropertyName
        {
            get
            {
                      return Keys.GetString("CreationDatePropertyName");
            }
        }

        internal static string DatabaseAccountIsRequired
        {
            get
            {
                      return Keys.GetString("DatabaseAccountIsRequired");
            }
        }

        internal static string DatabaseAccountNodeTypeName
        {
            get
            {
                      return Keys.GetString("DatabaseAccountNodeTypeName");
            }
        }

        internal static string DatabaseAuthenticationName
        {
            get
            {
                      return Keys.GetString("DatabaseAuthenticationName");
            }
        }

        internal static string DatabaseNameRequired
        {
            get
            {
                      return Keys.GetString("DatabaseNameRequired");
            }
        }

        internal static string DatabaseObjectExistsWithData
        {
            get
            {
                      return Keys.GetString("DatabaseObjectExistsWithData");
            }
        }

        internal static string DatabaseObjectExistsWithoutData
        {
            get
            {
                      return Keys.GetString("DatabaseObjectExistsWithoutData");
            }
        }

        internal static string DatabaseObjectPartiallyCreated
        {
            get
            {
                      return Keys.GetString("DatabaseObjectPartiallyCreated");
            }
        }

        internal static string DatabaseRepositoryAlreadyExists
        {
            get
            {
                      return Keys.GetString("DatabaseRepositoryAlreadyExists");
            }
        }

        internal static string DatabaseUnableToDropRepository
        {
            get
            {
                      return Keys.GetString("DatabaseUnableToDropRepository");
            }
        }

        internal static string DatabaseUnableToFindRepository
        {
            get
            {
                      return Keys.GetString("DatabaseUnableToFindRepository");
            }
        }

        internal static string DatabaseUserType
        {
            get
            {
                      return Keys.GetString("DatabaseUserType");
            }
        }

        internal static string DBUserNameRequired
        {
            get
            {
                      return Keys.GetString("DBUserNameRequired");
            }
        }

        internal static string DefaultAdministratorDescription
        {
            get
            {
                      return Keys.GetString("DefaultAdministratorDescription");
            }
        }

        internal static string DefaultAdministratorName
        {
            get
            {
                      return Keys.GetString("DefaultAdministratorName");
            }
        }

        internal static string DefaultAdministratorRoleDescription
        {
            get
            {
                      return Keys.GetString("DefaultAdministratorRoleDescription");
            }
        }

        internal static string DefaultApplicationDescription
        {
            get
            {
                      return Keys.GetString("DefaultApplicationDescription");
            }
        }

        internal static string DefaultFullTrustPermissionSetDescription
        {
            get
            {
                      return Keys.GetString("DefaultFullTrustPermissionSetDescription");
            }
        }

        internal static string DefaultNewApplicationName
        {
            get
            {
                      return Keys.GetString("DefaultNewApplicationName");
            }
        }

        internal static string DefaultNewFolderName
        {
            get
            {
                      return Keys.GetString("DefaultNewFolderName");
            }
        }

        internal static string DefaultNewPermissionName
        {
            get
            {
                      return Keys.GetString("DefaultNewPermissionName");
            }
        }

        internal static string DefaultNewPermissionSetName
        {
            get
            {
                      return Keys.GetString("DefaultNewPermissionSetName");
            }
        }

        internal static string DefaultNewRepositoryName
        {
            get
            {
                      return Keys.GetString("DefaultNewRepositoryName");
            }
        }

        internal static string DefaultNewRoleName
        {
            get
            {
                      return Keys.GetString("DefaultNewRoleName");
            }
        }

        internal static string DefaultNewSharedRoleName
        {
            get
            {
                      return Keys.GetString("DefaultNewSharedRoleName");
            }
        }

        internal static string DefaultNewUserName
        {
            get
            {
                      return Keys.GetString("DefaultNewUserName");
            }
        }

        internal static string DefaultPermissionAttributeNewName
        {
            get
            {
                      return Keys.GetString("DefaultPermissionAttributeNewName");
            }
        }

        internal static string DefaultRepositoryNameDescriptionPropertyDrescription
        {
            get
            {
                      return Keys.GetString("DefaultRepositoryNameDescriptionPropertyDrescription");
            }
        }

        internal static string DefaultRepositoryNameDescriptionPropertyName
        {
            get
            {
                      return Keys.GetString("DefaultRepositoryNameDescriptionPropertyName");
            }
        }

        internal static string DefaultRoleName
        {
            get
            {
                      return Keys.GetString("DefaultRoleName");
            }
        }

        internal static string DefaultRolePropertyDescription
        {
            get
            {
                      return Keys.GetString("DefaultRolePropertyDescription");
            }
        }

        internal static string DefaultRolePropertyName
        {
            get
            {
                      return Keys.GetString("DefaultRolePropertyName");
            }
        }

        internal static string DefaultStatusBarText
        {
            get
            {
                      return Keys.GetString("DefaultStatusBarText");
            }
        }

        internal static string DeleteRepositoryFromListConfirmationCaption
        {
            get
            {
                      return Keys.GetString("DeleteRepositoryFromListConfirmationCaption");
            }
        }

        internal static string DeleteRepositoryFromListMenuText
        {
            get
            {
                      return Keys.GetString("DeleteRepositoryFromListMenuText");
            }
        }

        internal static string DeleteRepositoryFromListStatusBarText
        {
            get
            {
                      return Keys.GetString("DeleteRepositoryFromListStatusBarText");
            }
        }

        internal static string DeployApplicationMenuText
        {
            get
            {
                      return Keys.GetString("DeployApplicationMenuText");
            }
        }

        internal static string DeployApplicationStatusBarText
        {
            get
            {
                      return Keys.GetString("DeployApplicationStatusBarText");
            }
        }

        internal static string DeploymentActionEventName
        {
            get
            {
                      return Keys.GetString("DeploymentActionEventName");
            }
        }

        internal static string DeployRepositoryMenuText
        {
            get
            {
                      return Keys.GetString("DeployRepositoryMenuText");
            }
        }

        internal static string DeployRepositoryStatusBarText
        {
            get
            {
                      return Keys.GetString("DeployRepositoryStatusBarText");
            }
        }

        internal static string DescriptionPropertyDescription
        {
            get
            {
                      return Keys.GetString("DescriptionPropertyDescription");
            }
        }

        internal static string DescriptionPropertyName
        {
            get
            {
                      return Keys.GetString("DescriptionPropertyName");
            }
        }

        internal static string DirectoryAlreadyContainsRepository
        {
            get
            {
                      return Keys.GetString("DirectoryAlreadyContainsRepository");
            }
        }

        internal static string DirectoryDoesNotContainValidRepository
        {
            get
            {
                      return Keys.GetString("DirectoryDoesNotContainValidRepository");
            }
        }

        internal static string DisableMembershipPermissionConfirmation
        {
            get
            {
                      return Keys.GetString("DisableMembershipPermissionConfirmation");
            }
        }

        internal static string DisconnectMenuItemText
        {
            get
            {
                      return Keys.GetString("DisconnectMenuItemText");
            }
        }

        internal static string DisconnectRepositoryStatusBarText
        {
            get
            {
                      return Keys.GetString("DisconnectRepositoryStatusBarText");
            }
        }

        internal static string DisplayLogMenuText
        {
            get
            {
                      return Keys.GetString("DisplayLogMenuText");
            }
        }

        internal static string DisplayLogStatusBarText
        {
            get
            {
                      return Keys.GetString("DisplayLogStatusBarText");
            }
        }

        internal static string DocActionListTitle
        {
            get
            {
                      return Keys.GetString("DocActionListTitle");
            }
        }

        internal static string DocActionsChapterTitle
        {
            get
            {
                      return Keys.GetString("DocActionsChapterTitle");
            }
        }

        internal static string DocActionsTitle
        {
            get
            {
                      return Keys.GetString("DocActionsTitle");
            }
        }

        internal static string DocApplicationListTitle
        {
            get
            {
                      return Keys.GetString("DocApplicationListTitle");
            }
        }

        internal static string DocApplicationsChapterTitle
        {
            get
            {
                      return Keys.GetString("DocApplicationsChapterTitle");
            }
        }

        internal static string DocGrantedRoleListTitle
        {
            get
            {
                      return Keys.GetString("DocGrantedRoleListTitle");
            }
        }
    }
}
