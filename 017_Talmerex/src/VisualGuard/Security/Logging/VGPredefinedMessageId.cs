namespace Talmerex.VisualGuard.Security.Logging
{
    /// <summary>The event ids the repository itself declares (custom ids of the applications start at 100).</summary>
    public enum VGPredefinedMessageId
    {
        LogonAttemptSucceed = 1,
        LogonAttemptFailed = 2,
        CannotLoadSecurityProfileData = 3,
        CannotCreateToken = 4,
        /// <summary>An account (user, its roles) changed through the administration calls.</summary>
        AccountChanged = 5,
        /// <summary>A role or a permission changed through the administration calls.</summary>
        RepositoryChanged = 6
    }
}
