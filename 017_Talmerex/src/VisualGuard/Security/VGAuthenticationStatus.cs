using System;

namespace Talmerex.VisualGuard.Security
{
    /// <summary>
    /// Outcome flags of an authentication. Every refused log-on has Failure (AccesDenied); once the
    /// account and its password are accepted the status has ValidUser (kept when the roles are then
    /// refused); a granted log-on is AccessGranted (Success).
    /// </summary>
    [Flags]
    public enum VGAuthenticationStatus
    {
        Failure = 1,
        Failed = Failure,
        AccesDenied = Failure,
        /// <summary>Wrong password, and the account is now locked.</summary>
        SimpleAuthenticationFailedWithError = 2,
        /// <summary>Wrong password, and the next bad one locks the account.</summary>
        SimpleAuthenticationFailedWithWarn = 4,
        NotAuthorized = 8,
        Expired = 16,
        NotYetAvailable = 32,
        Locked = 64,
        NotApproved = 128,
        MustChangePasswordAtNextLogon = 256,
        NotEnoughSecurePassword = 512,
        ExpiredPassword = 1024,
        Canceled = 2048,
        NoGrantedRoles = 4096,
        FailedUserAuthenticationModeIsNotValid = 8192,
        UnauthorizedInRepository = 16384,
        UpdatePasswordRequested = MustChangePasswordAtNextLogon,
        OTPRequestSendingFailed = 32768,
        UserDisabled = 65536,
        PermanentlyLocked = 131072,
        UserNotFoundInCustomIdentityModule = 262144,
        /// <summary>Wrong user name or password.</summary>
        InvalidPassword = 524288,
        InvalidSecureCode = 1048576,
        LinkOTPRequestTimedOut = 2097152,
        EmailNotFoundForUser = 4194304,
        MobileNotFoundForUser = 8388608,
        UserAccountDuplicateEmail = 16777216,
        MFALinkEmailOrSMSRequestTransmissionFailure = 33554432,
        MFAAuthenticationRequired = 67108864,
        MFAEnrollmentRequired = 134217728,
        PasswordExpired = ExpiredPassword,
        PasswordUnsecure = NotEnoughSecurePassword,
        /// <summary>The password is still valid but expires soon.</summary>
        PasswordAboutToExpire = 268435456,
        ValidUser = 536870912,
        AccessGranted = ValidUser | 1073741824,
        Success = AccessGranted
    }
}
