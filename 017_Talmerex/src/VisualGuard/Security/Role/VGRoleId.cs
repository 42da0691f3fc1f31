using System;
using Talmerex.VisualGuard.Security.Files.Repository;

namespace Talmerex.VisualGuard.Security.Role
{
    /// <summary>
    /// A well-known role of every repository; RoleId is what Principal.IsInRole takes for it.
    /// </summary>
    public sealed class VGRoleId
    {
        private VGRoleId(Guid id, string name)
        {
            Id = id;
            Name = name;
        }

        /// <summary>The Administrator role of the repository's administration application.</summary>
        public static readonly VGRoleId MasterAdministratorRole = new VGRoleId(VGFileRepositoryStorage.AdministratorRoleId, VGFileRepositoryStorage.AdministratorRoleName);

        public Guid Id { get; }
        public string Name { get; }

        /// <summary>The role's identifier as text.</summary>
        public string RoleId => Id.ToString();

        public override string ToString() => Name;
    }
}
