namespace Talmerex.VisualGuard.Security.Membership
{
    /// <summary>Kind of member whose permissions are audited.</summary>
    public enum VGAuditInformationType
    {
        User,
        Group,
        Role,
        PermissionSet
    }
}
