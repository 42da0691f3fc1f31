using System;

namespace Talmerex.VisualGuard.Security.Permission
{
    /// <summary>A named argument of a permission, as the action designer offers it to parameterized values.</summary>
    public interface VGIPermissionAttribute
    {
        Guid Id { get; }
        string Name { get; }
        Type ValueType { get; }
        object Value { get; set; }
    }
}
