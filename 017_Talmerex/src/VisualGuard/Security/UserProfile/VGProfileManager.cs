/*
 * Manages the definitions of user profile attributes held in the repository header, and the
 * mappings of those attributes onto attributes of identity modules. Every method works on the
 * lists of runtime.Storage.Header, and each change is written at once by Storage.Save. Every
 * create method goes through the fourteen-argument CreateProfileAttribute. That overload checks
 * the name and the validation expression, fills in the view order, then adds and saves the
 * attribute. The wider overloads then set their extra settings and save again through Complete.
 * Deleting an attribute also removes its module mappings and every user's value of it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talmerex.VisualGuard.Security.Files.Repository;
using Talmerex.VisualGuard.Security.IdentityModule;
using Talmerex.VisualGuard.Security.Membership;

namespace Talmerex.VisualGuard.Security.UserProfile
{
    /// <summary>The profile attributes of the repository's users (VGSecurityRuntime.Profile).</summary>
    public class VGProfileManager
    {
        /// <summary>
        /// The runtime this manager belongs to; its Storage and IdentityModules are read on each
        /// call rather than kept here.
        /// </summary>
        private readonly VGSecurityRuntime runtime;

        /// <summary>
        /// Only code of this assembly can create a manager.
        /// </summary>
        internal VGProfileManager(VGSecurityRuntime runtime)
        {
            this.runtime = runtime;
        }

        /// <summary>
        /// Read through the runtime at every access, so all methods work on whatever storage the
        /// runtime currently holds.
        /// </summary>
        private VGFileRepositoryStorage Storage => runtime.Storage;

        /// <summary>
        /// Sorted by ViewOrder; OrderBy is stable, so attributes with equal ViewOrder keep their
        /// order in the header list. The list is new, so adding or removing items leaves the
        /// repository alone, but the attribute objects are the stored ones.
        /// </summary>
        public List<VGProfileAttribute> GetAllProfileAttributes() => Storage.Header.UserProfileAttributes.OrderBy(a => a.ViewOrder).ToList();

        /// <summary>
        /// Keeps the ViewOrder sort of GetAllProfileAttributes and drops the attributes whose
        /// IsSearchable is false.
        /// </summary>
        public List<VGProfileAttribute> GetAllSearchableProfileAttributes() => GetAllProfileAttributes().Where(a => a.IsSearchable).ToList();

        /// <summary>The data types a user profile attribute may have, with their names.</summary>
        public IDictionary<VGProfileDataType, string> GetSupportedVGProfileAttributeDataTypes()
        {
            // A new dictionary on each call, so callers may change it. BinaryData and Information
            // are not offered, and aliases such as Text or Integer are the same keys as String and
            // Int.
            return new Dictionary<VGProfileDataType, string>
            {
                { VGProfileDataType.String, "Text" },
                { VGProfileDataType.Int, "Integer" },
                { VGProfileDataType.Decimal, "Decimal" },
                { VGProfileDataType.Bool, "Yes/No" },
                { VGProfileDataType.DateTime, "Date" },
                { VGProfileDataType.DropDown, "List" },
                { VGProfileDataType.Image, "Image" }
            };
        }

        /// <summary>Only text values can be checked with a regular expression.</summary>
        public bool IsValidationExpressionSupported(VGProfileDataType dataType) => dataType == VGProfileDataType.String;

        /// <summary>
        /// Defaults: maximum length 0, no validation expression, visible, optional, editable,
        /// searchable, placed last in the view order, no default value, and a Personal attribute.
        /// </summary>
        public VGProfileAttribute CreateProfileAttribute(string propertyName, VGProfileDataType dataType, string displayName, string description)
        {
            return CreateProfileAttribute(propertyName, dataType, displayName, description, 0, string.Empty, true, false, false, true, 0, string.Empty, string.Empty, VGAttribute_InformationType.Personal);
        }

        public VGProfileAttribute CreateProfileAttribute(string propertyName, VGProfileDataType dataType, string displayName, string description, int maxLength, string validationExpression,
            bool isVisible, bool isRequired, bool isReadOnly, bool isSearchable, int viewOrder, string category, string defaultValue, VGAttribute_InformationType attributeType)
        {
            // An empty name is refused with ArgumentNullException as well, not only null.
            if (string.IsNullOrEmpty(propertyName))
            {
                throw new ArgumentNullException("propertyName");
            }
            // Names are unique without regard to case: with 'Email' present, creating 'EMAIL'
            // throws.
            if (Storage.Header.UserProfileAttributes.Any(a => string.Equals(a.PropertyName, propertyName, StringComparison.OrdinalIgnoreCase)))
            {
                throw new ArgumentException("a profile attribute named '" + propertyName + "' already exists", "propertyName");
            }
            // A null or empty expression passes for any type; a non-empty one only for String
            // (Text).
            if (!string.IsNullOrEmpty(validationExpression) && !IsValidationExpressionSupported(dataType))
            {
                throw new ArgumentException("only text attributes take a validation expression", "validationExpression");
            }
            // When viewOrder is 0 or negative, the attribute goes last. With three attributes
            // present, Count is read before the Add below, giving 4. An empty default value is
            // stored as null.
            VGProfileAttribute attribute = new VGProfileAttribute
            {
                PropertyName = propertyName,
                DataType = dataType,
                DisplayName = displayName,
                Description = description,
                MaxLength = maxLength,
                ValidationExpression = validationExpression,
                IsVisible = isVisible,
                IsRequired = isRequired,
                IsReadOnly = isReadOnly,
                IsSearchable = isSearchable,
                ViewOrder = viewOrder > 0 ? viewOrder : Storage.Header.UserProfileAttributes.Count + 1,
                DefaultValue = string.IsNullOrEmpty(defaultValue) ? null : defaultValue,
                Category = category,
                InformationType = attributeType
            };
            // Added and saved before returning, so the overloads that call this one find the
            // attribute already in the header when they set their extra fields.
            Storage.Header.UserProfileAttributes.Add(attribute);
            Storage.Save();
            return attribute;
        }

        /// <summary>Creates an attribute with every setting the console's attribute dialog has.</summary>
        public VGProfileAttribute CreateProfileAttribute(string propertyName, VGProfileDataType dataType, string displayName, string description, int maxLength, string defaultValue, object defaultObject,
            bool isVisible, bool isReadOnly, bool isReadOnlyForUI, bool isRequired, bool allowSearch, bool isMultiProfileSupported, int viewOrder, string groupName, string validationExpression,
            VGAttribute_InformationType attributeType, bool saveInLog, bool isAvailableAsClaim)
        {
            // The validation and the first save happen in this call, so a rejected name or
            // expression throws before anything is stored; defaultObject is kept in
            // DefaultImageValue.
            VGProfileAttribute attribute = CreateProfileAttribute(propertyName, dataType, displayName, description, maxLength, validationExpression, isVisible, isRequired, isReadOnly, allowSearch, viewOrder, groupName, defaultValue, attributeType);
            attribute.DefaultImageValue = defaultObject;
            // Complete saves a second time, so the settings set after the first save are written
            // too.
            return Complete(attribute, isReadOnlyForUI, isMultiProfileSupported, saveInLog, isAvailableAsClaim);
        }

        /// <summary>Creates a drop-down attribute; its default value, when given, must be one of its choices.</summary>
        public VGProfileAttribute CreateDropDownProfileAttribute(string propertyName, string displayName, string description, List<string> items, string defaultValue,
            bool isVisible, bool isReadOnly, bool isReadOnlyForUI, bool isRequired, bool isMultiProfileSupported, int viewOrder, string groupName,
            VGAttribute_InformationType attributeType, bool saveInLog, bool isAvailableAsClaim)
        {
            // Checked before anything is created, so a bad choice list leaves the repository
            // unchanged.
            if (items == null || items.Count == 0)
            {
                throw new ArgumentException("a drop-down attribute needs at least one choice", "items");
            }
            // List.Contains compares exactly, with case: 'Yes' is refused for the choices 'yes'
            // and 'no'.
            if (!string.IsNullOrEmpty(defaultValue) && !items.Contains(defaultValue))
            {
                throw new ArgumentException("the default value '" + defaultValue + "' is not one of the choices", "defaultValue");
            }
            // Drop-down attributes are always searchable and take no maximum length or validation
            // expression.
            VGProfileAttribute attribute = CreateProfileAttribute(propertyName, VGProfileDataType.DropDown, displayName, description, 0, string.Empty, isVisible, isRequired, isReadOnly, true, viewOrder, groupName, defaultValue, attributeType);
            // A copy of the choices, so later changes to the caller's list do not reach the
            // attribute.
            attribute.DropDownItems = new List<string>(items);
            return Complete(attribute, isReadOnlyForUI, isMultiProfileSupported, saveInLog, isAvailableAsClaim);
        }

        /// <summary>Creates a binary (image) attribute with its default data, if any.</summary>
        public VGProfileAttribute CreateBinaryDataProfileAttribute(string propertyName, string displayName, string description, byte[] defaultData,
            bool isVisible, bool isReadOnly, bool isReadOnlyForUI, bool isRequired, bool allowSearch, bool isMultiProfileSupported, int viewOrder, string groupName,
            VGAttribute_InformationType attributeType, bool saveInLog, bool isAvailableAsClaim)
        {
            // The empty default value makes DefaultValue null, so the default lives only in
            // DefaultBinaryData; searchability follows allowSearch.
            VGProfileAttribute attribute = CreateProfileAttribute(propertyName, VGProfileDataType.BinaryData, displayName, description, 0, string.Empty, isVisible, isRequired, isReadOnly, allowSearch, viewOrder, groupName, string.Empty, attributeType);
            attribute.DefaultBinaryData = defaultData;
            return Complete(attribute, isReadOnlyForUI, isMultiProfileSupported, saveInLog, isAvailableAsClaim);
        }

        /// <summary>
        /// Sets the settings the fourteen-argument overload has no parameters for, then saves. The
        /// attribute is already in the header, so this Save writes them with it.
        /// </summary>
        private VGProfileAttribute Complete(VGProfileAttribute attribute, bool isReadOnlyForUI, bool isMultiProfileSupported, bool saveInLog, bool isAvailableAsClaim)
        {
            attribute.IsReadOnlyForUI = isReadOnlyForUI;
            attribute.IsMultiProfileSupported = isMultiProfileSupported;
            attribute.SaveInLog = saveInLog;
            attribute.IsAvailableAsClaim = isAvailableAsClaim;
            Storage.Save();
            return attribute;
        }

        public VGProfileAttribute UpdateProfileAttribute(VGProfileAttribute attribute)
        {
            // Matched by Id, so the name or any other field may have changed. The passed object
            // replaces the stored one at the same position in the list.
            int index = Storage.Header.UserProfileAttributes.FindIndex(a => a.Id == attribute.Id);
            if (index < 0)
            {
                throw new ArgumentException("the profile attribute is not in the repository", "attribute");
            }
            Storage.Header.UserProfileAttributes[index] = attribute;
            Storage.Save();
            return attribute;
        }

        /// <summary>
        /// Only this attribute's ViewOrder changes; two attributes may then share an order, which
        /// GetAllProfileAttributes leaves in list order. An unknown id makes First throw
        /// InvalidOperationException.
        /// </summary>
        public VGProfileAttribute UpdateProfileAttributeViewOrder(Guid attributeId, int viewOrder)
        {
            VGProfileAttribute attribute = Storage.Header.UserProfileAttributes.First(a => a.Id == attributeId);
            attribute.ViewOrder = viewOrder;
            Storage.Save();
            return attribute;
        }

        /// <summary>Deletes the attribute, the users' values of it and its module mappings.</summary>
        public void DeleteProfileAttribute(VGProfileAttribute attribute)
        {
            // Matched by Id; an attribute not in the repository removes nothing, and the call
            // still saves.
            Storage.Header.UserProfileAttributes.RemoveAll(a => a.Id == attribute.Id);
            Storage.Header.ModuleMappedProfiles.RemoveAll(m => m.ProfileAttributeId == attribute.Id);
            foreach (VGMembershipUser user in Storage.Users)
            {
                // Drops the value stored under the attribute's Id from each user's ProfileValues.
                user.ProfileValues.Remove(attribute.Id);
            }
            // One save after all three removals.
            Storage.Save();
        }

        /// <summary>The profile attributes the identity module of that name knows.</summary>
        public List<VGIdentityModuleProfileAttribute> GetAllModuleProfileAttributes(string moduleName)
        {
            VGIdentityModule module = runtime.IdentityModules.GetIdentityModule(moduleName);
            // An unknown module name gives an empty list rather than null.
            return module == null ? new List<VGIdentityModuleProfileAttribute>() : module.ModuleMappedProfileAttributes;
        }

        public List<VGModuleMappedProfile> GetAllModuleProfileMappedAttributes(string moduleName)
        {
            // Module names are compared without regard to case.
            return Storage.Header.ModuleMappedProfiles.Where(m => string.Equals(m.ModuleName, moduleName, StringComparison.OrdinalIgnoreCase)).ToList();
        }

        public List<VGModuleMappedProfile> GetAllModuleProfileMappedAttributesByProfileAttributeID(Guid profileAttributeId)
        {
            return Storage.Header.ModuleMappedProfiles.Where(m => m.ProfileAttributeId == profileAttributeId).ToList();
        }

        /// <summary>Maps a module's attribute onto a user profile attribute (once).</summary>
        public VGModuleMappedProfile CreateModuleProfileMappedAttribute(VGProfileAttribute profileAttribute, VGIdentityModuleProfileAttribute moduleAttribute)
        {
            // Mapping the same pair again returns null and stores nothing; one profile attribute
            // may still be mapped to several module attributes.
            if (Storage.Header.ModuleMappedProfiles.Any(m => m.ProfileAttributeId == profileAttribute.Id && m.ModuleProfileAttributeId == moduleAttribute.Id))
            {
                return null;
            }
            // The module's name and id are copied from the module attribute, so the mapping can be
            // found by module name without loading the module.
            VGModuleMappedProfile mapped = new VGModuleMappedProfile { ModuleName = moduleAttribute.ModuleName, ModuleId = moduleAttribute.ModuleId, ModuleProfileAttributeId = moduleAttribute.Id, ProfileAttributeId = profileAttribute.Id };
            Storage.Header.ModuleMappedProfiles.Add(mapped);
            Storage.Save();
            return mapped;
        }

        public void DeleteModuleProfileMappedAttribute(VGModuleMappedProfile mapped)
        {
            // Removed by the mapping's Id; the call saves even when nothing matched.
            Storage.Header.ModuleMappedProfiles.RemoveAll(m => m.Id == mapped.Id);
            Storage.Save();
        }
    }
}
