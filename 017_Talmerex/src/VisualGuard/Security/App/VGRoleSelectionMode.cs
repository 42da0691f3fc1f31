namespace Talmerex.VisualGuard.Security.App
{
    /// <summary>
    /// How a user with several roles picks the roles to work with: not at all (None, or all of
    /// them with AllRolesShortCut), exactly one (Single) or several (Multiple), as the groups'
    /// <see cref="VGGroupSelectionMode"/>.
    /// </summary>
    public enum VGRoleSelectionMode
    {
        None = 0,
        Single = 1,
        Multiple = 2,
        AllRolesShortCut = 3
    }
}
