using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Talmerex.VisualGuard.Security.Files.Repository;
using Talmerex.VisualGuard.Security.Membership;

namespace Talmerex.VisualGuard.Security.Deployment
{
    /// <summary>
    /// What a deployment carries from one repository to another (the content of a deployment
    /// file): applications with their roles, permission folders, permissions and permission sets,
    /// shared roles, the repository's settings, users, groups, modules and domains, and how to
    /// treat what the target already has.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    internal class VGDeploymentPackage
    {
        [JsonProperty] public string RepositoryName { get; set; }
        [JsonProperty] public VGApplicationOverwriteOptions ApplicationOverwrite { get; set; } = VGApplicationOverwriteOptions.Overwrite;
        [JsonProperty] public VGApplicationDeploymentMode Mode { get; set; }
        [JsonProperty] public VGRepositoryOverwriteOptions RepositoryOverwrite { get; set; } = VGRepositoryOverwriteOptions.Overwrite;
        [JsonProperty] public bool UpgradeMinimumSupportedRuntimeVersion { get; set; }
        [JsonProperty] public List<VGApplication> Applications { get; set; } = new List<VGApplication>();
        [JsonProperty] public List<VGRole> Roles { get; set; } = new List<VGRole>();
        [JsonProperty] public List<VGPermissionFolder> PermissionFolders { get; set; } = new List<VGPermissionFolder>();
        [JsonProperty] public List<VGPermission> Permissions { get; set; } = new List<VGPermission>();
        [JsonProperty] public List<VGPermissionSet> PermissionSets { get; set; } = new List<VGPermissionSet>();

        /// <summary>The repository settings carried (none for an application deployment).</summary>
        [JsonProperty] public Actions.VGDeployParametersRepositoryAction.RepositoryParameter Parameters { get; set; }
        [JsonProperty] public VGFileRepositoryHeader Header { get; set; }
        [JsonProperty] public List<VGMembershipUser> Users { get; set; } = new List<VGMembershipUser>();
        [JsonProperty] public List<VGGroup> Groups { get; set; } = new List<VGGroup>();
        [JsonProperty] public List<Talmerex.VisualGuard.Security.Module.VGModule> Modules { get; set; } = new List<Talmerex.VisualGuard.Security.Module.VGModule>();
        [JsonProperty] public List<Talmerex.VisualGuard.Security.Domain.VGDomain> Domains { get; set; } = new List<Talmerex.VisualGuard.Security.Domain.VGDomain>();

        /// <summary>The whole repository: applied with Overwrite, it replaces the target's content.</summary>
        [JsonProperty] public bool WholeRepository { get; set; }
    }
}
