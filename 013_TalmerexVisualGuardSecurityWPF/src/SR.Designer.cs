namespace Talmerex.VisualGuard.Security.WPF {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class SR {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal SR() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Talmerex.VisualGuard.Security.WPF.SR", typeof(SR).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string AuthenticationFailedCaption {
            get {
                return ResourceManager.GetString("AuthenticationFailedCaption", resourceCulture);
            }
        }
        
        internal static string AuthenticationStatusMustBeMarkedAsFailure {
            get {
                return ResourceManager.GetString("AuthenticationStatusMustBeMarkedAsFailure", resourceCulture);
            }
        }
        
        internal static string ClosePasswordModificationConfirmation {
            get {
                return ResourceManager.GetString("ClosePasswordModificationConfirmation", resourceCulture);
            }
        }
        
        internal static string CouldNotFindEmailForUser {
            get {
                return ResourceManager.GetString("CouldNotFindEmailForUser", resourceCulture);
            }
        }
        
        internal static string CouldNotFindMobileForUser {
            get {
                return ResourceManager.GetString("CouldNotFindMobileForUser", resourceCulture);
            }
        }
        
        internal static string CustomAuthentication {
            get {
                return ResourceManager.GetString("CustomAuthentication", resourceCulture);
            }
        }
        
        internal static string DatabaseAuthentication {
            get {
                return ResourceManager.GetString("DatabaseAuthentication", resourceCulture);
            }
        }
        
        internal static string DoYouWantChangePassword {
            get {
                return ResourceManager.GetString("DoYouWantChangePassword", resourceCulture);
            }
        }
        
        internal static string EnrollmentUrlIsEmpty {
            get {
                return ResourceManager.GetString("EnrollmentUrlIsEmpty", resourceCulture);
            }
        }
        
        internal static string EnrollmentUrlNotReachable {
            get {
                return ResourceManager.GetString("EnrollmentUrlNotReachable", resourceCulture);
            }
        }
        
        internal static string ErrorOccuredInLinkAuthentication {
            get {
                return ResourceManager.GetString("ErrorOccuredInLinkAuthentication", resourceCulture);
            }
        }
        
        internal static string ErrorOccuredInOTPAuthentication {
            get {
                return ResourceManager.GetString("ErrorOccuredInOTPAuthentication", resourceCulture);
            }
        }
        
        internal static string ExceptionRolesListCannotContainNewRole {
            get {
                return ResourceManager.GetString("ExceptionRolesListCannotContainNewRole", resourceCulture);
            }
        }
        
        internal static string ExpiredPassword {
            get {
                return ResourceManager.GetString("ExpiredPassword", resourceCulture);
            }
        }
        
        internal static string FederationAuthentication {
            get {
                return ResourceManager.GetString("FederationAuthentication", resourceCulture);
            }
        }
        
        internal static string InvalidAuthenticationMode {
            get {
                return ResourceManager.GetString("InvalidAuthenticationMode", resourceCulture);
            }
        }
        
        internal static string InvalidCharactersInUsername {
            get {
                return ResourceManager.GetString("InvalidCharactersInUsername", resourceCulture);
            }
        }
        
        internal static string InvalidSecureCode {
            get {
                return ResourceManager.GetString("InvalidSecureCode", resourceCulture);
            }
        }
        
        internal static string InvalidUser {
            get {
                return ResourceManager.GetString("InvalidUser", resourceCulture);
            }
        }
        
        internal static string InvalidUsernameOrSecureCode {
            get {
                return ResourceManager.GetString("InvalidUsernameOrSecureCode", resourceCulture);
            }
        }
        
        internal static string InvalidUserOrPassword {
            get {
                return ResourceManager.GetString("InvalidUserOrPassword", resourceCulture);
            }
        }
        
        internal static string LinkTimedOut {
            get {
                return ResourceManager.GetString("LinkTimedOut", resourceCulture);
            }
        }
        
        internal static string LinkViaEmail {
            get {
                return ResourceManager.GetString("LinkViaEmail", resourceCulture);
            }
        }
        
        internal static string LinkViaSMS {
            get {
                return ResourceManager.GetString("LinkViaSMS", resourceCulture);
            }
        }
        
        internal static string LockedAccountContactAdmin {
            get {
                return ResourceManager.GetString("LockedAccountContactAdmin", resourceCulture);
            }
        }
        
        internal static string LoginDefaultWindowTitle {
            get {
                return ResourceManager.GetString("LoginDefaultWindowTitle", resourceCulture);
            }
        }
        
        internal static string MFAAuthentication {
            get {
                return ResourceManager.GetString("MFAAuthentication", resourceCulture);
            }
        }
        
        internal static string MFAAuthenticationFailedForSomeReason {
            get {
                return ResourceManager.GetString("MFAAuthenticationFailedForSomeReason", resourceCulture);
            }
        }
        
        internal static string MicrosoftAuthenticator {
            get {
                return ResourceManager.GetString("MicrosoftAuthenticator", resourceCulture);
            }
        }
        
        internal static string NewPasswordDoesNotPassValidation {
            get {
                return ResourceManager.GetString("NewPasswordDoesNotPassValidation", resourceCulture);
            }
        }
        
        internal static string NextFailedLogonLockAccount {
            get {
                return ResourceManager.GetString("NextFailedLogonLockAccount", resourceCulture);
            }
        }
        
        internal static string NoAdfsServersFound {
            get {
                return ResourceManager.GetString("NoAdfsServersFound", resourceCulture);
            }
        }
        
        internal static string None {
            get {
                return ResourceManager.GetString("None", resourceCulture);
            }
        }
        
        internal static string NotAuthorizedToLogon {
            get {
                return ResourceManager.GetString("NotAuthorizedToLogon", resourceCulture);
            }
        }
        
        internal static string NotEnoughSecurePassword {
            get {
                return ResourceManager.GetString("NotEnoughSecurePassword", resourceCulture);
            }
        }
        
        internal static string NotSupportedAuthenticationMode {
            get {
                return ResourceManager.GetString("NotSupportedAuthenticationMode", resourceCulture);
            }
        }
        
        internal static string OfflineModeText {
            get {
                return ResourceManager.GetString("OfflineModeText", resourceCulture);
            }
        }
        
        internal static string OldPasswordDoesNotMatch {
            get {
                return ResourceManager.GetString("OldPasswordDoesNotMatch", resourceCulture);
            }
        }
        
        internal static string OperationCanceledReAuthenticate {
            get {
                return ResourceManager.GetString("OperationCanceledReAuthenticate", resourceCulture);
            }
        }
        
        internal static string OTPTimedOut {
            get {
                return ResourceManager.GetString("OTPTimedOut", resourceCulture);
            }
        }
        
        internal static string OTPViaEmail {
            get {
                return ResourceManager.GetString("OTPViaEmail", resourceCulture);
            }
        }
        
        internal static string OTPViaSMS {
            get {
                return ResourceManager.GetString("OTPViaSMS", resourceCulture);
            }
        }
        
        internal static string PasswordConfirmationDoesNotMatch {
            get {
                return ResourceManager.GetString("PasswordConfirmationDoesNotMatch", resourceCulture);
            }
        }
        
        internal static string PasswordIsModified {
            get {
                return ResourceManager.GetString("PasswordIsModified", resourceCulture);
            }
        }
        
        internal static string PasswordIsRequired {
            get {
                return ResourceManager.GetString("PasswordIsRequired", resourceCulture);
            }
        }
        
        internal static string PasswordlessAuthentication {
            get {
                return ResourceManager.GetString("PasswordlessAuthentication", resourceCulture);
            }
        }
        
        internal static string PasswordModificationHasFailed {
            get {
                return ResourceManager.GetString("PasswordModificationHasFailed", resourceCulture);
            }
        }
        
        internal static string PasswordModificationInstructionWithOldPassword {
            get {
                return ResourceManager.GetString("PasswordModificationInstructionWithOldPassword", resourceCulture);
            }
        }
        
        internal static string PasswordModificationInstructionWithoutOldPassword {
            get {
                return ResourceManager.GetString("PasswordModificationInstructionWithoutOldPassword", resourceCulture);
            }
        }
        
        internal static string PasswordMustChangeAtNextLogon {
            get {
                return ResourceManager.GetString("PasswordMustChangeAtNextLogon", resourceCulture);
            }
        }
        
        internal static string PasswordNotModified {
            get {
                return ResourceManager.GetString("PasswordNotModified", resourceCulture);
            }
        }
        
        internal static string PasswordTooLong {
            get {
                return ResourceManager.GetString("PasswordTooLong", resourceCulture);
            }
        }
        
        internal static string PasswordTrimMessage {
            get {
                return ResourceManager.GetString("PasswordTrimMessage", resourceCulture);
            }
        }
        
        internal static string PleaseSelectAdfsServer {
            get {
                return ResourceManager.GetString("PleaseSelectAdfsServer", resourceCulture);
            }
        }
        
        internal static string PleaseSelectAuthentication {
            get {
                return ResourceManager.GetString("PleaseSelectAuthentication", resourceCulture);
            }
        }
        
        internal static string RequestIdIsEmpty {
            get {
                return ResourceManager.GetString("RequestIdIsEmpty", resourceCulture);
            }
        }
        
        internal static string SecureCodeRequired {
            get {
                return ResourceManager.GetString("SecureCodeRequired", resourceCulture);
            }
        }
        
        internal static string SelectValidMFAPreference {
            get {
                return ResourceManager.GetString("SelectValidMFAPreference", resourceCulture);
            }
        }
        
        internal static string SendingLinkOTPRequestFailed {
            get {
                return ResourceManager.GetString("SendingLinkOTPRequestFailed", resourceCulture);
            }
        }
        
        internal static string SendingLinkrequestFailed {
            get {
                return ResourceManager.GetString("SendingLinkrequestFailed", resourceCulture);
            }
        }
        
        internal static string SendingOTPRequestFailed {
            get {
                return ResourceManager.GetString("SendingOTPRequestFailed", resourceCulture);
            }
        }
        
        internal static string SendMFAPreferenceItem {
            get {
                return ResourceManager.GetString("SendMFAPreferenceItem", resourceCulture);
            }
        }
        
        internal static string SendMFAPreferenceItemForTOTP {
            get {
                return ResourceManager.GetString("SendMFAPreferenceItemForTOTP", resourceCulture);
            }
        }
        
        internal static string SentMFAPreferenceItem {
            get {
                return ResourceManager.GetString("SentMFAPreferenceItem", resourceCulture);
            }
        }
        
        internal static string Test {
            get {
                return ResourceManager.GetString("Test", resourceCulture);
            }
        }
        
        internal static string UnableToAccesToRepository {
            get {
                return ResourceManager.GetString("UnableToAccesToRepository", resourceCulture);
            }
        }
        
        internal static string UnableToSaveOfflineUser {
            get {
                return ResourceManager.GetString("UnableToSaveOfflineUser", resourceCulture);
            }
        }
        
        internal static string UserAccountDisabled {
            get {
                return ResourceManager.GetString("UserAccountDisabled", resourceCulture);
            }
        }
        
        internal static string UserAccountDuplicateEmail {
            get {
                return ResourceManager.GetString("UserAccountDuplicateEmail", resourceCulture);
            }
        }
        
        internal static string UserAccountExpired {
            get {
                return ResourceManager.GetString("UserAccountExpired", resourceCulture);
            }
        }
        
        internal static string UserAccountIsDisabled {
            get {
                return ResourceManager.GetString("UserAccountIsDisabled", resourceCulture);
            }
        }
        
        internal static string UserAccountIsExpired {
            get {
                return ResourceManager.GetString("UserAccountIsExpired", resourceCulture);
            }
        }
        
        internal static string UserAccountIsNotYetApproved {
            get {
                return ResourceManager.GetString("UserAccountIsNotYetApproved", resourceCulture);
            }
        }
        
        internal static string UserAccountIsNotYetAvailable {
            get {
                return ResourceManager.GetString("UserAccountIsNotYetAvailable", resourceCulture);
            }
        }
        
        internal static string UserAccountLocked {
            get {
                return ResourceManager.GetString("UserAccountLocked", resourceCulture);
            }
        }
        
        internal static string UserAccountUnApproved {
            get {
                return ResourceManager.GetString("UserAccountUnApproved", resourceCulture);
            }
        }
        
        internal static string UsernameRequired {
            get {
                return ResourceManager.GetString("UsernameRequired", resourceCulture);
            }
        }
        
        internal static string UserNotFoundInCustomIdentityModule {
            get {
                return ResourceManager.GetString("UserNotFoundInCustomIdentityModule", resourceCulture);
            }
        }
        
        internal static string UserProcessCancelled {
            get {
                return ResourceManager.GetString("UserProcessCancelled", resourceCulture);
            }
        }
        
        internal static string VGAuthentication {
            get {
                return ResourceManager.GetString("VGAuthentication", resourceCulture);
            }
        }
        
        internal static string WindowsAuthentication {
            get {
                return ResourceManager.GetString("WindowsAuthentication", resourceCulture);
            }
        }
        
        internal static string WindowsAuthenticationByCredential {
            get {
                return ResourceManager.GetString("WindowsAuthenticationByCredential", resourceCulture);
            }
        }
        
        internal static string YouMustChangePassword {
            get {
                return ResourceManager.GetString("YouMustChangePassword", resourceCulture);
            }
        }
        
        internal static string YouMustProvideSelectedCustomAuthentication {
            get {
                return ResourceManager.GetString("YouMustProvideSelectedCustomAuthentication", resourceCulture);
            }
        }
        
        internal static string GetString(string key, params object[] args) {
            return string.Format(ResourceManager.GetString(key, resourceCulture), args);
        }
        
        internal static string PasswordTooLong_m(object maxSize) {
            return GetString("PasswordTooLong", maxSize);
        }
        
        internal static string InvalidAuthenticationMode_m(object format) {
            return GetString("InvalidAuthenticationMode", format);
        }
        
        internal static string NotSupportedAuthenticationMode_m(object supportedAuthModes) {
            return GetString("NotSupportedAuthenticationMode", supportedAuthModes);
        }
        
        internal static string InvalidCharactersInUsername_m(object charscount) {
            return GetString("InvalidCharactersInUsername", charscount);
        }
    }
}
