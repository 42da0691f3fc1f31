namespace Talmerex.VisualGuard.Security
{
    /// <summary>
    /// What a <see cref="VGPrincipalPermission"/> name designates: Right, a permission's full name
    /// (\Folder\Name); Role, a role name, a role written #Role or a permission's full name; Identity, the user name, or a role name written #Role.
    /// </summary>
    public enum VGPermissionType
    {
        Right = 0,
        Role = 1,
        Identity = 2,
        Generic = 3
    }
}
