using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.CommonProfileAttribute;
using Talmerex.VisualGuard.Security.Membership;
using System.Collections.Generic;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonProfile
{


    /// <summary>
    /// Represents an interface of methods for manipulating profile attributes at common level.
    /// </summary>
    public interface VGICommonAttributeOperationsUI
    {
        /// <summary>
        /// Gets all the profile attributes that are defined at Common level.
        /// </summary>
        /// <returns>Collection of profile attributes</returns>
        List<VGCommonProfileAttributeUI> GetAllProfileAttributes();

        /// <summary>
        /// Updates a profile attribute.
        /// </summary>
        /// <param name="attribute">Profile attribute.</param>
        /// <returns>Updated attribute</returns>
        VGCommonProfileAttribute UpdateProfileAttribute(VGCommonProfileAttribute attribute);

        /// <summary>
        /// Create a profile attribute
        /// </summary>
        /// <param name="propertyName">Name of the profile attribute property.</param>
        /// <param name="dataType">Datatype of the profile attribute.</param>
        /// <param name="displayName">Like label. For example, display name.</param>
        /// <param name="description">Short description about the profile attribute.</param>
        /// <param name="isVisible">Whether operation team will be allowed to see the profile attribute.</param>
        /// <param name="isReadOnly">Whether profile attribute value can be set from UI.</param>
        /// <param name="isReadOnlyForUI">Whether profile attribute can be displayed on UI.</param>
        /// <param name="isRequired">Whether value is mandatory for profile attribute.</param>
        /// <param name="allowSearch">Whether profile attribute can be used for searching.</param>
        /// <param name="viewOrder">Display order for the profile attribute.</param>
        /// <param name="groupName">Group to which the profile attribute belongs, could be empty.</param>
        /// <param name="profileAttributeDefinition">Profile attribute definition for the profile attribute</param>
        /// <param name="saveInLog">Whether log record should be created for this attribute when its value is modified.</param>
        /// <returns>Profile attribute</returns>
        VGCommonProfileAttribute CreateProfileAttribute(
            string propertyName,
            VGCommonProfileDataType dataType,
            string displayName,
            string description,
            bool isVisible,
            bool isReadOnly,
            bool isReadOnlyForUI,
            bool isRequired,
            bool allowSearch,
            int viewOrder,
            string groupName,
            VGIProfileAttributeDefinition profileAttributeDefinition,
            bool saveInLog);

        /// <summary>
        /// Deletes the profile attribute
        /// </summary>
        /// <param name="attribute">Profile attribute.</param>
        void DeleteProfileAttribute(VGCommonProfileAttributeUI attribute);

      
        /// <summary>
        /// Update the profile attribute for view order.
        /// </summary>
        /// <param name="attribute">Profile attribute.</param>
        /// <param name="newViewOrder">New view order.</param>
        /// <returns></returns>
        VGCommonProfileAttributeUI UpdateProfileAttributeForViewOrder(VGCommonProfileAttributeUI attribute, int newViewOrder);
        /// <summary>
        /// Gets the supported profile attribute data types.
        /// </summary>
        /// <returns>List of data types</returns>
        List<string> GetSupportedProfileAttributeDataTypes();

        /// <summary>
        /// Gets the profile attribute definition for the specified data type.
        /// </summary>
        /// <param name="datatype">Data type of the profile attribute</param>
        /// <returns>
        /// Profile attribute definition
        /// </returns>
        VGIProfileAttributeDefinition GetProfileAttributeDefinitionByDataType(VGCommonProfileDataType datatype);

        /// <summary>
        /// Gets a value indicating whether the current user can update a profile attribute.
        /// </summary>
        /// <returns>True if the current user can update the attribute, otherwise false.</returns>
        bool CanUpdateProfileAttribute { get; }

        /// <summary>
        /// Gets a value indicating whether the current user can create a profile attribute.
        /// </summary>
        /// <returns>True if the current user can create the attribute, otherwise false.</returns>
        bool CanCreateProfileAttribute { get; }

        /// <summary>
        /// Gets a value indicating whether the current user can delete a profile attribute.
        /// </summary>
        /// <returns>True if the current user can delete the attribute, otherwise false.</returns>
        bool CanDeleteProfileAttribute { get; }

        /// <summary>
        /// Gets a value indicating whether the current user can read all profile attributes.
        /// </summary>
        /// <returns>True if the current user can read all profile attributes, otherwise false.</returns>
        bool CanReadAllProfileAttributes { get; }

        /// <summary>
        /// Gets runtime for common profile attribute operations.
        /// </summary>
        VGSecurityRuntime Runtime { get; }
    }
}
