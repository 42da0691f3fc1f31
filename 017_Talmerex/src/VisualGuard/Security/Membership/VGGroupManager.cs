using System;
using System.Collections.Generic;
using System.Linq;
using Talmerex.VisualGuard.Security.Files.Repository;

namespace Talmerex.VisualGuard.Security.Membership
{
    /// <summary>The groups of the runtime's repository (VGSecurityRuntime.Groups).</summary>
    public class VGGroupManager
    {
        private readonly VGSecurityRuntime runtime;

        internal VGGroupManager(VGSecurityRuntime runtime)
        {
            this.runtime = runtime;
        }

        private VGFileRepositoryStorage Storage => runtime.Storage;

        public List<VGGroup> GetRootGroups() => Storage.Groups.Where(g => g.ParentId == Guid.Empty).ToList();

        public List<VGGroup> GetChildGroups(VGGroup group) => Storage.Groups.Where(g => g.ParentId == group.Id).ToList();

        public List<VGGroup> GetDescendantGroupsFromGroup(VGGroup group)
        {
            List<VGGroup> result = new List<VGGroup>();
            foreach (VGGroup child in GetChildGroups(group))
            {
                result.Add(child);
                result.AddRange(GetDescendantGroupsFromGroup(child));
            }
            return result;
        }

        public List<VGGroup> GetGroupsFromRole(VGRole role) => Storage.Groups.Where(g => g.RoleIds.Contains(role.RepositoryId)).ToList();

        public VGGroup CreateGroup(string name, VGGroup parent)
        {
            VGGroup group = new VGGroup(name) { ParentId = parent == null ? Guid.Empty : parent.Id };
            Storage.Groups.Add(group);
            Storage.Save();
            return group;
        }

        public void UpdateGroup(VGGroup group)
        {
            if (!Storage.Groups.Any(g => g.Id == group.Id))
            {
                Storage.Groups.Add(group);
            }
            Storage.Save();
        }

        public void DeleteGroup(VGGroup group)
        {
            foreach (VGGroup child in GetDescendantGroupsFromGroup(group))
            {
                Storage.Groups.RemoveAll(g => g.Id == child.Id);
            }
            Storage.Groups.RemoveAll(g => g.Id == group.Id);
            Storage.Save();
        }
    }
}
