namespace Talmerex.VisualGuard.Tools.VisualGuardConsole {
    using System;
    
    
    /// <summary>
    ///   Classe de ressource fortement typée, destinée entre autres à la consultation des chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    internal partial class SR {
        /// <summary>
        /// Looks up a localized string similar to Only .pbt and .pbproj files are allow.
        /// </summary>
        internal static string OnlyPbtAndPbprojFilesAllow {
            get {
                return Keys.GetString("OnlyPbtAndPbprojFilesAllow");
            }
        }
        /// <summary>
        /// Looks up a localized string similar to The attribute name &quot;{0}&quot; exists already..
        /// </summary>
        internal static string AttributeNameAlreadyExists(object value) {
            return Keys.GetString("AttributeNameAlreadyExists", value);
        }
        
        /// <summary>
        /// Looks up a localized string similar to Authorize {0} users..
        /// </summary>
        internal static string AuthorizeXUsers(object newMaxUsers) {
            return Keys.GetString("AuthorizeXUsers", newMaxUsers);
        }
        
        /// <summary>
        /// Looks up a localized string similar to End of log for action {0}, Id {1}..
        /// </summary>
        internal static string CheckActionLogFooter(object actionName, object actionId) {
            return Keys.GetString("CheckActionLogFooter", actionName, actionId);
        }
        
        /// <summary>
        /// Looks up a localized string similar to Check log for action &apos;{0}&apos;, Id {1}.
        /// </summary>
        internal static string CheckActionLogHeader(object actionName, object actionId) {
            return Keys.GetString("CheckActionLogHeader", actionName, actionId);
        }
        
        /// <summary>
        /// Looks up a localized string similar to Error : {0}.
        /// </summary>
        internal static string CheckActionLogText(object errorText) {
            return Keys.GetString("CheckActionLogText", errorText);
        }
        
        /// <summary>
        /// Looks up a localized string similar to Clear log for application : {0}.
        /// </summary>
        internal static string ClearlogForAppText(object appName) {
            return Keys.GetString("ClearlogForAppText", appName);
        }
        
        /// <summary>
        /// Looks up a localized string similar to Clear log for application : {0} (keep events newer than or equal to {1}).
        /// </summary>
        internal static string ClearlogOlderThanForAppText(object appName, object period) {
            return Keys.GetString("ClearlogOlderThanForAppText", appName, period);
        }
        
        /// <summary>
        /// Looks up a localized string similar to Clear log for all applications (keep events newer than or equal to {0})..
        /// </summary>
        internal static string ClearlogOlderThanForRespositoryText(object period) {
            return Keys.GetString("ClearlogOlderThanForRespositoryText", period);
        }
        
        /// <summary>
        /// Looks up a localized string similar to {0} Console Version : {1}
        ///{2}
        ///
        ///The VisualGuard Console allows you to configure repository.
        ///
        ///The usage is:
        ///{3}
        ///    -repository=FILE -directory=PATH
        ///  Select the file repository to use and the directory of this repository
        ///
        ///    -repository=SQLS -connectionstring=CONNECTION
        ///  Select the SQL Server repository to use
        ///
        ///    -repository=ORCL -connectionstring=CONNECTION
        ///  Select the Oracle repository to use
        ///
        ///    -automaticlogin=USERNAME -password=PASSWORD
        ///  Enter automatically the user name USERNAME and the password PASSWORD for the login.
        ///
        ///    -has [rest of string was truncated]&quot;;.
        /// </summary>
        internal static string CommandLineHelpText(object productName, object version, object copyright, object exename) {
            return Keys.GetString("CommandLineHelpText", productName, version, copyright, exename);
        }
        
        /// <summary>
        /// Looks up a localized string similar to Account &apos;{0}&apos; cannot be added because it already exists..
        /// </summary>
        internal static string DatabaseAccountAlreadyExists(object accountName) {
            return Keys.GetString("DatabaseAccountAlreadyExists", accountName);
        }
        
        /// <summary>
        /// Looks up a localized string similar to Unable to ping the repository. Check that the repository is accessible..
        /// </summary>
        internal static string DatabaseConnectionFailed {
            get {
                return Keys.GetString("DatabaseConnectionFailed");
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Please upgrade your database so that its version is greater than or equal to {0}. Connect to this database with a user member of the role &apos;{1}&apos; to apply the upgrade..
        /// </summary>
        internal static string DatabaseMustBeMigratedWithNewMinimumVersion(object minimumVersion, object userName, object repositoryType) {
            return Keys.GetString("DatabaseMustBeMigratedWithNewMinimumVersion", minimumVersion, userName, repositoryType);
        }
        
        /// <summary>
        /// Looks up a localized string similar to There was a problem during the creation of the database. Creation actions undone. Error is : &quot;{0}&quot;..
        /// </summary>
        internal static string DatabaseProblemDuringCreation(object message) {
            return Keys.GetString("DatabaseProblemDuringCreation", message);
        }
        
        /// <summary>
        /// Looks up a localized string similar to There was a problem during the drop. Drop actions stopped. For information the current is &quot;{0}&quot;..
        /// </summary>
        internal static string DatabaseProblemDuringDrop(object message) {
            return Keys.GetString("DatabaseProblemDuringDrop", message);
        }
        
        /// <summary>
        /// Looks up a localized string similar to Repository &apos;{0}&apos; has been already declared in the console..
        /// </summary>
        internal static string DatabaseRepositoryAlreadyDeclared(object name) {
            return Keys.GetString("DatabaseRepositoryAlreadyDeclared", name);
        }
        
        /// <summary>
        /// Looks up a localized string similar to The repository cannot be created. Error is : &quot;{0}&quot;..
        /// </summary>
        internal static string DatabaseUnableToCreateRepository(object message) {
            return Keys.GetString("DatabaseUnableToCreateRepository", message);
        }
        
        /// <summary>
        /// Looks up a localized string similar to Repository &quot;{0}&quot; will be removed from this console, but not deleted. Confirm?.
        /// </summary>
        internal static string DeleteRepositoryFromListConfirmation(object repositoryName) {
            return Keys.GetString("DeleteRepositoryFromListConfirmation", repositoryName);
        }
        
        /// <summary>
        /// Looks up a localized string similar to The deployed license is in {0} mode..
        /// </summary>
        internal static string DeployedLicenseType(object licenseType) {
            return Keys.GetString("DeployedLicenseType", licenseType);
        }
        
        /// <summary>
        /// Looks up a localized string similar to Application &apos;{0}&apos; from repository &apos;{1}&apos; will be deployed..
        /// </summary>
        internal static string DeploymentSummaryForApplication(object appName, object targetRepositoryName) {
            return Keys.GetString("DeploymentSummaryForApplication", appName, targetRepositoryName);
        }
        
        /// <summary>
        /// Looks up a localized string similar to Parameters repository &quot;{0}&quot; will be deployed to repository &quot;{1}&quot;..
        /// </summary>
        internal static string DeploymentSummaryForParametersRepository(object sourceRepositoryName, object targetRepositoryName) {
            return Keys.GetString("DeploymentSummaryForParametersRepository", sourceRepositoryName, targetRepositoryName);
        }
        
        /// <summary>
        /// Looks up a localized string similar to Repository &quot;{0}&quot; will be deployed to repository &quot;{1}&quot;..
        /// </summary>
        internal static string DeploymentSummaryForRepository(object sourceRepositoryName, object targetRepositoryName) {
            return Keys.GetString("DeploymentSummaryForRepository", sourceRepositoryName, targetRepositoryName);
        }
        
        /// <summary>
        /// Looks up a localized string similar to You are not authorized to create directory &quot;{0}&quot;..
        /// </summary>
        internal static string DirectoryCreationNotAuthorized(object path) {
            return Keys.GetString("DirectoryCreationNotAuthorized", path);
        }
        
        /// <summary>
        /// Looks up a localized string similar to The directory &quot;{0}&quot; does not exist..
        /// </summary>
        internal static string DirectoryDoesNotExist(object path) {
            return Keys.GetString("DirectoryDoesNotExist", path);
        }
        
        /// <summary>
        /// Looks up a localized string similar to Document {0}.
        /// </summary>
        internal static string DocDocumentSubTitle(object name) {
            return Keys.GetString("DocDocumentSubTitle", name);
        }
        
        /// <summary>
        /// Looks up a localized string similar to Directory &quot;{0}&quot; does not exist. Create it now?.
        /// </summary>
        internal static string DoYouWantToCreateDirectoryMessage(object path) {
            return Keys.GetString("DoYouWantToCreateDirectoryMessage", path);
        }
        
        /// <summary>
        /// Looks up a localized string similar to Folder &apos;{0}&apos; has sub folders.  Delete it as well?.
        /// </summary>
        internal static string DoYouWantToDeleteFolderWithSubFolders(object name) {
            return Keys.GetString("DoYouWantToDeleteFolderWithSubFolders", name);
        }
        
        /// <summary>
        /// Looks up a localized string similar to Folder &apos;{0}&apos; has permission set associated. These permission sets will also be deleted.  Modifications will be cancel in the configuration file.  Delete it as well?.
        /// </summary>
        internal static string DoYouWantToDeleteFolderWithPermissionMessage(object name) {
            return Keys.GetString("DoYouWantToDeleteFolderWithPermissionMessage", name);
        }
        
        /// <summary>
        /// Looks up a localized string similar to Delete &apos;{0}&apos;?.
        /// </summary>
        internal static string DoYouWantToDeleteMessage(object name) {
            return Keys.GetString("DoYouWantToDeleteMessage", name);
        }
        
        /// <summary>
        /// Looks up a localized string similar to Delete selected item?.
        /// </summary>
        internal static string DoYouWantToDeleteConfirmationMessage {
            get {
                return Keys.GetString("DoYouWantToDeleteConfirmationMessage");
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to At least one row is need to update user&apos;s password.
        /// </summary>
        internal static string AtleastonerowrequiredMessage {
            get {
                return Keys.GetString("AtleastonerowrequiredMessage");
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Please add a valid client credentials.
        /// </summary>
        internal static string AddValidClientCredentials {
            get {
                return Keys.GetString("AddValidClientCredentials");
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to User Name and Client cert thumbprint doesn&apos;t exist, Please select another row..
        /// </summary>
        internal static string DuplicateClientCredentialMessage {
            get {
                return Keys.GetString("DuplicateClientCredentialMessage");
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Duplicate Client Credential.
        /// </summary>
        internal static string DuplicateClientCredentialCaption {
            get {
                return Keys.GetString("DuplicateClientCredentialCaption");
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Please select atleast one row to update client credential.
        /// </summary>
        internal static string AtleastonerowrequiredCaption {
            get {
                return Keys.GetString("AtleastonerowrequiredCaption");
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Delete permission &apos;{0}&apos; from permission set &apos;{1}&apos;?.
        /// </summary>
        internal static string DoYouWantToRemovePermissionFromPermissionSet(object permissionName, object psetName) {
            return Keys.GetString("DoYouWantToRemovePermissionFromPermissionSet", permissionName, psetName);
        }
        
        /// <summary>
        /// Looks up a localized string similar to Delete role &quot;{0}&quot; from user &quot;{1}&quot;?.
        /// </summary>
        internal static string DoYouWantToRevokeRoleFromUser(object roleName, object userName) {
            return Keys.GetString("DoYouWantToRevokeRoleFromUser", roleName, userName);
        }
        
        /// <summary>
        /// Looks up a localized string similar to Property &quot;{0}&quot; cannot be empty..
        /// </summary>
        internal static string EmptyAssemblyPath(object propertyName) {
            return Keys.GetString("EmptyAssemblyPath", propertyName);
        }
        
        /// <summary>
        /// Looks up a localized string similar to Error on loading events : &quot;{0}&quot;.
        /// </summary>
        internal static string ErrorOnLoadingEvents(object error) {
            return Keys.GetString("ErrorOnLoadingEvents", error);
        }
        
        /// <summary>
        /// Looks up a localized string similar to Report generated successfully in &apos;{0}&apos;. Cannot open it automatically as the report is visible by another application. Please close the report and regenerate it..
        /// </summary>
        internal static string ErrorWhileOpeningGeneratedReport(object filePath) {
            return Keys.GetString("ErrorWhileOpeningGeneratedReport", filePath);
        }
        
        /// <summary>
        /// Looks up a localized string similar to Evaluation License Type with reason &lt;{0}&gt;.. Please contact support for more information..
        /// </summary>
        internal static string EvaluationlicenseTypeWithReasonOfEvaluationMode(object reason) {
            return Keys.GetString("EvaluationlicenseTypeWithReasonOfEvaluationMode", reason);
        }
        
        /// <summary>
        /// Looks up a localized string similar to The description of the Event {0} has been modified.
        /// </summary>
        internal static string EventDescriptionModified(object eventId) {
            return Keys.GetString("EventDescriptionModified", eventId);
        }
        
        /// <summary>
        /// Looks up a localized string similar to An error has occured during the connection process &quot;{0}&quot;..
        /// </summary>
        internal static string ExceptionDuringConnectionProcess(object error) {
            return Keys.GetString("ExceptionDuringConnectionProcess", error);
        }
        
        /// <summary>
        /// Looks up a localized string similar to Visual Guard web services are not available at this location. Check the URL.
        ///Error {0} : {1}.
        /// </summary>
        internal static string ExceptionInvalidWebService(object errorId, object errorText) {
            return Keys.GetString("ExceptionInvalidWebService", errorId, errorText);
        }
        
        /// <summary>
        /// Looks up a localized string similar to The Visual Guard repository list cannot be load. Error is : &quot;{0}&quot;..
        /// </summary>
        internal static string ExceptionListDBNameFailed(object message) {
            return Keys.GetString("ExceptionListDBNameFailed", message);
        }
        
        /// <summary>
        /// Looks up a localized string similar to Node user name &apos;{0}&apos; already exists when moving. Cancel move..
        /// </summary>
        internal static string ExceptionNodeUserNameAlreadyExists(object name) {
            return Keys.GetString("ExceptionNodeUserNameAlreadyExists", name);
        }
        
        /// <summary>
        /// Looks up a localized string similar to Unable to compile ASP.NET 2.0 web site at location &quot;{0}&quot;.
        /// </summary>
        internal static string ExceptionUnableToCompileAspNet20(object error) {
            return Keys.GetString("ExceptionUnableToCompileAspNet20", error);
        }
        
        /// <summary>
        /// Looks up a localized string similar to The repository cannot be upgraded to version {0}. Please read the documentation for more information..
        /// </summary>
        internal static string ExceptionUnableToUpgradeRepositoryVersion(object message) {
            return Keys.GetString("ExceptionUnableToUpgradeRepositoryVersion", message);
        }
        
        /// <summary>
        /// Looks up a localized string similar to Your license will expire at {0,date}.
        /// </summary>
        internal static string ExpirationDateText(object expirationDate) {
            return Keys.GetString("ExpirationDateText", expirationDate);
        }
        
        /// <summary>
        /// Looks up a localized string similar to The field &quot;{0}&quot; is required.
        /// </summary>
        internal static string FieldIsRequired(object fieldName) {
            return Keys.GetString("FieldIsRequired", fieldName);
        }
        
        /// <summary>
        /// Looks up a localized string similar to File &apos;{0}&apos; already exists. Overwrite it?.
        /// </summary>
        internal static string FileAlreadyExistsMsg(object fileName) {
            return Keys.GetString("FileAlreadyExistsMsg", fileName);
        }
        
        /// <summary>
        /// Looks up a localized string similar to The file &quot;{0}&quot; cannot be found..
        /// </summary>
        internal static string FileNotFound(object path) {
            return Keys.GetString("FileNotFound", path);
        }
        
        /// <summary>
        /// Looks up a localized string similar to This file is already used in another repository &quot;{0}&quot;..
        /// </summary>
        internal static string FileRepositoryAlreadyDeclared(object errorText) {
            return Keys.GetString("FileRepositoryAlreadyDeclared", errorText);
        }
        
        /// <summary>
        /// Looks up a localized string similar to Folder &quot;{0}&quot; of repository &quot;{1}&quot; does not exist..
        /// </summary>
        internal static string FolderNotFound(object folder, object repository) {
            return Keys.GetString("FolderNotFound", folder, repository);
        }
        
        /// <summary>
        /// Looks up a localized string similar to The application &quot;{0}&quot; has no dedicated configuration. Do you want to generate the following configuration file(s)?
        ///{1}.
        /// </summary>
        internal static string GenerateConfigurationConfirmation(object fileList) {
            return Keys.GetString("GenerateConfigurationConfirmation", fileList);
        }
        
        /// <summary>
        /// Looks up a localized string similar to Generate Configuration File for Application &quot;{0}&quot;.
        /// </summary>
        internal static string GenerateConfigurationFileCaption(object applicationName) {
            return Keys.GetString("GenerateConfigurationFileCaption", applicationName);
        }
        
        /// <summary>
        /// Looks up a localized string similar to Configuration files for application &quot;{0}&quot; will be generated..
        /// </summary>
        internal static string GenerateFileSummaryForApplication(object appName) {
            return Keys.GetString("GenerateFileSummaryForApplication", appName);
        }
        
        /// <summary>
        /// Looks up a localized string similar to Configuration files for parameters repository &quot;{0}&quot; will be generated..
        /// </summary>
        internal static string GenerateFileSummaryForParametersRepository(object sourceRepositoryName) {
            return Keys.GetString("GenerateFileSummaryForParametersRepository", sourceRepositoryName);
        }
        
        /// <summary>
        /// Looks up a localized string similar to Configuration files for repository &quot;{0}&quot; will be generated..
        /// </summary>
        internal static string GenerateFileSummaryForRepository(object sourceRepositoryName) {
            return Keys.GetString("GenerateFileSummaryForRepository", sourceRepositoryName);
        }
        
        /// <summary>
        /// Looks up a localized string similar to The following permission sets will be granted to the application&apos;s user &quot;{0}&quot;..
        /// </summary>
        internal static string GrantedPermissionSetsPropertyText(object permissionSets) {
            return Keys.GetString("GrantedPermissionSetsPropertyText", permissionSets);
        }
        
        /// <summary>
        /// Looks up a localized string similar to Please select the user for which you want to grant permissions to..
        /// </summary>
        internal static string GrantedUsersPropertyText(object users) {
            return Keys.GetString("GrantedUsersPropertyText", users);
        }
        
        /// <summary>
        /// Looks up a localized string similar to The assembly &quot;{0}&quot; cannot be found or does not contain the type &quot;{1}&quot;. There is a problem with provider &quot;{2}&quot;..
        /// </summary>
        internal static string InvalidAssemblyPath(object path, object error, object propertyName) {
            return Keys.GetString("InvalidAssemblyPath", path, error, propertyName);
        }
        
        /// <summary>
        /// Looks up a localized string similar to The file is not a valid configuration file. Error is : &quot;{0}&quot;..
        /// </summary>
        internal static string InvalidConfigurationFile(object error) {
            return Keys.GetString("InvalidConfigurationFile", error);
        }
        
        /// <summary>
        /// Looks up a localized string similar to The maximum consecutive bad logins must be between {0} and {1}..
        /// </summary>
        internal static string InvalidconsecutiveBadLoginsAllowed(object minimum, object maximum) {
            return Keys.GetString("InvalidconsecutiveBadLoginsAllowed", minimum, maximum);
        }
        
        /// <summary>
        /// Looks up a localized string similar to The directory &quot;{0}&quot; is not absolute..
        /// </summary>
        internal static string InvalidDirectoryPath(object path) {
            return Keys.GetString("InvalidDirectoryPath", path);
        }
        
        /// <summary>
        /// Looks up a localized string similar to The directory &quot;{0}&quot; is erroned..
        /// </summary>
        internal static string InvalidDirectoryPathForCreation(object path) {
            return Keys.GetString("InvalidDirectoryPathForCreation", path);
        }
        
        /// <summary>
        /// Looks up a localized string similar to The file &quot;{0}&quot; does not seem to be valid. Load fails..
        /// </summary>
        internal static string InvalidFileData(object path) {
            return Keys.GetString("InvalidFileData", path);
        }
        
        /// <summary>
        /// Looks up a localized string similar to The validation rule is not valid. Error is : &quot;{0}&quot;..
        /// </summary>
        internal static string InvalidGeneratedRegularExpression(object error) {
            return Keys.GetString("InvalidGeneratedRegularExpression", error);
        }
        
        /// <summary>
        /// Looks up a localized string similar to The history length must be between {0} and {1}..
        /// </summary>
        internal static string InvalidHistoryLength(object minimum, object maximum) {
            return Keys.GetString("InvalidHistoryLength", minimum, maximum);
        }
        
        /// <summary>
        /// Looks up a localized string similar to The file role is not valid.  The user role might be not declared in the configuration console, or the the file is erroned.
        ///
        ///Please send this file to your terminal support : {0}.
        /// </summary>
        internal static string InvalidLicenseData(object emailSupport) {
            return Keys.GetString("InvalidLicenseData", emailSupport);
        }
        
        /// <summary>
        /// Looks up a localized string similar to This file is not a valid license data request.
        ///
        ///Please try again or send this file to your VisualGuard support : {0}.
        /// </summary>
        internal static string InvalidLicenseRequest(object emailSupport) {
            return Keys.GetString("InvalidLicenseRequest", emailSupport);
        }
        
        /// <summary>
        /// Looks up a localized string similar to The maximum age must be between {0} and {1}..
        /// </summary>
        internal static string InvalidMaxAge(object minimum, object maximum) {
            return Keys.GetString("InvalidMaxAge", minimum, maximum);
        }
        
        /// <summary>
        /// Looks up a localized string similar to The name must contain between 1 and {0} characters..
        /// </summary>
        internal static string InvalidName(object length) {
            return Keys.GetString("InvalidName", length);
        }
        
        /// <summary>
        /// Looks up a localized string similar to The password attempt window must be between {0} and {1}..
        /// </summary>
        internal static string InvalidPasswordAttemptWindow(object minimum, object maximum) {
            return Keys.GetString("InvalidPasswordAttemptWindow", minimum, maximum);
        }
        
        /// <summary>
        /// Looks up a localized string similar to The repository with path in &quot;{0}&quot; seems not to be a valid repository. Invalid repository declared..
        /// </summary>
        internal static string InvalidRepositoryMessage(object repositoryName) {
            return Keys.GetString("InvalidRepositoryMessage", repositoryName);
        }
        
        /// <summary>
        /// Looks up a localized string similar to The security data cannot be modified, because...
        ///
        ///{0}.
        /// </summary>
        internal static string InvalidSecurityEntity(object message) {
            return Keys.GetString("InvalidSecurityEntity", message);
        }
        
        /// <summary>
        /// Looks up a localized string similar to Your license type is {0}..
        /// </summary>
        internal static string LicenseTypeText(object licenseType) {
            return Keys.GetString("LicenseTypeText", licenseType);
        }
        
        /// <summary>
        /// Looks up a localized string similar to Your license will expire in {0} days..
        /// </summary>
        internal static string LicenseWillExpire(object numberOfDays) {
            return Keys.GetString("LicenseWillExpire", numberOfDays);
        }

        /// <summary>
        /// Looks up a localized string similar to Your license will expire in {0} days..
        /// </summary>
        internal static string ClientCredentialsWillExpire(object numberOfDays) {
            return Keys.GetString("ClientCredentialsWillExpire", numberOfDays);
        }

        /// <summary>
        /// Looks up a localized string similar to Client Credential has expired {0} days ago..
        /// </summary>
        internal static string ClientCredentialsExpired(object numberOfDays) {
            return Keys.GetString("ClientCredentialsExpired", numberOfDays);
        }

        /// <summary>
        /// Looks up a localized string similar to Your license will be renewed in {0,date}..
        /// </summary>
        internal static string LicenseWillExpireThe(object newEndOfLicense) {
            return Keys.GetString("LicenseWillExpireThe", newEndOfLicense);
        }
        
        /// <summary>
        /// Looks up a localized string similar to Limited License Type with limitation &lt;{0}&gt;.. Please contact support for more information..
        /// </summary>
        internal static string LimitedLicenseTypeWithLimitations(object limitations) {
            return Keys.GetString("LimitedLicenseTypeWithLimitations", limitations);
        }
        
        /// <summary>
        /// Looks up a localized string similar to Login to &quot;{0}&quot;.
        /// </summary>
        internal static string LoginFormCaption(object repository) {
            return Keys.GetString("LoginFormCaption", repository);
        }
        
        /// <summary>
        /// Looks up a localized string similar to The maximum number of Authorized Users has been reached ({0}). New users cannot be added to the repository. Please contact your representative to update your license..
        /// </summary>
        internal static string MaxUserHasBeenReached(object maxUsers) {
            return Keys.GetString("MaxUserHasBeenReached", maxUsers);
        }
        
        /// <summary>
        /// Looks up a localized string similar to Maximum number of users ({0}) should be greater than or equals to the number of users in the terminal ({1}). Please delete some users first..
        /// </summary>
        internal static string MaxUsersGreaterThanUserError(object newMaxUsers, object Users) {
            return Keys.GetString("MaxUsersGreaterThanUserError", newMaxUsers, Users);
        }
        
        /// <summary>
        /// Looks up a localized string similar to The number of Authorized Users is about to be reached (users #{0}/{1}). You should contact your representative to update your license..
        /// </summary>
        internal static string MaxUserWillBeReached(object userNumer, object maxUsers) {
            return Keys.GetString("MaxUserWillBeReached", userNumer, maxUsers);
        }
        
        /// <summary>
        /// Looks up a localized string similar to Do you want to migrate repository &apos;{0}&apos; to the new format? This will lose all terminals that does not support the new format..
        /// </summary>
        internal static string MigrationConfirmationMessage(object repositoryName) {
            return Keys.GetString("MigrationConfirmationMessage", repositoryName);
        }
        
        /// <summary>
        /// Looks up a localized string similar to The minimum supported runtime version has been upgraded to version {0}. If you have problem with your applications, you may need to upgrade your components..
        /// </summary>
        internal static string MinimumSupportedRuntimeVersionUpgraded(object version) {
            return Keys.GetString("MinimumSupportedRuntimeVersionUpgraded", version);
        }
        
        /// <summary>
        /// Looks up a localized string similar to The modifications require that all terminals must use version &quot;{0}&quot; of the VisualGuard secured application..
        /// </summary>
        internal static string ModificationRequiresMinimumRuntime(object version) {
            return Keys.GetString("ModificationRequiresMinimumRuntime", version);
        }
        
        /// <summary>
        /// Looks up a localized string similar to You must generate the new configuration file for application &apos;{0}&apos;. This is not automatically done by the console..
        /// </summary>
        internal static string MustRegenerateConfigFile(object appName) {
            return Keys.GetString("MustRegenerateConfigFile", appName);
        }
        
        /// <summary>
        /// Looks up a localized string similar to New {0}.
        /// </summary>
        internal static string NewActionMenuText(object actionName) {
            return Keys.GetString("NewActionMenuText", actionName);
        }
        
        /// <summary>
        /// Looks up a localized string similar to The new license {0} {1} It does not fit the current repository information: {2} {3}. Please contact support to update the license. Confirm new license file?.
        /// </summary>
        internal static string NewLicensehasLesserPermissionsConfirmation(object newMaxUsersPart, object newEndOfLicensePart, object oldMaxUsersPart, object oldEndOfLicensePart) {
            return Keys.GetString("NewLicensehasLesserPermissionsConfirmation", newMaxUsersPart, newEndOfLicensePart, oldMaxUsersPart, oldEndOfLicensePart);
        }
        
        /// <summary>
        /// Looks up a localized string similar to The new version &quot;{0}&quot; is lesser than the old version &quot;{1}&quot;.  This may occurs troubles if you are using an ASP.NET web application.  Usually, it is more safe to regenerate application files from console..
        /// </summary>
        internal static string NewLicenseVersionLesserThanOldVersion(object newVersion, object oldVersion) {
            return Keys.GetString("NewLicenseVersionLesserThanOldVersion", newVersion, oldVersion);
        }
        
        /// <summary>
        /// Looks up a localized string similar to Log in failed. User &apos;{0}&apos; is not a VisualGuard Administrator.
        ///Only VisualGuard Administrator may access VisualGuard Console..
        /// </summary>
        internal static string NonAdministratorLogonFailedMessage(object userName) {
            return Keys.GetString("NonAdministratorLogonFailedMessage", userName);
        }
        
        /// <summary>
        /// Looks up a localized string similar to Number of users to delete ({0}) exceeds the maximum number of users ({1}). Some users will not be deleted. Please update your license..
        /// </summary>
        internal static string NumberOfUserExceedsMaxUser(object userToDeleteCount) {
            return Keys.GetString("NumberOfUserExceedsMaxUser", userToDeleteCount);
        }
        
        /// <summary>
        /// Looks up a localized string similar to The password answer cannot contain more than {0} characters..
        /// </summary>
        internal static string PasswordAnswerTooLong(object maxSize) {
            return Keys.GetString("PasswordAnswerTooLong", maxSize);
        }
        
        /// <summary>
        /// Looks up a localized string similar to Password does match password policy but doesn&apos;t match validation rule : &quot;{0}&quot;..
        /// </summary>
        internal static string PasswordDoesMatchPasswordPolicyWithValidationMsg(object validationMsg) {
            return Keys.GetString("PasswordDoesMatchPasswordPolicyWithValidationMsg", validationMsg);
        }
        
        /// <summary>
        /// Looks up a localized string similar to Password expires after {0} days of use..
        /// </summary>
        internal static string PasswordExpiresAfter(object numberOfDays) {
            return Keys.GetString("PasswordExpiresAfter", numberOfDays);
        }
        
        /// <summary>
        /// Looks up a localized string similar to Minimum password length: &lt;b&gt;{0}&lt;/b&gt;
        ///Minimum special characters required: &lt;b&gt;{1}&lt;/b&gt;
        ///Password expiration: &lt;b&gt;{2}&lt;/b&gt;
        ///Validation rule: &lt;b&gt;{3}&lt;/b&gt;
        ///Validation message: &lt;b&gt;{4}&lt;/b&gt;
        ///Number of previous passwords (history length): &lt;b&gt;{5}&lt;/b&gt;
        ///Grace login count: &lt;b&gt;{6}&lt;/b&gt;
        ///Consecutive bad logins allowed: &lt;b&gt;{7}&lt;/b&gt;
        ///Password attempt window: &lt;b&gt;{8} minutes&lt;/b&gt;.
        /// </summary>
        internal static string PasswordPolicyInformation(object minimumPasswordLength, object specialCharactersRequired, object passwordExpiration, object validationRule, object validationMessage, object pwdHistoryLength, object graceLogins, object consecutiveInvalidPassword, object pwdAttemptWindow) {
            return Keys.GetString("PasswordPolicyInformation", minimumPasswordLength, specialCharactersRequired, passwordExpiration, validationRule, validationMessage, pwdHistoryLength, graceLogins, consecutiveInvalidPassword, pwdAttemptWindow);
        }
        
        /// <summary>
        /// Looks up a localized string similar to Minimum password length: {0}
        ///Minimum special characters required: {1}.
        /// </summary>
        internal static string PasswordPolicyMessage(object minLength, object minSpecialChars) {
            return Keys.GetString("PasswordPolicyMessage", minLength, minSpecialChars);
        }
        
        /// <summary>
        /// Looks up a localized string similar to The password question cannot contain more than {0} characters..
        /// </summary>
        internal static string PasswordQuestionTooLong(object maxSize) {
            return Keys.GetString("PasswordQuestionTooLong", maxSize);
        }
        
        /// <summary>
        /// Looks up a localized string similar to The password cannot contain more than {0} characters..
        /// </summary>
        internal static string PasswordTooLong(object maxSize) {
            return Keys.GetString("PasswordTooLong", maxSize);
        }
        
        /// <summary>
        /// Looks up a localized string similar to The permission argument &quot;{0}&quot; has been modified:
        ///new value: &quot;{1}&quot;
        ///old value: &quot;{2}&quot;.
        /// </summary>
        internal static string PermissionArgumentListModifiedLogtext(object newValue, object oldValue) {
            return Keys.GetString("PermissionArgumentListModifiedLogtext", newValue, oldValue);
        }
        
        /// <summary>
        /// Looks up a localized string similar to The permission argument &quot;{0}&quot; has been modified:
        ///new value: &quot;{1}&quot;
        ///old value: &quot;{2}&quot;.
        /// </summary>
        internal static string PermissionArgumentModifiedLogtext(object argName, object newValue, object oldValue) {
            return Keys.GetString("PermissionArgumentModifiedLogtext", argName, newValue, oldValue);
        }
        
        /// <summary>
        /// Looks up a localized string similar to The following roles will inherit rights to permission set &quot;{0}&quot;.
        /// </summary>
        internal static string PermissionSetRolesPropertyText(object roles) {
            return Keys.GetString("PermissionSetRolesPropertyText", roles);
        }
        
        /// <summary>
        /// Looks up a localized string similar to Please select permission sets you want to grant to user.
        /// </summary>
        internal static string PermissionSetsPropertyText(object permissionSets) {
            return Keys.GetString("PermissionSetsPropertyText", permissionSets);
        }
        
        /// <summary>
        /// Looks up a localized string similar to A problem occurs at load time of file &apos;{0}&apos;: &quot;{1}&quot;.
        /// </summary>
        internal static string ProblemWhenLoadingConfigFileText(object fileName, object message) {
            return Keys.GetString("ProblemWhenLoadingConfigFileText", fileName, message);
        }
        
        /// <summary>
        /// Looks up a localized string similar to A problem occurs at save time of file &apos;{0}&apos;: &quot;{1}&quot;.
        /// </summary>
        internal static string ProblemWhenSavingConfigFileText(object fileName, object message) {
            return Keys.GetString("ProblemWhenSavingConfigFileText", fileName, message);
        }
        
        /// <summary>
        /// Looks up a localized string similar to A problem occurs while trying to test the configuration: &quot;{0}&quot;.
        /// </summary>
        internal static string ProblemWhenTestingConfigurationText(object message) {
            return Keys.GetString("ProblemWhenTestingConfigurationText", message);
        }
        
        /// <summary>
        /// Looks up a localized string similar to {0} ({1}).
        /// </summary>
        internal static string PropertyGridErrorMessage(object message, object error) {
            return Keys.GetString("PropertyGridErrorMessage", message, error);
        }
        
        /// <summary>
        /// Looks up a localized string similar to An exception occurs: &quot;{0}&quot;..
        /// </summary>
        internal static string PropertyGridExceptionMessage(object error) {
            return Keys.GetString("PropertyGridExceptionMessage", error);
        }
        
        /// <summary>
        /// Looks up a localized string similar to Property &quot;{0}&quot; has been modified..
        /// </summary>
        internal static string PropertyModifiedLogText(object propertyName) {
            return Keys.GetString("PropertyModifiedLogText", propertyName);
        }
        
        /// <summary>
        /// Looks up a localized string similar to Property &quot;{0}&quot; has been modified. Old value = &quot;{1}&quot;, New value = &quot;{2}&quot;.
        /// </summary>
        internal static string PropertyModifiedLogTextWithOldValue(object propertyName, object value, object oldValue) {
            return Keys.GetString("PropertyModifiedLogTextWithOldValue", propertyName, value, oldValue);
        }
        
        /// <summary>
        /// Looks up a localized string similar to Property &quot;{0}&quot; has been modified. New value = &quot;{1}&quot;.
        /// </summary>
        internal static string PropertyModifiedLogTextWithValue(object propertyName, object value) {
            return Keys.GetString("PropertyModifiedLogTextWithValue", propertyName, value);
        }
        
        /// <summary>
        /// Looks up a localized string similar to User of {0}.
        /// </summary>
        internal static string RegisteredCompanyText(object company) {
            return Keys.GetString("RegisteredCompanyText", company);
        }
        
        /// <summary>
        /// Looks up a localized string similar to Licensed to : {0}.
        /// </summary>
        internal static string RegisteredUserNameText(object name) {
            return Keys.GetString("RegisteredUserNameText", name);
        }
        
        /// <summary>
        /// Looks up a localized string similar to Do you want to remove repository &quot;{0}&quot; from console?.
        /// </summary>
        internal static string RemoveRepositoryConfirmation(object repositoryName) {
            return Keys.GetString("RemoveRepositoryConfirmation", repositoryName);
        }
        
        /// <summary>
        /// Looks up a localized string similar to The repository is already created at &quot;{0}&quot;. Use it instead of creating a new one from &apos;{1}&apos;..
        /// </summary>
        internal static string RepositoryAlreadyExists(object path, object name) {
            return Keys.GetString("RepositoryAlreadyExists", path, name);
        }
        
        /// <summary>
        /// Looks up a localized string similar to The repository must be migrated to the version {0} to make administration operations available. You can do this operation only with a user belonging to the role &apos;db_owner&apos;..
        /// </summary>
        internal static string RepositoryMustBeMigratedWithNewMinimumVersion(object minimumVersion) {
            return Keys.GetString("RepositoryMustBeMigratedWithNewMinimumVersion", minimumVersion);
        }
        
        /// <summary>
        /// Looks up a localized string similar to Repository &quot;{0}&quot; already exists.  Overwrite this repository?.
        /// </summary>
        internal static string RepositoryOverwriteConfirmation(object repositoryName) {
            return Keys.GetString("RepositoryOverwriteConfirmation", repositoryName);
        }
        
        /// <summary>
        /// Looks up a localized string similar to Repository {0}.
        /// </summary>
        internal static string RepositoryReportTitle(object name) {
            return Keys.GetString("RepositoryReportTitle", name);
        }
        
        /// <summary>
        /// Looks up a localized string similar to An unhandled error has been encountered.
        ///Please contact VisualGuard support at : {0}
        ///Copy the following text in your message : v{1} {2} {3}.
        /// </summary>
        internal static string SendUnhandledErrorToVisualGuardSupportUrl(object supportEmail, object version, object message, object fileVersion) {
            return Keys.GetString("SendUnhandledErrorToVisualGuardSupportUrl", supportEmail, version, message, fileVersion);
        }
        
        /// <summary>
        /// Looks up a localized string similar to Service of type &quot;{0}&quot; is not available..
        /// </summary>
        internal static string ServiceNotAvailableException(object serviceType) {
            return Keys.GetString("ServiceNotAvailableException", serviceType);
        }
        
        /// <summary>
        /// Looks up a localized string similar to Visual Guard will create a database named &quot;{0}&quot; in your server. Confirm? If database already exists, no structure creation or update will be made..
        /// </summary>
        internal static string SqlServerConfirmDatabaseCreation(object DBName) {
            return Keys.GetString("SqlServerConfirmDatabaseCreation", DBName);
        }
        
        /// <summary>
        /// Looks up a localized string similar to The following permission sets will be inherited by permission set &quot;{0}&quot;.
        /// </summary>
        internal static string SubPermissionSetsPropertyText(object subPermissions) {
            return Keys.GetString("SubPermissionSetsPropertyText", subPermissions);
        }
        
        /// <summary>
        /// Looks up a localized string similar to Application &quot;{0}&quot; exists in Version &quot;{1}&quot; in target repository.  You are about to deploy version &quot;{2}&quot;.  The process cannot be continued..
        /// </summary>
        internal static string TargetApplicationExistsWithMoreRecentVersion(object appName, object targetVersion, object deployedVersion) {
            return Keys.GetString("TargetApplicationExistsWithMoreRecentVersion", appName, targetVersion, deployedVersion);
        }
        
        /// <summary>
        /// Looks up a localized string similar to Application &quot;{0}&quot; exists in  Version &quot;{1}&quot; in target repository.  You are about to deploy version &quot;{2}&quot;.  Do you want to continue?.
        /// </summary>
        internal static string TargetApplicationExistsWithOlderVersion(object appName, object targetVersion, object deployedVersion) {
            return Keys.GetString("TargetApplicationExistsWithOlderVersion", appName, targetVersion, deployedVersion);
        }
        
        /// <summary>
        /// Looks up a localized string similar to Application &quot;{0}&quot; already exists in Version &quot;{1}&quot; in target repository.  Do you want to continue?.
        /// </summary>
        internal static string TargetApplicationExistsWithSameVersion(object appName, object targetVersion) {
            return Keys.GetString("TargetApplicationExistsWithSameVersion", appName, targetVersion);
        }
        
        /// <summary>
        /// Looks up a localized string similar to A problem occurs while trying to check actions: &quot;{0}&quot;..
        /// </summary>
        internal static string UnableToAccessMessage(object error) {
            return Keys.GetString("UnableToAccessMessage", error);
        }
        
        /// <summary>
        /// Looks up a localized string similar to Cannot check actions. Problem occurs during check action task : &quot;{0}&quot;..
        /// </summary>
        internal static string UnableToCheckAction(object error) {
            return Keys.GetString("UnableToCheckAction", error);
        }
        
        /// <summary>
        /// Looks up a localized string similar to A problem occurs when log with new credentials: &quot;{0}&quot;.
        /// </summary>
        internal static string UnableToConnectWithNewCredentials(object error) {
            return Keys.GetString("UnableToConnectWithNewCredentials", error);
        }
        
        /// <summary>
        /// Looks up a localized string similar to Unable to create action &apos;{0}&apos;: &quot;{1}&quot;.
        /// </summary>
        internal static string UnableToCreateAction(object actionName, object error) {
            return Keys.GetString("UnableToCreateAction", actionName, error);
        }
        
        /// <summary>
        /// Looks up a localized string similar to The directory &quot;{0}&quot; cannot be created..
        /// </summary>
        internal static string UnableToCreateDirectory(object path) {
            return Keys.GetString("UnableToCreateDirectory", path);
        }
        
        /// <summary>
        /// Looks up a localized string similar to The maximum number of Authorized Users has been reached ({0}). New users cannot be added to the repository. Please contact your representative to update your license..
        /// </summary>
        internal static string UnableToCreateMaxUserHasBeenReached(object maxUsers) {
            return Keys.GetString("UnableToCreateMaxUserHasBeenReached", maxUsers);
        }
        
        /// <summary>
        /// Looks up a localized string similar to Max users is already reached. Cannot create new account. User count = &apos;{0}&apos;. Maximum count = &apos;{1}&apos;. Update your license..
        /// </summary>
        internal static string UnableToCreateNewAccountWhenMaximumIsReached(object count, object countAllowed) {
            return Keys.GetString("UnableToCreateNewAccountWhenMaximumIsReached", count, countAllowed);
        }
        
        /// <summary>
        /// Looks up a localized string similar to The repository cannot be created. Error is : &quot;{0}&quot;..
        /// </summary>
        internal static string UnableToCreateRepository(object message) {
            return Keys.GetString("UnableToCreateRepository", message);
        }
        
        /// <summary>
        /// Looks up a localized string similar to Unable to create VisualGuard data in file &quot;{0}&quot;: &quot;{1}&quot;.
        /// </summary>
        internal static string UnableToCreateRepositoryDataInDirectory(object path, object message) {
            return Keys.GetString("UnableToCreateRepositoryDataInDirectory", path, message);
        }
        
        /// <summary>
        /// Looks up a localized string similar to The file &quot;{0}&quot; cannot be deleted..
        /// </summary>
        internal static string UnableToDeleteFile(object path) {
            return Keys.GetString("UnableToDeleteFile", path);
        }
        
        /// <summary>
        /// Looks up a localized string similar to Cannot deploy. Reason is &quot;{0}&quot;..
        /// </summary>
        internal static string UnableToDeploy(object error) {
            return Keys.GetString("UnableToDeploy", error);
        }
        
        /// <summary>
        /// Looks up a localized string similar to Unable to edit action: &quot;{0}&quot;..
        /// </summary>
        internal static string UnableToEditAction(object error) {
            return Keys.GetString("UnableToEditAction", error);
        }
        
        /// <summary>
        /// Looks up a localized string similar to Unable to export the event log: &quot;{0}&quot;..
        /// </summary>
        internal static string UnableToExportEventLog(object error) {
            return Keys.GetString("UnableToExportEventLog", error);
        }
        
        /// <summary>
        /// Looks up a localized string similar to The specified configuration file cannot be found &quot;{0}&quot;..
        /// </summary>
        internal static string UnableToFindConfigFile(object configPath) {
            return Keys.GetString("UnableToFindConfigFile", configPath);
        }
        
        /// <summary>
        /// Looks up a localized string similar to The permission &quot;{0}&quot; can not be found anymore in user&apos;s grants, the operation may be denied..
        /// </summary>
        internal static string UnableToFindGrantedPermission(object permissionName) {
            return Keys.GetString("UnableToFindGrantedPermission", permissionName);
        }
        
        /// <summary>
        /// Looks up a localized string similar to The configuration for the file &quot;{0}&quot; cannot be generated. Reason is &quot;{1}&quot;..
        /// </summary>
        internal static string UnableToGenerateConfigFile(object configPath, object error) {
            return Keys.GetString("UnableToGenerateConfigFile", configPath, error);
        }
        
        /// <summary>
        /// Looks up a localized string similar to Unable to generate report &quot;{0}&quot;: &quot;{1}&quot;.
        /// </summary>
        internal static string UnableToGenerateReport(object filePath, object error) {
            return Keys.GetString("UnableToGenerateReport", filePath, error);
        }
        
        /// <summary>
        /// Looks up a localized string similar to Unable to grant Full Access role to this repository: &quot;{0}&quot;..
        /// </summary>
        internal static string UnableToGrantFullAccessRole(object error) {
            return Keys.GetString("UnableToGrantFullAccessRole", error);
        }
        
        /// <summary>
        /// Looks up a localized string similar to The plug-in provider &quot;{0}&quot; cannot be loaded..
        /// </summary>
        internal static string UnableToLoadAssembly(object path) {
            return Keys.GetString("UnableToLoadAssembly", path);
        }
        
        /// <summary>
        /// Looks up a localized string similar to You must be connected as user with the role &apos;{0}&apos; to upgrade your repository..
        /// </summary>
        internal static string UnableToMigrateDatabaseRepositoryNotEnoughPrivilege(object repositoryType) {
            return Keys.GetString("UnableToMigrateDatabaseRepositoryNotEnoughPrivilege", repositoryType);
        }
        
        /// <summary>
        /// Looks up a localized string similar to An error occurred during the migration process: &quot;{0}&quot;..
        /// </summary>
        internal static string UnableToMigrateRepository(object error) {
            return Keys.GetString("UnableToMigrateRepository", error);
        }
        
        /// <summary>
        /// Looks up a localized string similar to A problem occurs during save of file &apos;{0}&apos;: &quot;{1}&quot;..
        /// </summary>
        internal static string UnableToSaveData(object fileName, object message) {
            return Keys.GetString("UnableToSaveData", fileName, message);
        }
        
        /// <summary>
        /// Looks up a localized string similar to An unexpected error has occurred when saving the deployment file : &quot;{0}&quot;..
        /// </summary>
        internal static string UnableToSaveDeploymentFile(object error) {
            return Keys.GetString("UnableToSaveDeploymentFile", error);
        }
        
        /// <summary>
        /// Looks up a localized string similar to Unable to save the descriptions for the Event: &quot;{0}&quot;.
        /// </summary>
        internal static string UnableToSaveEventDescriptions(object error) {
            return Keys.GetString("UnableToSaveEventDescriptions", error);
        }
        
        /// <summary>
        /// Looks up a localized string similar to -{0} = value is an invalid switch..
        /// </summary>
        internal static string UnknownSwitchHelpText(object argSwitch) {
            return Keys.GetString("UnknownSwitchHelpText", argSwitch);
        }
        
        /// <summary>
        /// Looks up a localized string similar to The type of this action is &quot;{0}&quot;. This operation is supported on actions of type &quot;{1}&quot;.  {2}.
        /// </summary>
        internal static string UnsupportedActionTypeExceptionText(object unsupportedActionType, object targetType, object supportedType) {
            return Keys.GetString("UnsupportedActionTypeExceptionText", unsupportedActionType, targetType, supportedType);
        }
        
        /// <summary>
        /// Looks up a localized string similar to The console version is not supported. Please use version {0} or greater..
        /// </summary>
        internal static string UnsupportedVersionOfConsole(object minimumVersion) {
            return Keys.GetString("UnsupportedVersionOfConsole", minimumVersion);
        }
        
        /// <summary>
        /// Looks up a localized string similar to The minimum supported runtime version is version {0}.
        ///Updating the repository to the current version will remove the support for runtime {0} components.
        ///
        ///Do you want to continue?.
        /// </summary>
        internal static string UnsupportedVersionOfRuntime(object minimumVersion) {
            return Keys.GetString("UnsupportedVersionOfRuntime", minimumVersion);
        }
        
        /// <summary>
        /// Looks up a localized string similar to Username &apos;{0}&apos; cannot be added because it already exists..
        /// </summary>
        internal static string UsernameAlreadyExists(object username) {
            return Keys.GetString("UsernameAlreadyExists", username);
        }
        
        /// <summary>
        /// Looks up a localized string similar to The user name cannot contain more than {0} characters..
        /// </summary>
        internal static string UserNameTooLong(object maxSize) {
            return Keys.GetString("UserNameTooLong", maxSize);
        }
        
        /// <summary>
        /// Looks up a localized string similar to The user &quot;{0}&quot; doesn&apos;t exist anymore..
        /// </summary>
        internal static string UserNoLongerExists(object username) {
            return Keys.GetString("UserNoLongerExists", username);
        }
        
        /// <summary>
        /// Looks up a localized string similar to The following roles have been selected for user &quot;{0}&quot;..
        /// </summary>
        internal static string UserRolesPropertyText(object roles) {
            return Keys.GetString("UserRolesPropertyText", roles);
        }
        
        /// <summary>
        /// Looks up a localized string similar to The value for field &quot;{0}&quot; is required for this repository. This value cannot be empty..
        /// </summary>
        internal static string ValueIsRequired(object fieldName) {
            return Keys.GetString("ValueIsRequired", fieldName);
        }
        
        /// <summary>
        /// Looks up a localized string similar to Contact support at {0}.
        /// </summary>
        internal static string VisualGuardSupportText(object supportUrl) {
            return Keys.GetString("VisualGuardSupportText", supportUrl);
        }
        
        /// <summary>
        /// Looks up a localized string similar to mailto:{0}?subject=Error%20report.
        /// </summary>
        internal static string VisualGuardSupportUrl(object supportEmail) {
            return Keys.GetString("VisualGuardSupportUrl", supportEmail);
        }
        
        /// <summary>
        /// Looks up a localized string similar to Visit the web site at {0}.
        /// </summary>
        internal static string VisualGuardWebSiteText(object webSiteUrl) {
            return Keys.GetString("VisualGuardWebSiteText", webSiteUrl);
        }
        
        /// <summary>
        /// Looks up a localized string similar to Windows account &apos;{0}&apos; has been already declared for this application..
        /// </summary>
        internal static string WindowsAccountAlreadyExists(object accountName) {
            return Keys.GetString("WindowsAccountAlreadyExists", accountName);
        }
        
        /// <summary>
        /// Looks up a localized string similar to Windows account &apos;{0}&apos; has been already declared for this application..
        /// </summary>
        internal static string WindowsAccountsAlreadyExists(object accountList) {
            return Keys.GetString("WindowsAccountsAlreadyExists", accountList);
        }
    }
}
