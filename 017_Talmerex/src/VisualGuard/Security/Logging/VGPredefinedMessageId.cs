namespace Talmerex.VisualGuard.Security.Logging
{
    /// <summary>The event ids the repository itself declares, above the ids 0 to 9999 that the applications use for their own events (the console's event-id form takes those).</summary>
    public enum VGPredefinedMessageId
    {
        LogonAttemptSucceed = 10001,
        LogonAttemptFailed = 10002,
        CannotLoadSecurityProfileData = 10003,
        CannotCreateToken = 10004,
        /// <summary>An account (user, its roles) changed through the administration calls.</summary>
        AccountChanged = 10005,
        /// <summary>A role or a permission changed through the administration calls.</summary>
        RepositoryChanged = 10006
    }
}
