using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Talmerex.VisualGuard.Security.Membership
{
    /// <summary>A group of accounts, within a tree of groups; its members receive its roles.</summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class VGGroup : VGIPermissionAuditSupported, VGIDocumentationMembershipObject
    {
        public VGGroup()
        {
            Id = Guid.NewGuid();
        }

        public VGGroup(string name) : this()
        {
            Name = name;
        }

        [JsonProperty]
        public Guid Id { get; set; }

        [JsonProperty]
        public string Name { get; set; }

        [JsonProperty]
        public string Description { get; set; }

        /// <summary>The name shown for the group (its name when none is set).</summary>
        public string DisplayName
        {
            get => string.IsNullOrEmpty(displayName) ? Name : displayName;
            set => displayName = value;
        }

        [JsonProperty("DisplayName")]
        private string displayName;

        /// <summary>Free data the applications keep with the group.</summary>
        [JsonProperty]
        public string Data1 { get; set; }

        [JsonProperty]
        public string Data2 { get; set; }

        [JsonProperty]
        public string Data3 { get; set; }

        /// <summary>A contextual group is one an account chooses to work in (its profile values apply then).</summary>
        [JsonProperty]
        public bool IsContextual { get; set; }

        /// <summary>Whether the members of this contextual group have their own profile values in it.</summary>
        [JsonProperty]
        public bool IsMultiUserProfileSupported { get; set; }

        /// <summary>Parent group; Guid.Empty for a root group.</summary>
        [JsonProperty]
        public Guid ParentId { get; set; }

        /// <summary>The repository the group was read from (set by the storage).</summary>
        internal Talmerex.VisualGuard.Security.Files.Repository.VGFileRepositoryStorage Storage { get; set; }

        /// <summary>The parent group, or null at the top; setting it moves the group (UpdateGroup writes it).</summary>
        public VGGroup Parent
        {
            get { return Storage == null || ParentId == Guid.Empty ? null : Storage.Groups.Find(g => g.Id == ParentId); }
            set { ParentId = value == null ? Guid.Empty : value.Id; }
        }

        [JsonProperty]
        public List<Guid> Members { get; set; } = new List<Guid>();

        [JsonProperty]
        public List<Guid> RoleIds { get; set; } = new List<Guid>();

        /// <summary>The roles of the group that its descendant groups receive too.</summary>
        [JsonProperty]
        public List<Guid> InheritedRoleIds { get; set; } = new List<Guid>();

        [JsonProperty]
        public DateTime LastModification { get; set; } = DateTime.Now;

        public string FriendlyName => Name;

        /// <summary>Profile values by attribute id (invariant text).</summary>
        [JsonProperty]
        public Dictionary<Guid, string> ProfileValues { get; set; } = new Dictionary<Guid, string>();

        /// <summary>The value of the attribute (its default when none is set); written by UpdateGroup.</summary>
        public object GetValue(VGCommonProfileAttribute attribute) => VGProfileValues.Get(ProfileValues, attribute.Id, attribute.DefaultValue);

        /// <summary>The value of the profile attribute of that id, as T (default when it has none).</summary>
        public T GetValue<T>(Guid attributeId) => VGProfileValues.Get<T>(ProfileValues, attributeId);

        public void SetValue(VGCommonProfileAttribute attribute, object value) => VGProfileValues.Set(ProfileValues, attribute.Id, value);

        public void SetValue(Guid attributeId, object value) => VGProfileValues.Set(ProfileValues, attributeId, value);


        /// <summary>The group's id, parent and roles (each with its application and whether descendants receive it) as saved.</summary>
        public VGGroupInformation VGGroupInformationBeforeSaving
        {
            get
            {
                return new VGGroupInformation(Id, ParentId, RoleIds.ConvertAll(id => new Talmerex.VisualGuard.Security.Role.VGRoleId(Storage?.FindRole(id)?.ApplicationId ?? Guid.Empty, id, InheritedRoleIds.Contains(id))));
            }
        }

        public override string ToString() => Name;
    }
}
