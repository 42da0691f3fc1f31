/*
 * Lists the outcomes an account creation can report; two members are aliases that share the value
 * of the member just before them.
 */
namespace Talmerex.VisualGuard.Security.Membership
{
    /// <summary>Outcome of creating an account.</summary>
    public enum VGMembershipCreateStatus
    {
        /// <summary>
        /// Success comes first, so it is 0, which is also the enum's default value.
        /// </summary>
        Success,
        InvalidUserName,
        InvalidPassword,
        InvalidQuestion,
        InvalidAnswer,
        InvalidEmail,
        DuplicateUserName,
        DuplicateEmail,
        UserRejected,
        InvalidProviderUserKey,
        DuplicateProviderUserKey,
        ProviderError,
        Rejected,
        MaxUsersExceeded,
        InvalidComment,
        /// <summary>
        /// Equal to InvalidComment, so either name matches the same value.
        /// </summary>
        InvalidComments = InvalidComment,
        InvalidWindowsAccount,
        InvalidWindowAccount = InvalidWindowsAccount,
        /// <summary>The repository refuses another user (its licence's user count).</summary>
        RepositoryValidationFailed
    }
}
