using System;
using Talmerex.VisualGuard.Security.Membership;

namespace Talmerex.VisualGuard.Security.Service
{
    /// <summary>A group of the user offered as the context of his session.</summary>
    public class VGContextualGroup
    {
        public VGContextualGroup(VGGroup group)
        {
            Group = group;
        }

        public VGGroup Group { get; }
        public Guid Id => Group.Id;
        public string DisplayName => Group.Name;

        public override string ToString() => DisplayName;
    }
}
