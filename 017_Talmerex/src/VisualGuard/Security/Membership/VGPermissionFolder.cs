using System;
using Newtonsoft.Json;

namespace Talmerex.VisualGuard.Security.Membership
{
    /// <summary>
    /// A folder of permissions of an application. A folder at the top of the application has the
    /// application's id as its Parent.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class VGPermissionFolder : VGIDocumentationMembershipObject
    {
        public VGPermissionFolder()
        {
            Id = Guid.NewGuid();
        }

        [JsonProperty]
        public Guid Id { get; set; }

        [JsonProperty]
        public Guid ApplicationId { get; set; }

        /// <summary>The parent folder's id, or the application's id for a top folder.</summary>
        [JsonProperty]
        public Guid Parent { get; set; }

        [JsonProperty]
        public string Name { get; set; }

        private string description;

        /// <summary>The description; empty (never null) when there is none.</summary>
        [JsonProperty]
        public string Description { get => description ?? string.Empty; set => description = value; }

        [JsonProperty]
        public DateTime LastModification { get; set; } = DateTime.Now;

        public DateTime LastModificationLT => LastModification.ToLocalTime();

        /// <summary>The folder as stored (the folder itself).</summary>
        public VGPermissionFolder Origin => this;

        public override string ToString() => Name;
    }
}
