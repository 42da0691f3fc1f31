namespace Talmerex.VisualGuard.Security.Membership
{
    /// <summary>A permission with the attribute values of one of its grants.</summary>
    public class VGGrantedPermissionInfo : VGIGrantedPermission
    {
        public VGGrantedPermissionInfo(VGPermission permission)
        {
            Permission = permission;
        }

        public VGPermission Permission { get; }
        public string Name => Permission.Name;
        public string Description => Permission.Description;
        public VGPermissionAttributeCollection Attributes => Permission.Attributes;
    }
}
