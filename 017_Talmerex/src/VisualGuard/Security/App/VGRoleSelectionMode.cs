namespace Talmerex.VisualGuard.Security.App
{
    /// <summary>How a user with several roles picks the roles to work with.</summary>
    public enum VGRoleSelectionMode
    {
        None = 0,
        AllRolesShortCut = 1
    }
}
