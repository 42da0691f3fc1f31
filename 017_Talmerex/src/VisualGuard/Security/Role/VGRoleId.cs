using System;
using Talmerex.VisualGuard.Security.Files.Repository;

namespace Talmerex.VisualGuard.Security.Role
{
    /// <summary>
    /// Identifies a role (its application and its id); as granted to a group it also tells whether
    /// the group's descendants receive it.
    /// </summary>
    [Serializable]
    public sealed class VGRoleId
    {
        public VGRoleId(Guid appId, Guid roleId) : this(appId, roleId, false)
        {
        }

        public VGRoleId(Guid appId, Guid roleId, bool isRoleAssignedToDescendantGroups)
        {
            AppId = appId;
            RoleId = roleId;
            IsRoleAssignedToDescendantGroups = isRoleAssignedToDescendantGroups;
        }

        /// <summary>The Administrator role of the repository's administration application.</summary>
        public static readonly VGRoleId MasterAdministratorRole = new VGRoleId(VGFileRepositoryStorage.ConsoleApplicationId, VGFileRepositoryStorage.AdministratorRoleId);

        /// <summary>The fixed id the console gives the membership manager role of an application.</summary>
        public static readonly Guid MembershipManagerRoleId = new Guid("3c2d7f60-9a1e-4b8c-8f0d-6e5a4b3c2d1f");

        public Guid AppId { get; }

        /// <summary>Whether the role belongs to a membership manager application (set when the id is taken from the role).</summary>
        public bool IsMembershipManagerRole { get; internal set; }
        public Guid RoleId { get; }
        public Guid RepositoryId => RoleId;

        /// <summary>Whether this is the Administrator role of the repository's administration application.</summary>
        public bool IsMasterAdminRole => Equals(MasterAdministratorRole);
        public bool IsRoleAssignedToDescendantGroups { get; }

        public override bool Equals(object obj) => obj is VGRoleId other && other.AppId == AppId && other.RoleId == RoleId;
        public override int GetHashCode() => RoleId.GetHashCode();
        public override string ToString() => RoleId.ToString();
    }
}
