namespace Talmerex.VisualGuard.Security.Membership
{
    /// <summary>How an audited permission reaches a member.</summary>
    public enum VGPermissionAuditGrantedToType
    {
        User = 0,
        Group = 1,
        UserGroup = Group,
        UserAndGroup = 2
    }
}
