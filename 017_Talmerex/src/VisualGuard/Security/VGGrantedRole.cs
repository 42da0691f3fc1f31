using System;

namespace Talmerex.VisualGuard.Security
{
    /// <summary>A role granted to the logged-on user (<see cref="Membership.VGRole"/> is one).</summary>
    public interface VGGrantedRole
    {
        Guid Id { get; }
        string Name { get; }
    }
}
