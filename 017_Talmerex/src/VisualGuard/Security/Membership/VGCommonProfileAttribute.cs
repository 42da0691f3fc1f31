using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Talmerex.VisualGuard.Security.CommonProfileAttribute;
using Talmerex.VisualGuard.Security.UserProfile;

namespace Talmerex.VisualGuard.Security.Membership
{
    /// <summary>A profile attribute of groups, roles or applications: what it is named and what its values may be.</summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class VGCommonProfileAttribute
    {
        [JsonProperty]
        public Guid Id { get; set; } = Guid.NewGuid();

        /// <summary>The name programs read the value under.</summary>
        [JsonProperty]
        public string PropertyName { get; set; }

        public string Name { get => PropertyName; set => PropertyName = value; }

        [JsonProperty]
        public string DisplayName { get; set; }

        [JsonProperty]
        public string Description { get; set; }

        [JsonProperty]
        public VGCommonProfileDataType DataType { get; set; }

        [JsonProperty]
        public object DefaultValue { get; set; }

        [JsonProperty]
        public int ViewOrder { get; set; }

        [JsonProperty]
        public bool IsVisible { get; set; } = true;

        [JsonProperty]
        public bool IsRequired { get; set; }

        [JsonProperty]
        public bool IsReadOnly { get; set; }

        [JsonProperty]
        public bool AllowSearch { get; set; } = true;

        [JsonProperty]
        public string ValidationExpression { get; set; }

        [JsonProperty]
        public VGAttribute_InformationType AttributeType { get; set; } = VGAttribute_InformationType.Personal;

        /// <summary>The values a list attribute offers.</summary>
        [JsonProperty]
        public List<string> ListValues { get; set; } = new List<string>();

        [JsonProperty]
        public DateTime? MinDate { get; set; }

        [JsonProperty]
        public DateTime? MaxDate { get; set; }

        /// <summary>The rules of the attribute's values.</summary>
        public VGIProfileAttributeDefinition ProfileAttributeDefinition
        {
            get
            {
                VGProfileAttributeDefinition definition = DataType == VGCommonProfileDataType.DateTime
                    ? new VGProfileAttributeDefinitionDateTime { MinDate = MinDate ?? DateTime.MinValue, MaxDate = MaxDate ?? DateTime.MaxValue }
                    : new VGProfileAttributeDefinition(DataType);
                definition.DefaultValue = DefaultValue;
                definition.ValidationExpression = ValidationExpression;
                return definition;
            }
            set
            {
                if (value == null)
                {
                    return;
                }
                DataType = value.DataTypeEnum;
                DefaultValue = value.DefaultValue;
                VGProfileAttributeDefinitionDateTime date = value as VGProfileAttributeDefinitionDateTime;
                MinDate = date == null ? (DateTime?)null : date.MinDate;
                MaxDate = date == null ? (DateTime?)null : date.MaxDate;
            }
        }

        public VGCommonProfileDataType DataTypeEnum => DataType;

        /// <summary>Refuses a definition whose rules do not hold together (see VGIProfileAttributeDefinition.ValidateAttributeDefinition).</summary>
        internal static void CheckDefinition(VGIProfileAttributeDefinition definition)
        {
            Exception ex;
            if (definition != null && !definition.ValidateAttributeDefinition(out ex))
            {
                throw ex;
            }
        }

        /// <summary>Takes the settings of the console's attribute dialog.</summary>
        internal void SetSettings(bool isVisible, bool isReadOnly, bool isReadOnlyForUI, bool isRequired, bool allowSearch, int viewOrder, string groupName, VGIProfileAttributeDefinition definition, bool saveInLog)
        {
            IsVisible = isVisible;
            IsReadOnly = isReadOnly;
            IsReadOnlyForUI = isReadOnlyForUI;
            IsRequired = isRequired;
            AllowSearch = allowSearch;
            if (viewOrder > 0)
            {
                ViewOrder = viewOrder;
            }
            GroupName = groupName;
            ProfileAttributeDefinition = definition;
            SaveInLog = saveInLog;
        }

        /// <summary>The group the attribute is shown in.</summary>
        [JsonProperty]
        public string GroupName { get; set; }

        /// <summary>Shown but not editable in the console (IsReadOnly forbids changes through the API).</summary>
        [JsonProperty]
        public bool IsReadOnlyForUI { get; set; }

        /// <summary>Changes of the attribute's values are written to the event log.</summary>
        [JsonProperty]
        public bool SaveInLog { get; set; }

        public string AttributeDefinitionDescription => ProfileAttributeDefinition.AttributeDefinitionDescription;

        public override string ToString() => DisplayName ?? PropertyName;
    }
}
