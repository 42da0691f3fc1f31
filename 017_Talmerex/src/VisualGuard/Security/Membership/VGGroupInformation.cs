using System;
using System.Collections.Generic;
using Talmerex.VisualGuard.Security.Role;

namespace Talmerex.VisualGuard.Security.Membership
{
    /// <summary>A group as it was last saved: its id, its parent and the roles granted to it.</summary>
    public class VGGroupInformation
    {
        internal VGGroupInformation(Guid id, Guid parent, List<VGRoleId> roleIds)
        {
            Id = id;
            VGGroupParent = parent;
            VGRoleIds = roleIds;
        }

        public Guid Id { get; }
        public Guid VGGroupParent { get; }
        public List<VGRoleId> VGRoleIds { get; }
    }
}
