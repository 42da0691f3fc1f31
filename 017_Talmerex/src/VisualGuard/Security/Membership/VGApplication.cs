using System;
using Newtonsoft.Json;

namespace Talmerex.VisualGuard.Security.Membership
{
    /// <summary>
    /// An application declared in the repository. Its roles and permissions carry its
    /// <see cref="RepositoryId"/> as their ApplicationId.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class VGApplication : VGIDocumentationMembershipObject
    {
        public VGApplication()
        {
            RepositoryId = Guid.NewGuid();
        }

        public VGApplication(string name) : this()
        {
            Name = name;
        }

        /// <summary>Identifier of the application in its repository.</summary>
        [JsonProperty("Id")]
        public Guid RepositoryId { get; set; }

        public Guid Id => RepositoryId;

        public Guid ApplicationId => RepositoryId;

        [JsonProperty]
        public string Name { get; set; }

        [JsonProperty]
        public string Description { get; set; }

        /// <summary>Same as <see cref="Description"/>.</summary>
        public string Comment { get => Description; set => Description = value; }

        [JsonProperty]
        public VGApplicationType ApplicationType { get; set; }

        /// <summary>Values of the application's profile attributes, by attribute name.</summary>
        [JsonProperty]
        public System.Collections.Generic.Dictionary<string, string> ProfileValues { get; set; } = new System.Collections.Generic.Dictionary<string, string>();

        [JsonProperty]
        [JsonConverter(typeof(Newtonsoft.Json.Converters.VersionConverter))]
        public Version Version { get; set; }

        /// <summary>The application this one is a new version of (Guid.Empty for a first version).</summary>
        [JsonProperty]
        public Guid CopyOf { get; set; }

        /// <summary>The first version of the application this one descends from (Guid.Empty for a first version).</summary>
        [JsonProperty]
        public Guid OriginalId { get; set; }

        /// <summary>Role of anonymous sessions among the system roles (only while the application has an anonymous role).</summary>
        [JsonProperty]
        public Guid AnonymousSystemRoleId { get; set; }

        /// <summary>Accounts given the right to manage the application's accounts.</summary>
        [JsonProperty]
        public System.Collections.Generic.List<Guid> MembershipManagerIds { get; set; } = new System.Collections.Generic.List<Guid>();

        /// <summary>The application's stored record (the console reads its settings through it).</summary>
        public VGApplication Application => this;

        /// <summary>True for the repository's own administration application, which cannot be removed or renamed.</summary>
        public bool IsBuiltIn => IsMembershipManager;

        /// <summary>Role given to a user created through the membership of this application.</summary>
        [JsonProperty]
        public Guid DefaultRoleId { get; set; }

        /// <summary>Role of an anonymous session, if any.</summary>
        [JsonProperty]
        public Guid AnonymousRoleId { get; set; }

        /// <summary>True for the repository's own administration application (the console's).</summary>
        [JsonProperty]
        public bool IsMembershipManager { get; set; }

        [JsonProperty]
        public DateTime CreationDate { get; set; } = DateTime.Now;

        /// <summary>The repository the application was read from (set by the storage).</summary>
        internal Talmerex.VisualGuard.Security.Files.Repository.VGFileRepositoryStorage Storage { get; set; }

        /// <summary>The role new accounts receive, or null.</summary>
        public Talmerex.VisualGuard.Security.Role.VGRoleId DefaultRole => RoleIdOf(DefaultRoleId);

        /// <summary>The role of anonymous sessions, or null.</summary>
        public Talmerex.VisualGuard.Security.Role.VGRoleId AnonymousRole => RoleIdOf(AnonymousRoleId);

        /// <summary>The system role of anonymous sessions, or null.</summary>
        public Talmerex.VisualGuard.Security.Role.VGRoleId AnonymousSystemRole => AnonymousRoleId == Guid.Empty ? null : RoleIdOf(AnonymousSystemRoleId);

        private Talmerex.VisualGuard.Security.Role.VGRoleId RoleIdOf(Guid roleId)
        {
            VGRole role = Storage == null || roleId == Guid.Empty ? null : Storage.FindRole(roleId);
            return role == null ? null : role.RoleId;
        }

        [JsonProperty]
        public Talmerex.VisualGuard.Security.App.VGRoleSelectionMode RoleSelectionMode { get; set; }

        [JsonProperty]
        public Talmerex.VisualGuard.Security.App.VGGroupSelectionMode GroupSelectionMode { get; set; }

        [JsonProperty]
        public Talmerex.VisualGuard.Security.App.VGGroupSelectionDisplayMode GroupSelectionDisplayMode { get; set; }

        /// <summary>What the application may do on the repository's accounts (membership managers).</summary>
        [JsonProperty]
        public Talmerex.VisualGuard.Security.App.VGMembershipAccessLevel MemberShipAccessLevel { get; set; }

        [JsonProperty]
        public Talmerex.VisualGuard.Security.App.VGApplicationFrameworkType FrameworkType { get; set; }

        /// <summary>The language the application is written in.</summary>
        [JsonProperty]
        public Talmerex.VisualGuard.Security.Common.VGLanguages Language { get; set; }

        /// <summary>The application's main assembly (or PowerBuilder target) the console reads its types and actions from.</summary>
        [JsonProperty]
        public string SecuredAssemblyPath { get; set; }

        /// <summary>The other assemblies of the application the console reads.</summary>
        [JsonProperty]
        public System.Collections.Generic.List<string> OtherAssembly { get; set; } = new System.Collections.Generic.List<string>();

        /// <summary>The web portal the application is published in, if any.</summary>
        [JsonProperty]
        public Guid WebPortalId { get; set; }

        /// <summary>When the application was last saved (universal time).</summary>
        [JsonProperty]
        public DateTime LastModification { get; set; } = DateTime.UtcNow;

        /// <summary>The objects of the PowerBuilder target, as last scanned (PowerBuilder applications).</summary>
        [JsonProperty]
        internal VGPBTargetStructure PBTargetStructure { get; set; }

        /// <summary>The data windows to database tables mapping (PowerBuilder applications).</summary>
        [JsonProperty]
        internal VGPBPSDBItemsToComponentsMappings PBComponentMappings { get; set; }

        public override string ToString() => Name;
    }
}
