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
        public string Version { get; set; }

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

        /// <summary>The objects of the PowerBuilder target, as last scanned (PowerBuilder applications).</summary>
        [JsonProperty]
        internal VGPBTargetStructure PBTargetStructure { get; set; }

        /// <summary>The data windows to database tables mapping (PowerBuilder applications).</summary>
        [JsonProperty]
        internal VGPBPSDBItemsToComponentsMappings PBComponentMappings { get; set; }

        public override string ToString() => Name;
    }
}
