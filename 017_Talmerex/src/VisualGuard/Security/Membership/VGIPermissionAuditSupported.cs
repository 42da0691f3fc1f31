using System;

namespace Talmerex.VisualGuard.Security.Membership
{
    /// <summary>A member whose granted permissions can be audited (a user, a group or a role).</summary>
    public interface VGIPermissionAuditSupported
    {
        Guid Id { get; }
        string Name { get; }
    }
}
