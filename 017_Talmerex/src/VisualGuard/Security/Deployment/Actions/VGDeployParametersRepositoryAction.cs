using System;

namespace Talmerex.VisualGuard.Security.Deployment.Actions
{
    /// <summary>A deployment of the repository's own settings to another repository: which of them go.</summary>
    public class VGDeployParametersRepositoryAction
    {
        /// <summary>The settings of a repository that can be deployed.</summary>
        [Flags]
        public enum RepositoryParameter
        {
            None = 0,
            RepositoryInformation = 1,
            MinimumRequestInterval = 1 << 1,
            Key = 1 << 2,
            Modules = 1 << 3,
            AdfsServer = 1 << 4,
            Domains = 1 << 5,
            IdentityServers = 1 << 6,
            SMTP = 1 << 7,
            Users = 1 << 8,
            Groups = 1 << 9,
            GroupProfile = 1 << 10,
            RoleProfile = 1 << 11,
            SharedRoles = 1 << 12,
            ProfileAttributes = 1 << 13,
            PBSecurityAgentConfig = 1 << 14,
            PBSecurityGlobalSettings = 1 << 15,
            WorkflowData = 1 << 16,
            WorkflowProcesses = 1 << 17,
            All = (1 << 18) - 1
        }

        public VGDeployParametersRepositoryAction(RepositoryParameter parameters)
        {
            Parameters = parameters;
        }

        public RepositoryParameter Parameters { get; }

        /// <summary>Whether the setting goes with this deployment.</summary>
        public bool Includes(RepositoryParameter parameter) => (Parameters & parameter) == parameter;
    }
}
