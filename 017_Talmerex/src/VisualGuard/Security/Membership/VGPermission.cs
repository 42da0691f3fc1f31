using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Talmerex.VisualGuard.Security.Action;

namespace Talmerex.VisualGuard.Security.Membership
{
    /// <summary>
    /// A permission of an application: a name in a folder (\Folder\Sub folder), attributes with
    /// their default values, and the actions applied by SetSecurity to the objects it targets.
    /// </summary>
    [Serializable]
    [JsonObject(MemberSerialization.OptIn)]
    public class VGPermission : VGIPermission, VGIDocumentationMembershipObject, VGIGrantedPermission
    {
        public VGPermission()
        {
            Id = Guid.NewGuid();
        }

        public VGPermission(string fullName, Guid applicationId) : this()
        {
            ApplicationId = applicationId;
            FullName = fullName;
        }

        [JsonProperty]
        public Guid Id { get; set; }

        [JsonProperty]
        public Guid ApplicationId { get; set; }

        [JsonProperty]
        public string Name { get; set; }

        /// <summary>The permission's folder, or its application's id at the top.</summary>
        [JsonProperty]
        public Guid FolderId { get; set; }

        [JsonProperty]
        public bool IsBuiltIn { get; set; }

        [JsonProperty]
        public DateTime LastModification { get; set; } = DateTime.Now;

        public DateTime LastModificationLT => LastModification.ToLocalTime();

        /// <summary>The application of the permission.</summary>
        public Guid Application => ApplicationId;

        /// <summary>The permission as stored (the permission itself).</summary>
        public VGPermission Origin => this;

        /// <summary>Folder of the permission, for example \Employees (empty at the root).</summary>
        [JsonProperty]
        public string Folder { get; set; } = string.Empty;

        private string description;

        /// <summary>The description; empty (never null) when there is none.</summary>
        [JsonProperty]
        public string Description { get => description ?? string.Empty; set => description = value; }

        public string FullName
        {
            get { return (Folder ?? string.Empty).TrimEnd('\\') + "\\" + Name; }
            set
            {
                string path = value ?? string.Empty;
                if (!path.StartsWith("\\", StringComparison.Ordinal))
                {
                    path = "\\" + path;
                }
                int index = path.LastIndexOf('\\');
                Folder = path.Substring(0, index);
                Name = path.Substring(index + 1);
            }
        }

        [JsonProperty]
        public VGPermissionAttributeCollection Attributes { get; set; } = new VGPermissionAttributeCollection();

        /// <summary>The actions; one of another kind than VGSecurityAction is stored with its kind ($type).</summary>
        [JsonProperty(ItemTypeNameHandling = TypeNameHandling.Auto)]
        public List<VGSecurityAction> Actions { get; set; } = new List<VGSecurityAction>();

        private static readonly Guid NameAttributeId = new Guid("6f1c2a51-3d1e-4b7a-9a43-0d2f5e1b7c01");
        private static readonly Guid FullNameAttributeId = new Guid("6f1c2a51-3d1e-4b7a-9a43-0d2f5e1b7c02");
        private static readonly Guid DescriptionAttributeId = new Guid("6f1c2a51-3d1e-4b7a-9a43-0d2f5e1b7c03");

        /// <summary>The permission's own describing values offered as arguments beside its attributes: its name, full name and description.</summary>
        public VGPermissionAttributeCollection GetStandardAttributes()
        {
            return new VGPermissionAttributeCollection
            {
                new VGPermissionAttribute("PermissionName", Name) { Id = NameAttributeId },
                new VGPermissionAttribute("PermissionFullName", FullName) { Id = FullNameAttributeId },
                new VGPermissionAttribute("PermissionDescription", Description) { Id = DescriptionAttributeId },
            };
        }

        public object this[string attributeName]
        {
            get
            {
                VGPermissionAttribute attribute = Attributes.GetAttributeByName(attributeName);
                return attribute == null ? null : attribute.Value;
            }
        }

        /// <summary>
        /// A copy whose attribute values are those of the grant (the defaults where the grant has none).
        /// </summary>
        /// <summary>A permission stands for its own grant with its attributes' values.</summary>
        VGPermission VGIGrantedPermission.Permission => this;

        public VGPermission CloneForGrant(VGGrantedPermission grant)
        {
            VGPermission copy = (VGPermission)MemberwiseClone();
            copy.Attributes = new VGPermissionAttributeCollection();
            foreach (VGPermissionAttribute attribute in Attributes)
            {
                VGPermissionAttribute attributeCopy = attribute.Clone();
                string value;
                if (grant != null && grant.Attributes != null && grant.Attributes.TryGetValue(attribute.Name, out value))
                {
                    attributeCopy.Value = value;
                }
                copy.Attributes.Add(attributeCopy);
            }
            return copy;
        }

        private string savedState;

        /// <summary>Remembers the permission as the repository holds it (called by the storage after reading or writing).</summary>
        internal void MarkSaved() => savedState = JsonConvert.SerializeObject(this);

        /// <summary>The permission as last read from or written to the repository, before the changes not yet saved.</summary>
        public VGPermission BeforeUpdate => savedState == null ? this : JsonConvert.DeserializeObject<VGPermission>(savedState);

        [JsonProperty("Extensions")]
        private List<Talmerex.VisualGuard.Security.Permission.Extension.PowerServer.VGPermissionExtPowerServerInformation> extensions = new List<Talmerex.VisualGuard.Security.Permission.Extension.PowerServer.VGPermissionExtPowerServerInformation>();

        /// <summary>The rights the permission carries for servers such as PowerServer.</summary>
        public IReadOnlyList<Talmerex.VisualGuard.Security.Permission.Extension.VGPermissionExtension> Extensions => extensions;

        /// <summary>Adds the extension, or replaces the one with its id.</summary>
        public void SetExtension(Talmerex.VisualGuard.Security.Permission.Extension.PowerServer.VGPermissionExtPowerServerInformation extension)
        {
            RemoveExtension(extension.Id);
            extensions.Add(extension);
        }

        public void RemoveExtension(Guid id) => extensions.RemoveAll(e => e.Id == id);

        public override string ToString() => FullName;
    }
}
