using System;
using Newtonsoft.Json;
using Talmerex.VisualGuard.Security.Authentication;

namespace Talmerex.VisualGuard.Security.Files.Repository
{
    /// <summary>The repository.json file of a file repository: who it is and its rules.</summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class VGFileRepositoryHeader
    {
        [JsonProperty]
        public Guid Id { get; set; } = Guid.NewGuid();

        [JsonProperty]
        public string Name { get; set; }

        /// <summary>Version of the file layout.</summary>
        [JsonProperty]
        public int FormatVersion { get; set; } = 1;

        [JsonProperty]
        public DateTime CreationDate { get; set; } = DateTime.Now;

        /// <summary>Whether WriteLog entries are kept (in log.jsonl).</summary>
        [JsonProperty]
        public bool LogEnabled { get; set; } = true;

        [JsonProperty]
        public string Description { get; set; }

        /// <summary>How accounts of the repository may log on.</summary>
        [JsonProperty]
        public VGAuthenticationMode SupportedAuthenticationModes { get; set; } = VGAuthenticationMode.VisualGuard | VGAuthenticationMode.Windows;

        [JsonProperty]
        public VGPasswordPolicyInstance PasswordPolicy { get; set; } = new VGPasswordPolicyInstance();

        /// <summary>Identifier of the repository's installation, quoted in licence requests.</summary>
        [JsonProperty]
        public Guid ComputerId { get; set; } = Guid.NewGuid();

        /// <summary>The licence serial number installed (empty: none).</summary>
        [JsonProperty]
        public string SerialNumber { get; set; } = string.Empty;

        [JsonProperty]
        public Talmerex.VisualGuard.Security.License.VGLicenseRequestInfo LicenseRequestInfo { get; set; }

        /// <summary>Event ids (from 100) the applications declared, with their descriptions.</summary>
        [JsonProperty]
        public System.Collections.Generic.List<Talmerex.VisualGuard.Security.Membership.VGEventId> CustomEventIds { get; set; } = new System.Collections.Generic.List<Talmerex.VisualGuard.Security.Membership.VGEventId>();

        [JsonProperty]
        public System.Collections.Generic.List<Talmerex.VisualGuard.Security.Membership.VGProfileAttribute> UserProfileAttributes { get; set; } = new System.Collections.Generic.List<Talmerex.VisualGuard.Security.Membership.VGProfileAttribute>();

        [JsonProperty]
        public System.Collections.Generic.List<Talmerex.VisualGuard.Security.Membership.VGGroupProfileAttribute> GroupProfileAttributes { get; set; } = new System.Collections.Generic.List<Talmerex.VisualGuard.Security.Membership.VGGroupProfileAttribute>();

        [JsonProperty]
        public System.Collections.Generic.List<Talmerex.VisualGuard.Security.Membership.VGRoleProfileAttribute> RoleProfileAttributes { get; set; } = new System.Collections.Generic.List<Talmerex.VisualGuard.Security.Membership.VGRoleProfileAttribute>();

        [JsonProperty]
        public System.Collections.Generic.List<Talmerex.VisualGuard.Security.Membership.VGApplicationProfileAttribute> ApplicationProfileAttributes { get; set; } = new System.Collections.Generic.List<Talmerex.VisualGuard.Security.Membership.VGApplicationProfileAttribute>();

        [JsonProperty]
        public System.Collections.Generic.List<Talmerex.VisualGuard.Security.IdentityModule.VGModuleMappedProfile> ModuleMappedProfiles { get; set; } = new System.Collections.Generic.List<Talmerex.VisualGuard.Security.IdentityModule.VGModuleMappedProfile>();

        /// <summary>How groups are named where they are shown.</summary>
        [JsonProperty]
        public Talmerex.VisualGuard.Security.Membership.VGGroupFriendlyInfo GroupFriendlyInfo { get; set; } = new Talmerex.VisualGuard.Security.Membership.VGGroupFriendlyInfo();

        [JsonProperty]
        public Talmerex.VisualGuard.Security.Common.VGSmtpData SmtpData { get; set; }

        [JsonProperty]
        public System.Collections.Generic.List<Talmerex.VisualGuard.Security.Membership.VGIdentityServer> IdentityServers { get; set; } = new System.Collections.Generic.List<Talmerex.VisualGuard.Security.Membership.VGIdentityServer>();

        [JsonProperty]
        public System.Collections.Generic.List<Talmerex.VisualGuard.Security.Membership.VGIdentityAppClient> IdentityAppClients { get; set; } = new System.Collections.Generic.List<Talmerex.VisualGuard.Security.Membership.VGIdentityAppClient>();

        [JsonProperty]
        public Talmerex.VisualGuard.Security.IdentityModule.VGModule.IdentityServerIdentity.VGIdentityServerIdentity IdentityServerImpersonatedUser { get; set; }

        [JsonProperty]
        public Talmerex.VisualGuard.Security.IdentityModule.VGModule.WorkflowIdentity.VGWorkflowIdentity WorkflowImpersonatedUser { get; set; }

        [JsonProperty]
        public Talmerex.VisualGuard.Security.Membership.VGMFARepositoryPolicy MFARepositoryPolicy { get; set; }

        [JsonProperty]
        public System.Collections.Generic.List<Talmerex.VisualGuard.Security.Membership.VGMFAApplicationPolicy> MFAApplicationPolicies { get; set; } = new System.Collections.Generic.List<Talmerex.VisualGuard.Security.Membership.VGMFAApplicationPolicy>();

        /// <summary>The second-factor licence serial number installed (empty: none).</summary>
        [JsonProperty]
        public string MFASerialNumber { get; set; } = string.Empty;

        /// <summary>Secret key (Base64) that signs the tokens standing for a logged-on user's password.</summary>
        [JsonProperty]
        public string TokenKey { get; set; }

        /// <summary>Largest number of accounts the repository accepts.</summary>
        [JsonProperty]
        public int MaxUsers { get; set; } = int.MaxValue;

        /// <summary>The web portals applications can be published in.</summary>
        [JsonProperty]
        public System.Collections.Generic.List<Talmerex.VisualGuard.Security.Membership.VGWebPortal> WebPortals { get; set; } = new System.Collections.Generic.List<Talmerex.VisualGuard.Security.Membership.VGWebPortal>();

        /// <summary>The ADFS servers of federated accounts.</summary>
        [JsonProperty]
        public System.Collections.Generic.List<Talmerex.VisualGuard.Security.Membership.VGAdfsServer> AdfsServers { get; set; } = new System.Collections.Generic.List<Talmerex.VisualGuard.Security.Membership.VGAdfsServer>();

        /// <summary>Whether clients keep their permissions up to date by asking for changes rather than reloading them.</summary>
        [JsonProperty]
        public bool UseUpdateMethod { get; set; }

        /// <summary>How long an authentication token stays valid.</summary>
        [JsonProperty]
        public System.TimeSpan TokenDuration { get; set; } = System.TimeSpan.FromHours(8);

        /// <summary>How long a runtime keeps what it read before reading the repository again.</summary>
        [JsonProperty]
        public System.TimeSpan CacheDuration { get; set; } = System.TimeSpan.FromMinutes(5);

        /// <summary>Whether users may have several profiles.</summary>
        [JsonProperty]
        public bool IsAllowedMultiUserProfile { get; set; }

        /// <summary>The code asked for before a maintenance of the repository (empty: its format version).</summary>
        [JsonProperty]
        public string MigrationCode { get; set; }

        /// <summary>The repository's cryptography: its keys, those waiting for activation, and whether they are backed up.</summary>
        [JsonProperty]
        public Talmerex.VisualGuard.Security.Repository.VGRepositoryCryptography Cryptography { get; set; }

        /// <summary>When the repository's description was last changed (universal time).</summary>
        [JsonProperty]
        public System.DateTime LastModification { get; set; } = System.DateTime.UtcNow;
    }
}
