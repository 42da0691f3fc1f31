using System;
using Talmerex.VisualGuard.Security.Action;

namespace Talmerex.VisualGuard.Security.Permission
{
    /// <summary>A security action given to a permission.</summary>
    public interface VGIGrantedAction
    {
        Guid Id { get; }
        VGSecurityAction Action { get; }
        /// <summary>True when the action has what it needs to run (a target type and properties to set).</summary>
        bool IsComplete { get; }
    }
}
