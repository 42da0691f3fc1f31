using System;

namespace Talmerex.VisualGuard.Security
{
    /// <summary>Outcome flags of a password change.</summary>
    [Flags]
    public enum VGPasswordModificationStatus
    {
        Success = 0,
        Failure = 1,
        UserAccountLockedOut = 2,
        OldPasswordDoesNotMatch = 4,
        PasswordConfirmationDoesNotMatch = 8,
        NewPasswordDoesNotPassValidation = 16,
        UserNotFound = 32,
        Unknown = 64,
        LastBadLogin = 128,
        /// <summary>Same as <see cref="Success"/>.</summary>
        PasswordChanged = Success,
        /// <summary>Same as <see cref="UserAccountLockedOut"/>.</summary>
        accountIsLocked = UserAccountLockedOut,
        /// <summary>Same as <see cref="NewPasswordDoesNotPassValidation"/>.</summary>
        PasswordIsNotValid = NewPasswordDoesNotPassValidation
    }
}
