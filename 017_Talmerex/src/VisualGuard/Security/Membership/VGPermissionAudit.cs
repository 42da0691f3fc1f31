namespace Talmerex.VisualGuard.Security.Membership
{
    /// <summary>A permission a member holds, and how it reaches the member.</summary>
    public class VGPermissionAudit
    {
        public VGIGrantedPermission Permission { get; set; }
        public string PermissionName => Permission.Permission.FullName;
        public string Description => Permission.Description;
        public string ApplicationName { get; set; }
        public bool IsBuiltIn => Permission.Permission.IsBuiltIn;
        /// <summary>True when the permission comes through a permission set rather than straight from a role.</summary>
        public bool IsInherited { get; set; }
        public VGPermissionAuditGrantedToType GrantedToType { get; set; }
        public VGAuditInformationType AuditInformationType { get; set; }

        public override string ToString() => PermissionName;
    }
}
