namespace Talmerex.VisualGuard.Security.Membership
{
    /// <summary>Kind of a step in the path through which a permission reaches a member.</summary>
    public enum VGAuditHierarchyItemType
    {
        User,
        Group,
        Role,
        SharedRole,
        PermissionSet,
        SubPermissionSet,
        Action
    }
}
