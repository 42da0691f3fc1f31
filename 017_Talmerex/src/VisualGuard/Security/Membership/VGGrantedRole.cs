using System;

namespace Talmerex.VisualGuard.Security.Membership
{
    /// <summary>A role granted to the logged-on user (<see cref="VGRole"/> is one).</summary>
    public interface VGGrantedRole
    {
        Guid Id { get; }
        string Name { get; }
    }
}
