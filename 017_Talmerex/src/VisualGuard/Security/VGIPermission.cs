using System;
using Talmerex.VisualGuard.Security.Membership;

namespace Talmerex.VisualGuard.Security
{
    /// <summary>A permission as granted to the current principal, with its attribute values.</summary>
    public interface VGIPermission
    {
        Guid Id { get; }
        string Name { get; }
        /// <summary>Folder path and name, for example \Employees\Disallow to edit employees of other countries.</summary>
        string FullName { get; }
        VGPermissionAttributeCollection Attributes { get; }
        /// <summary>Value of the named attribute, or null when the permission has no such attribute.</summary>
        object this[string attributeName] { get; }
    }
}
