using System;
using System.Collections.Generic;
using System.ComponentModel;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.CommonProfileAttribute;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper;
using System.Drawing;
using System.Threading;
using System.Globalization;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonProfile
{
    class VGAttributeOperationsFactory
    {
        /// <summary>
        /// Maps the entity kind chosen in the console to the matching operations object. Both
        /// implementations share the same runtime, so permission checks and data access go through
        /// the same signed-in session.
        /// </summary>
        internal static VGICommonAttributeOperationsUI CreateFactory(VGSecurityRuntime runtime, VGEntityProfileAttributeType entityType)
        {
            switch (entityType)
            {
                case VGEntityProfileAttributeType.Group:
                    return new VGGroupAttributeOperationsUI(runtime);
                case VGEntityProfileAttributeType.Role:
                    return new VGRoleAttributeOperationsUI(runtime);
                default:
                    // Only groups and roles are handled. Any other entity kind, including users,
                    // throws here, so callers must not reach this factory for them.
                    throw new NotImplementedException("This entity not supported yet");
            }
        }
    }

    /// <summary>
    /// Represents the commnon profile attribute of a user, group or role.
    /// </summary>
    public class VGCommonProfileAttributeUI
    {
        /// <summary>
        /// The current used profile attribute
        /// </summary>
        public VGCommonProfileAttribute objVGProfileAttribute;

        /// <summary>
        /// The culture is captured once, when the wrapper is built, from the UI culture of the
        /// creating thread. GroupName title-cases with it, so changing the thread culture
        /// afterwards does not affect wrappers that already exist.
        /// </summary>
        private CultureInfo cultureInfo = Thread.CurrentThread.CurrentUICulture;

        /// <summary>
        /// Constructor for the class Profile Attribute
        /// </summary>
        /// <param name="profileAttribute">Common Profile Attribute</param>
        public VGCommonProfileAttributeUI(VGCommonProfileAttribute profileAttribute)
        {
            this.objVGProfileAttribute = profileAttribute;
        }

        /// <summary>
        /// Gets the Identifier of the profile attribute
        /// </summary>
        public string PropertyName
        {
            get
            {
                return this.objVGProfileAttribute.PropertyName;
            }
        }

        /// <summary>
        /// Gets the display name for the attribute
        /// </summary>
        public string DisplayName
        {
            get
            {
                return this.objVGProfileAttribute.DisplayName;
            }
        }

        /// <summary>
        /// Gets the default value for the attribute.
        /// </summary>
        public string DefaultValue
        {
            get
            {
                // A missing default yields an empty string rather than null, so grid cells and
                // text boxes bound to this property always receive a string.
                object defalutValue = this.objVGProfileAttribute.ProfileAttributeDefinition.GetDefaultValue();

                if (defalutValue == null)
                {
                    return String.Empty;
                }

                switch (this.DataType)
                {
                    case VGCommonProfileDataType.String:
                    case VGCommonProfileDataType.Boolean:
                    case VGCommonProfileDataType.Integer:
                    case VGCommonProfileDataType.ListOfValue:
                        // These types are formatted with the invariant culture. Booleans therefore
                        // come out as "True"/"False" whatever the console language, and integers
                        // never get group separators.
                        return Convert.ToString(defalutValue, CultureInfo.InvariantCulture);
                    case VGCommonProfileDataType.DateTime:
                        try
                        {
                            // The stored default is read with the invariant culture and shown in
                            // the console's own date format. A value that cannot be converted
                            // shows as blank instead of raising an error inside the grid.
                            var dateTime = Convert.ToDateTime(defalutValue, CultureInfo.InvariantCulture);
                            return dateTime.ToString(CommonUIHelperFunctions.DateTimeFormat);
                        }
                        catch
                        {
                            return String.Empty;
                        }
                    case VGCommonProfileDataType.Double:
                        try
                        {
                            // The stored value is parsed with the invariant culture but displayed
                            // in the UI culture. For example, 1234.5 is shown as "1234,5" under a
                            // French UI, so this text must not be parsed back with the invariant
                            // culture.
                            return Convert.ToDouble(defalutValue, CultureInfo.InvariantCulture).ToString(CultureInfo.CurrentUICulture);
                        }
                        catch
                        {
                            return String.Empty;
                        }
                    // Data types without a case here, for example ones added to the enum later,
                    // show an empty default.
                    default:
                        return String.Empty;

                }

            }
        }

        /// <summary>
        /// Gets the IsVisible state of the attribute
        /// </summary>
        public bool IsVisible
        {
            get
            {
                return this.objVGProfileAttribute.IsVisible;
            }
        }

        /// <summary>
        /// Gets the state telling if the attribute can be edited in administration tool
        /// </summary>
        public bool IsReadOnly
        {
            get
            {
                return this.objVGProfileAttribute.IsReadOnly;
            }
        }
        /// <summary>
        /// Gets the state telling if the attribute can be edited in console 
        /// </summary>
        public bool IsReadOnlyForUI
        {
            get
            {
                return this.objVGProfileAttribute.IsReadOnlyForUI;
            }
        }

        /// <summary>
        /// Gets the IsRequired state of the attribute
        /// </summary>
        public bool IsRequired
        {
            get
            {
                return this.objVGProfileAttribute.IsRequired;
            }
        }

        /// <summary>
        /// Gets the AllowSearch state of the attribute
        /// </summary>
        public bool AllowSearch
        {
            get
            {
                return this.objVGProfileAttribute.AllowSearch;
            }
        }

        /// <summary>
        /// Gets the order in which the attribute will be displayed
        /// </summary>
        public int ViewOrder
        {
            get
            {
                return this.objVGProfileAttribute.ViewOrder;
            }
        }

        /// <summary>
        /// Gets the group in which the attribute will be displayed
        /// </summary>
        public string GroupName
        {

            get
            {
                // A group name made only of spaces counts as no group. The name is trimmed before
                // every use, so stray spaces never create a separate grouping.
                if (string.IsNullOrEmpty(this.objVGProfileAttribute.GroupName.Trim()))
                {
                    return String.Empty;
                }
                else
                {
                    try
                    {
                        // Title-casing uses the captured culture, so "general settings" becomes
                        // "General Settings". TextInfo.ToTitleCase leaves words that are entirely
                        // upper case unchanged, so "HR data" stays "HR Data". If casing fails, the
                        // trimmed name is returned as it is.
                        return cultureInfo.TextInfo.ToTitleCase(this.objVGProfileAttribute.GroupName.Trim());
                    }
                    catch
                    {
                        return this.objVGProfileAttribute.GroupName.Trim();
                    }
                }
            }
        }

        /// <summary>
        /// Gets the description for the attribute
        /// </summary>
        public string Description
        {
            get
            {
                return this.objVGProfileAttribute.Description;
            }
        }

        /// <summary>
        /// Gets the type of data represented by the attribute.
        /// </summary>
        public VGCommonProfileDataType DataType
        {
            get
            {
                return this.objVGProfileAttribute.DataTypeEnum;
            }
        }

        Image imgDelete;
        public Image ImgDelete
        {
            get
            {
                // The icon is chosen on the first read and then cached. CanDeleteAttribute must
                // therefore be set before the grid first asks for the image; changing the flag
                // later does not swap the icon.
                if (imgDelete == null)
                {
                    if (CanDeleteAttribute == true)
                    {
                        imgDelete = Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonProfile.ImageResource.remove;
                    }
                    else
                    {
                        imgDelete = Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonProfile.ImageResource.remove_disabled;
                    }
                }
                return imgDelete;
            }
        }

        Image _blankImage;
        private Image BlankImage
        {
            get
            {
                if (_blankImage == null)
                {
                    // A 16x16 placeholder the same size as the other row icons, created once and
                    // reused.
                    _blankImage = new Bitmap(16, 16);
                }
                return _blankImage;
            }
        }

        Image _imgEdit;
        public Image ImgEdit
        {
            get
            {
                // Same caching rule as ImgDelete. CanUpdateAttribute has to be assigned before the
                // first read, or the icon reflects its default value of false.
                if (_imgEdit == null)
                {
                    if (CanUpdateAttribute == true)
                    {
                        _imgEdit = Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonProfile.ImageResource.Edit_User_Attribute___16x16;
                    }
                    else
                    {
                        _imgEdit = Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonProfile.ImageResource.Edit_User_Attribute_disabled___16x16;
                    }
                }
                return _imgEdit;
            }
        }

        public Image ImgUp
        {
            get
            {
                return Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonProfile.ImageResource.Up_16x16;
            }
        }

        public Image ImgDown
        {
            get
            {
                return Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonProfile.ImageResource.Down_16x16;
            }
        }

        /// <summary>
        /// Both flags default to false. A wrapper created without setting them shows disabled edit
        /// and delete icons.
        /// </summary>
        internal bool CanUpdateAttribute { get; set; }
        internal bool CanDeleteAttribute { get; set; }
    }

    /// <summary>
    /// Represent the common profile attribute of a group.
    /// </summary>
    internal class VGGroupProfileAttributeUI : VGCommonProfileAttributeUI
    {
        internal VGGroupProfileAttributeUI(VGGroupProfileAttribute groupAttribute)
            : base(groupAttribute)
        {
        }
    }

    /// <summary>
    /// Base class for the per-entity operations. Subclasses must set Runtime in their constructor,
    /// because every member goes through it and nothing here checks it for null.
    /// </summary>
    public abstract class VGCommonAttributeOperationsUI : VGICommonAttributeOperationsUI
    {
        public VGSecurityRuntime Runtime { get; protected set; }

        public List<string> GetSupportedProfileAttributeDataTypes()
        {
            // Returns the enum member names in declaration order. This is the list offered when
            // choosing a data type, so reordering the enum reorders the list.
            return new List<string>(Enum.GetNames(typeof(VGCommonProfileDataType)));
        }

        /// <summary>
        /// Gets all of profile attribute of in the VGuard security system.
        /// </summary>
        /// <returns></returns>
        public abstract List<VGCommonProfileAttributeUI> GetAllProfileAttributes();


        /// <summary>
        /// Updates the definitions of the profile attribute.
        /// </summary>
        /// <param name="attribute"></param>
        /// <returns></returns>
        public abstract VGCommonProfileAttribute UpdateProfileAttribute(VGCommonProfileAttribute attribute);

        /// <summary>
        /// Creates a new profile attribute in the VGuard security system
        /// </summary>
        /// <param name="propertyName">The property name in the user,group or role manager</param>
        /// <param name="dataType">The type of data represented by the attribute.</param>
        /// <param name="displayName">The display name for the attribute.</param>
        /// <param name="description">The description of the attribute.</param>
        /// <param name="isVisible">The IsVisible state for attribute.</param>
        /// <param name="isReadOnly">The IsReadOnly state for attribute.</param>
        /// <param name="isReadOnlyForUI">The IsReadOnlyForUI state for attribute</param>
        /// <param name="isRequired">The IsRequired state for attribute.</param>
        /// <param name="allowSearch">The AllowSearch state for attribute.</param>
        /// <param name="viewOrder">The order in which the attribute will be displayed</param>
        /// <param name="groupName">The group in which the attribute will be displayed</param>
        /// <param name="profileAttributeDefinition">The definition of the attribute</param>
        /// <param name="saveInLog">the save in log state for attribute.</param>
        /// <returns>The profile attribute created</returns>
        public abstract VGCommonProfileAttribute CreateProfileAttribute(string propertyName,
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
        /// Deletes a profile attribute from VGuard security system.
        /// </summary>
        /// <param name="attribute"></param>
        public abstract void DeleteProfileAttribute(VGCommonProfileAttributeUI attribute);

        /// <summary>
        /// Updates the order in which the profile attribute will be displayed.
        /// </summary>
        /// <param name="attribute">the profile attribute</param>
        /// <param name="newViewOrder">the new order in which the profile attribute will be displayed.</param>
        public abstract VGCommonProfileAttributeUI UpdateProfileAttributeForViewOrder(VGCommonProfileAttributeUI attribute, int newViewOrder);


        /// <summary>
        /// Gets the profile attribute definition corresponding to the attribute type
        /// </summary>
        /// <param name="datatype">the attribute type selected</param>
        /// <returns>the profile attribute definition selected</returns>
        public abstract VGIProfileAttributeDefinition GetProfileAttributeDefinitionByDataType(VGCommonProfileDataType datatype);

        /// <summary>
        /// Gets the CanUpdateProfileAttribute permission of the user connected and of the runtime security
        /// </summary>
        public abstract bool CanUpdateProfileAttribute { get; }

        /// <summary>
        /// Gets the CanCreateProfileAttribute permission of the user connected and of the runtime security
        /// </summary>
        public abstract bool CanCreateProfileAttribute { get; }

        /// <summary>
        /// Gets the CanDeleteProfileAttribute permission of the user connected and of the runtime security
        /// </summary>
        public abstract bool CanDeleteProfileAttribute { get; }

        /// <summary>
        /// Gets the CanReadAllProfileAttributes permission of the user connected and of the runtime security
        /// </summary>
        public abstract bool CanReadAllProfileAttributes { get; }

    }


    public class VGGroupAttributeOperationsUI : VGCommonAttributeOperationsUI
    {
        public VGGroupAttributeOperationsUI(VGSecurityRuntime runtime)
        {
            Runtime = runtime;
        }

        /// <summary>
        /// Gets all of profile attribute of the group.
        /// </summary>
        /// <returns></returns>
        public override List<VGCommonProfileAttributeUI> GetAllProfileAttributes()
        {
            List<VGCommonProfileAttributeUI> profileList = new List<VGCommonProfileAttributeUI>();
            // Requesting from index 0 with int.MaxValue as the count fetches every group attribute
            // in a single page, so the list is complete without paging.
            List<VGGroupProfileAttribute> attributes = Runtime.Groups.GetAllProfileAttributes(0, int.MaxValue);
            // The rights are read once, before the loop. Every row then gets the same flags, and
            // the runtime is asked once rather than once per attribute.
            bool canUpdate = CanUpdateProfileAttribute;
            bool canDelete = CanDeleteProfileAttribute;
            foreach (VGGroupProfileAttribute att in attributes)
            {
                // A plain common wrapper is created, not the group-specific subclass. The rights
                // must be copied onto it before any icon is read, because the icons are cached on
                // first access.
                VGCommonProfileAttributeUI item = new VGCommonProfileAttributeUI(att);
                item.CanUpdateAttribute = canUpdate;
                item.CanDeleteAttribute = canDelete;

                profileList.Add(item);
            }
            return profileList;
        }

        /// <summary>
        /// Updates the definitions of the profile attribute.
        /// </summary>
        /// <param name="attribute"></param>
        /// <returns></returns>
        public override VGCommonProfileAttribute UpdateProfileAttribute(VGCommonProfileAttribute attribute)
        {
            // The argument must actually be a group attribute. Passing a role attribute throws
            // InvalidCastException.
            return Runtime.Groups.UpdateProfileAttribute((VGGroupProfileAttribute)attribute);
        }

        /// <summary>
        /// Creates a new profile attribute for a group in the VGuard security system
        /// </summary>
        /// <param name="propertyName">The property name in the user,group or role manager</param>
        /// <param name="dataType">The type of data represented by the attribute.</param>
        /// <param name="displayName">The display name for the attribute.</param>
        /// <param name="description">The description of the attribute.</param>
        /// <param name="isVisible">The IsVisible state for attribute.</param>
        /// <param name="isReadOnly">The IsReadOnly state for attribute.</param>
        /// <param name="isReadOnlyForUI">The IsReadOnlyForUI state for attribute.</param>
        /// <param name="isRequired">The IsRequired state for attribute.</param>
        /// <param name="allowSearch">The AllowSearch state for attribute.</param>
        /// <param name="viewOrder">The order in which the attribute will be displayed</param>
        /// <param name="groupName">The group in which the attribute will be displayed</param>
        /// <param name="profileAttributeDefinition">The definition of the attribute</param>
        /// <param name="isSaveInLog">the save in log state for attribute.</param>
        /// <returns>The profile attribute created</returns>
        public override VGCommonProfileAttribute CreateProfileAttribute(string propertyName,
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
                                                                          bool isSaveInLog)
        {
            return Runtime.Groups.CreateProfileAttribute(propertyName,
                                                dataType,
                                                displayName,
                                                description,
                                                isVisible,
                                                isReadOnly,
                                                isReadOnlyForUI,
                                                isRequired,
                                                allowSearch,
                                                viewOrder,
                                                groupName,
                                                profileAttributeDefinition,
                                                isSaveInLog);
        }

        /// <summary>
        /// Deletes a profile attribute from VGuard security system.
        /// </summary>
        /// <param name="attribute">profile attribute</param>
        public override void DeleteProfileAttribute(VGCommonProfileAttributeUI attribute)
        {
            // The wrapped attribute must be a group attribute; otherwise the cast throws before
            // anything is deleted.
            Runtime.Groups.DeleteProfileAttribute((VGGroupProfileAttribute)attribute.objVGProfileAttribute);
        }


        /// <summary>
        /// Updates the order in which the profile attribute will be displayed.
        /// </summary>
        /// <param name="attribute">the profile attribute</param>
        /// <param name="newViewOrder">the new order in which the profile attribute will be displayed.</param>
        public override VGCommonProfileAttributeUI UpdateProfileAttributeForViewOrder(VGCommonProfileAttributeUI attribute, int newViewOrder)
        {
            // Group reordering changes ViewOrder on the caller's own object first and then saves
            // the whole attribute. The passed wrapper keeps the new order even if the update call
            // fails.
            attribute.objVGProfileAttribute.ViewOrder = newViewOrder;
            // The returned wrapper is new and its rights flags are false. The caller has to set
            // CanUpdateAttribute and CanDeleteAttribute again if the row's icons should stay
            // enabled.
            return new VGCommonProfileAttributeUI(Runtime.Groups.UpdateProfileAttribute((VGGroupProfileAttribute)attribute.objVGProfileAttribute));
        }

        public override bool CanUpdateProfileAttribute
        {
            // Each read asks the runtime again, so a change in the administrator's rights is
            // picked up on the next read rather than cached.
            get { return Runtime.Administration.CanUpdateGroupProfileAttribute(); }
        }

        public override bool CanCreateProfileAttribute
        {
            get { return Runtime.Administration.CanCreateGroupProfileAttribute(); }
        }

        public override bool CanDeleteProfileAttribute
        {
            get { return Runtime.Administration.CanDeleteGroupProfileAttribute(); }
        }

        public override bool CanReadAllProfileAttributes
        {
            get { return Runtime.Administration.CanReadAllGroupProfileAttributes(); }
        }

        /// <summary>
        /// Gets the profile attribute definition corresponding to the attribute type
        /// </summary>
        /// <param name="datatype">the attribute type selected</param>
        /// <returns>the profile attribute definition selected</returns>
        public override VGIProfileAttributeDefinition GetProfileAttributeDefinitionByDataType(VGCommonProfileDataType datatype)
        {
            return Runtime.Groups.GetProfileAttributeDefinition(datatype);
        }
    }

    public class VGRoleAttributeOperationsUI : VGCommonAttributeOperationsUI
    {
        public VGRoleAttributeOperationsUI(VGSecurityRuntime runtime)
        {
            Runtime = runtime;
        }        

        /// <summary>
        /// Gets all of profile attribute of the role.
        /// </summary>
        /// <returns></returns>
        public override List<VGCommonProfileAttributeUI> GetAllProfileAttributes()
        {
            List<VGCommonProfileAttributeUI> profileList = new List<VGCommonProfileAttributeUI>();
            // Same single-page fetch as for groups: index 0 with int.MaxValue as the count returns
            // all role attributes.
            List<VGRoleProfileAttribute> attributes = Runtime.Roles.GetAllProfileAttributes(0, int.MaxValue);
            // Rights are read once and shared by every row, as in the group version.
            bool canUpdate = CanUpdateProfileAttribute;
            bool canDelete = CanDeleteProfileAttribute;

            foreach (VGRoleProfileAttribute att in attributes)
            {
                VGCommonProfileAttributeUI item = new VGCommonProfileAttributeUI(att);
                item. CanUpdateAttribute = canUpdate;
                item.CanDeleteAttribute = canDelete;

                profileList.Add(item);
            }

            return profileList;
        }       

        /// <summary>
        /// Updates the definitions of the profile attribute.
        /// </summary>
        /// <param name="attribute"></param>
        /// <returns></returns>
        public override VGCommonProfileAttribute UpdateProfileAttribute(VGCommonProfileAttribute attribute)
        {
            // The argument must be a role attribute, or the cast throws InvalidCastException.
            return Runtime.Roles.UpdateProfileAttribute((VGRoleProfileAttribute)attribute);
        }

        /// <summary>
        /// Creates a new profile attribute for a role in the VGuard security system.
        /// </summary>
        /// <param name="propertyName">The property name in the user,group or role manager</param>
        /// <param name="dataType">The type of data represented by the attribute.</param>
        /// <param name="displayName">The display name for the attribute.</param>
        /// <param name="description">The description of the attribute.</param>
        /// <param name="isVisible">The IsVisible state for attribute.</param>
        /// <param name="isReadOnly">The IsReadOnly state for attribute.</param>
        /// <param name="isReadOnlyForUI">The IsReadOnlyForUI state for attribute.</param>
        /// <param name="isRequired">The IsRequired state for attribute.</param>
        /// <param name="allowSearch">The AllowSearch state for attribute.</param>
        /// <param name="viewOrder">The order in which the attribute will be displayed</param>
        /// <param name="groupName">The group in which the attribute will be displayed</param>
        /// <param name="profileAttributeDefinition">The definition of the attribute</param>
        /// <param name="isSaveInLog">the save in log state for attribute.</param>
        /// <returns>The profile attribute created</returns>
        public override VGCommonProfileAttribute CreateProfileAttribute(string propertyName,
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
                                                                          bool isSaveInLog)
        {
            return Runtime.Roles.CreateProfileAttribute(propertyName,
                                                dataType,
                                                displayName,
                                                description,
                                                isVisible,
                                                isReadOnly,
                                                isReadOnlyForUI,
                                                isRequired,
                                                allowSearch,
                                                viewOrder,
                                                groupName,
                                                profileAttributeDefinition,
                                                isSaveInLog);
        }

        /// <summary>
        /// Deletes a profile attribute from VGuard security system.
        /// </summary>
        /// <param name="attribute">the profile attribute</param>
        public override void DeleteProfileAttribute(VGCommonProfileAttributeUI attribute)
        {
            // The wrapped attribute must be a role attribute for the cast to succeed.
            Runtime.Roles.DeleteProfileAttribute((VGRoleProfileAttribute)attribute.objVGProfileAttribute);
        }


        /// <summary>
        /// Updates the order in which the profile attribute will be displayed.
        /// </summary>
        /// <param name="attribute">the profile attribute</param>
        /// <param name="newViewOrder">the new order in which the profile attribute will be displayed.</param>
        public override VGCommonProfileAttributeUI UpdateProfileAttributeForViewOrder(VGCommonProfileAttributeUI attribute, int newViewOrder)
        {
            // Role reordering sends only the id and the new order, so the caller's attribute
            // object is not modified. The returned wrapper has both rights flags false until the
            // caller sets them.
            return new VGCommonProfileAttributeUI(Runtime.Roles.UpdateProfileAttributeViewOrder(attribute.objVGProfileAttribute.Id, newViewOrder));
        }

        public override bool CanUpdateProfileAttribute
        {
            get { return Runtime.Administration.CanUpdateRoleProfileAttribute(); }
        }

        public override bool CanCreateProfileAttribute
        {
            get { return Runtime.Administration.CanCreateRoleProfileAttribute(); }
        }

        public override bool CanDeleteProfileAttribute
        {
            get { return Runtime.Administration.CanDeleteRoleProfileAttribute(); }
        }

        public override bool CanReadAllProfileAttributes
        {
            get { return Runtime.Administration.CanReadAllRoleProfileAttributes(); }
        }

        /// <summary>
        /// Gets the profile attribute definition corresponding to the attribute type
        /// </summary>
        /// <param name="datatype">the attribute type selected</param>
        /// <returns>the profile attribute definition selected</returns>
        public override VGIProfileAttributeDefinition GetProfileAttributeDefinitionByDataType(VGCommonProfileDataType datatype)
        {
            return Runtime.Roles.GetProfileAttributeDefinition(datatype);
        }
    }


    /// <summary>
    /// Represent the common profile attribute of a role.
    /// </summary>
    internal class VGRoleProfileAttributeUI : VGCommonProfileAttributeUI
    {
        internal VGRoleProfileAttributeUI(VGRoleProfileAttribute roleAttribute)
            : base(roleAttribute)
        {
        }
    }

    /// <summary>
    /// Property-grid wrapper for a date-time attribute definition. Every setter writes straight
    /// into the wrapped definition, so edits in the grid change that object immediately, with no
    /// separate apply step.
    /// </summary>
    public class VGUIDateDefinition
    {
        /// <summary>
        /// The date time definition of the attribute
        /// </summary>
        public VGProfileAttributeDefinitionDateTime _dateTimeDefinition; 

        public VGUIDateDefinition(VGProfileAttributeDefinitionDateTime dateTimeDefinition)
        {
            _dateTimeDefinition = dateTimeDefinition;
        }

        /// <summary>
        /// The custom converter controls how the grid shows and parses the date. Removing it falls
        /// back to the default DateTime conversion of the grid.
        /// </summary>
        [Description("Specifies the maximum date that can be entered."), DisplayName("Max Date")]
        [TypeConverter(typeof(VGDateTimeConverter))]
        public DateTime MaxDate
        {
            get { return _dateTimeDefinition.MaxDate; }
            set { _dateTimeDefinition.MaxDate = value; }
        }

        [Description("Specifies the minimum date that can be entered."), DisplayName("Min Date")]
        [TypeConverter(typeof(VGDateTimeConverter))]
        public DateTime MinDate
        {
            get { return _dateTimeDefinition.MinDate; }
            set { _dateTimeDefinition.MinDate = value; }
        }

        /// <summary>
        /// The grid edits the definition's own default value, which is what the DefaultValue text
        /// of VGCommonProfileAttributeUI later reads back.
        /// </summary>
        [DisplayName("Default Value"), Description("Specifies the default value for attribute.")]
        [TypeConverter(typeof(VGDateTimeConverter))]
        public DateTime DefaultValue
        {
            get { return _dateTimeDefinition.DefaultValue; }
            set { _dateTimeDefinition.DefaultValue = value; }
        }

        /// <summary>
        /// This property has no setter, so the property grid shows the data type as read-only text
        /// and it cannot be changed here.
        /// </summary>
        [Description("Specifies the datatype for attribute."), DisplayName("Datatype")]
        public string DataTypeEnum
        {
            get { return _dateTimeDefinition.DataTypeEnum.ToString(); }
        }
    }
}
