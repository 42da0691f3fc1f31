using System;

namespace Talmerex.VisualGuard.Security
{
    /// <summary>Outcome flags of an authentication.</summary>
    [Flags]
    public enum VGAuthenticationStatus
    {
        Success = 0,
        ValidUser = 0,
        AccessGranted = 0,
        Failure = 1,
        Failed = Failure,
        /// <summary>Wrong user name or password.</summary>
        SimpleAuthenticationFailedWithError = 2,
        /// <summary>Wrong password, and the next bad one locks the account.</summary>
        SimpleAuthenticationFailedWithWarn = 4,
        NotAuthorized = 8,
        AccesDenied = NotAuthorized,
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
        PasswordAboutToExpire = 268435456
    }
}
