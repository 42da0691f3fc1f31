namespace Talmerex.VisualGuard.Security.Membership
{
    /// <summary>A step in the path through which a permission reaches a member; ParentId is Guid.Empty (as text) for the member itself.</summary>
    public class VGAuditHierarchyItem
    {
        public string Id { get; set; }
        public string ParentId { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public VGAuditHierarchyItemType Type { get; set; }
        public VGPermissionAuditGrantedToType GrantedToType { get; set; }

        public override string ToString() => Name;
    }
}
