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
        UnauthorizedInRepository = 16384
    }
}
