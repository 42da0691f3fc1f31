using System;

namespace Talmerex.VisualGuard.Security.Membership
{
    /// <summary>A web portal applications sign in through.</summary>
    public class VGWebPortal
    {
        public Guid Id { get; set; } = Guid.NewGuid();
        public string Name { get; set; }
        public override string ToString() => Name;
    }
}
