/*
 * Stores the settings of one profile attribute as JSON and converts them to and from a typed
 * definition object. The flat fields MinDate, MaxDate, MaxLength, MinValue, MaxValue and Items are
 * the stored form. The ProfileAttributeDefinition getter builds a definition from DataType through
 * CreateDefinition and copies the matching fields into it. Its setter spreads a definition back
 * over those fields and clears the ones its type does not use. SetSettings applies the dialog
 * values in one call and sends the definition through that setter. Because serialization is
 * opt-in, Name, ProfileAttributeDefinition and the computed properties are not written to JSON.
 */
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
        /// <summary>
        /// Each new instance gets a fresh id. A deserialized instance takes the stored id when the
        /// JSON has one.
        /// </summary>
        [JsonProperty]
        public Guid Id { get; set; } = Guid.NewGuid();

        /// <summary>The name programs read the value under.</summary>
        [JsonProperty]
        public string PropertyName { get; set; }

        /// <summary>
        /// Name has no JsonProperty, so it is only another way to read and write PropertyName and
        /// is never stored twice.
        /// </summary>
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

        /// <summary>
        /// New attributes default to Personal unless the JSON or a caller sets another type.
        /// </summary>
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
            // Each read builds a new definition object. Changes made to the returned object do not
            // reach this attribute until it is assigned back through the setter.
            get
            {
                VGProfileAttributeDefinition definition = CreateDefinition(DataType);
                VGProfileAttributeDefinitionDateTime date = definition as VGProfileAttributeDefinitionDateTime;
                if (date != null)
                {
                    // Unset bounds open the range fully: a null MinDate becomes DateTime.MinValue
                    // and a null MaxDate becomes DateTime.MaxValue.
                    date.MinDate = MinDate ?? DateTime.MinValue;
                    date.MaxDate = MaxDate ?? DateTime.MaxValue;
                }
                VGProfileAttributeDefinitionString text = definition as VGProfileAttributeDefinitionString;
                // When MaxLength is null, the definition keeps the limit it was created with.
                if (text != null && MaxLength.HasValue)
                {
                    text.MaxLength = MaxLength.Value;
                }
                VGProfileAttributeDefinitionInteger integer = definition as VGProfileAttributeDefinitionInteger;
                if (integer != null)
                {
                    // The double bounds are cast to int, which truncates toward zero, so a
                    // MinValue of 2.7 becomes 2. Unset bounds give the whole int range.
                    integer.MinValue = MinValue.HasValue ? (int)MinValue.Value : int.MinValue;
                    integer.MaxValue = MaxValue.HasValue ? (int)MaxValue.Value : int.MaxValue;
                }
                VGProfileAttributeDefinitionDouble number = definition as VGProfileAttributeDefinitionDouble;
                if (number != null)
                {
                    number.MinValue = MinValue ?? double.MinValue;
                    number.MaxValue = MaxValue ?? double.MaxValue;
                }
                VGProfileAttributeDefinitionDropDownList list = definition as VGProfileAttributeDefinitionDropDownList;
                if (list != null)
                {
                    // A null Items gives the list definition an empty array rather than null.
                    list.Items = Items ?? new string[0];
                }
                // The default value and validation expression are copied whatever the data type
                // is.
                definition.DefaultValue = DefaultValue;
                definition.ValidationExpression = ValidationExpression;
                return definition;
            }
            set
            {
                // A null definition leaves every field as it is, so SetSettings with no definition
                // keeps the current type and limits.
                if (value == null)
                {
                    return;
                }
                DataType = value.DataTypeEnum;
                DefaultValue = value.DefaultValue;
                VGProfileAttributeDefinitionDateTime date = value as VGProfileAttributeDefinitionDateTime;
                // Fields of the other types are cleared. For example, assigning a Text definition
                // to a former date attribute sets MinDate and MaxDate to null.
                MinDate = date == null ? (DateTime?)null : date.MinDate;
                MaxDate = date == null ? (DateTime?)null : date.MaxDate;
                VGProfileAttributeDefinitionString text = value as VGProfileAttributeDefinitionString;
                MaxLength = text == null ? (int?)null : text.MaxLength;
                VGProfileAttributeDefinitionInteger integer = value as VGProfileAttributeDefinitionInteger;
                VGProfileAttributeDefinitionDouble number = value as VGProfileAttributeDefinitionDouble;
                // Whole-number and decimal bounds share MinValue and MaxValue; integer bounds are
                // widened to double.
                MinValue = integer != null ? integer.MinValue : number != null ? number.MinValue : (double?)null;
                MaxValue = integer != null ? integer.MaxValue : number != null ? number.MaxValue : (double?)null;
                VGProfileAttributeDefinitionDropDownList list = value as VGProfileAttributeDefinitionDropDownList;
                Items = list == null ? null : list.Items;
            }
        }

        /// <summary>The longest text value (text attributes).</summary>
        [JsonProperty]
        public int? MaxLength { get; set; }

        /// <summary>The range of number values (whole-number and decimal attributes).</summary>
        [JsonProperty]
        public double? MinValue { get; set; }

        [JsonProperty]
        public double? MaxValue { get; set; }

        /// <summary>The choices of a list attribute.</summary>
        [JsonProperty]
        public string[] Items { get; set; }

        /// <summary>The definition of a data type's rules, with their defaults.</summary>
        internal static VGProfileAttributeDefinition CreateDefinition(VGCommonProfileDataType dataType)
        {
            // Each of the five listed types gets its own definition class. Any other type gets the
            // base definition built with that type.
            switch (dataType)
            {
                case VGCommonProfileDataType.DateTime:
                    return new VGProfileAttributeDefinitionDateTime();
                case VGCommonProfileDataType.Text:
                    return new VGProfileAttributeDefinitionString();
                case VGCommonProfileDataType.Integer:
                    return new VGProfileAttributeDefinitionInteger();
                case VGCommonProfileDataType.Decimal:
                    return new VGProfileAttributeDefinitionDouble();
                case VGCommonProfileDataType.ListOfValue:
                    return new VGProfileAttributeDefinitionDropDownList();
                default:
                    return new VGProfileAttributeDefinition(dataType);
            }
        }

        public VGCommonProfileDataType DataTypeEnum => DataType;

        /// <summary>Refuses a definition whose rules do not hold together (see VGIProfileAttributeDefinition.ValidateAttributeDefinition).</summary>
        internal static void CheckDefinition(VGIProfileAttributeDefinition definition)
        {
            // A null definition passes without any check. A failing one throws the exception that
            // ValidateAttributeDefinition produced.
            Exception ex;
            if (definition != null && !definition.ValidateAttributeDefinition(out ex))
            {
                throw ex;
            }
        }

        /// <summary>Takes the settings of the console's attribute dialog.</summary>
        internal void SetSettings(bool isVisible, bool isReadOnly, bool isReadOnlyForUI, bool isRequired, bool allowSearch, int viewOrder, string groupName, VGIProfileAttributeDefinition definition, bool saveInLog)
        {
            // The flags are overwritten unconditionally, but a viewOrder of zero or below keeps
            // the current ViewOrder.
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
            // This goes through the ProfileAttributeDefinition setter, so DataType, DefaultValue
            // and all range fields are replaced from the definition.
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

        /// <summary>
        /// Each read builds a fresh definition just to get its description text.
        /// </summary>
        public string AttributeDefinitionDescription => ProfileAttributeDefinition.AttributeDefinitionDescription;

        /// <summary>
        /// Only a null DisplayName falls back to PropertyName; an empty DisplayName is returned as
        /// it is.
        /// </summary>
        public override string ToString() => DisplayName ?? PropertyName;
    }
}
