namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Users.SearchUsers
{
    /// <summary>
    /// Represents the image type of the user.
    /// </summary>
    public enum UserImageType
    {
        /// <summary>
        /// Each account type has an admin image and a plain one, admin listed first.
        /// </summary>
        VGAdminUser,
        VGUser,
        WindowAdminUser,
        WindowUser,
        DBAdminUser,
        DBUser,
        FederateAdminUser,
        FederatedUser,
        CustomAdminUser,
        CustomUser
    }
}
