namespace Talmerex.VisualGuard.Security.Membership
{
    /// <summary>A permission as granted (to a role or in a permission set), with the grant's attribute values.</summary>
    public interface VGIGrantedPermission
    {
        VGPermission Permission { get; }
        string Name { get; }
        string Description { get; }
        VGPermissionAttributeCollection Attributes { get; }
    }
}
