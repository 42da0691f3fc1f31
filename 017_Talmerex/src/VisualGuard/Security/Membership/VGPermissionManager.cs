using System;
using System.Collections.Generic;
using System.Linq;
using Talmerex.VisualGuard.Security.Files.Repository;

namespace Talmerex.VisualGuard.Security.Membership
{
    /// <summary>The permissions of the runtime's repository (VGSecurityRuntime.Permissions).</summary>
    public class VGPermissionManager
    {
        private readonly VGSecurityRuntime runtime;

        internal VGPermissionManager(VGSecurityRuntime runtime)
        {
            this.runtime = runtime;
        }

        private VGFileRepositoryStorage Storage => runtime.Storage;

        public VGPermission GetPermission(Guid permissionId) => Storage.FindPermission(permissionId);

        public List<VGPermission> GetAllPermissionByApp(Guid applicationId) => Storage.Permissions.Where(p => p.ApplicationId == applicationId).ToList();

        /// <summary>Creates a permission of the application, named by its full name (\Folder\Name).</summary>
        public VGPermission CreatePermission(string fullName, VGApplication application)
        {
            VGPermission permission = new VGPermission(fullName, application.RepositoryId);
            if (Storage.Permissions.Any(p => p.ApplicationId == application.RepositoryId && string.Equals(p.FullName, permission.FullName, StringComparison.OrdinalIgnoreCase)))
            {
                throw new ArgumentException("the application already has the permission '" + permission.FullName + "'", "fullName");
            }
            Storage.Permissions.Add(permission);
            Storage.Save();
            return permission;
        }

        public void UpdatePermission(VGPermission permission)
        {
            VGPermission stored = Storage.FindPermission(permission.Id);
            if (stored == null)
            {
                Storage.Permissions.Add(permission);
            }
            else if (!ReferenceEquals(stored, permission))
            {
                Storage.Permissions[Storage.Permissions.IndexOf(stored)] = permission;
            }
            Storage.Save();
        }

        /// <summary>Removes the permission and its grants.</summary>
        public void DeletePermission(VGPermission permission)
        {
            Storage.Permissions.RemoveAll(p => p.Id == permission.Id);
            foreach (VGRole role in Storage.Roles)
            {
                role.Permissions.RemoveAll(g => g.PermissionId == permission.Id);
            }
            Storage.Save();
        }
    }
}
