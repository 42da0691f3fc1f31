namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Group
{
    /// <summary>
    /// Indexes of the role list's images: the three loaded from its resources (membership role,
    /// role, shared role), then the two it appends (application, built-in role).
    /// </summary>
    internal enum ImageInfo
    {
        MembershipRole = 0,
        Role = 1,
        SharedRole = 2,
        Application = 3,
        Built = 4
    }
}
