using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Globalization;
using Talmerex.VisualGuard.Security.Common;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories
{
    /// <summary>
    /// This class represents the TypeConverter for the dropdown menu in the repository property grid.
    /// </summary>
    public sealed class GroupDisplayInformationTypeConverter : TypeConverter
    {
        /// <summary>
        /// This list collects the display strings offered by GetStandardValues. ConvertFrom accepts
        /// only strings already in it, so before the list has been shown, every string goes to the
        /// base converter. The list belongs to this converter instance.
        /// </summary>
        List<string> values = new List<string>();
        
        /// <summary>
        /// Determines whether this instance [can convert from] the specified context.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="sourceType">Type of the source.</param>
        /// <returns>
        /// 	<c>true</c> if this instance [can convert from] the specified context; otherwise, <c>false</c>.
        /// </returns>
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            if (sourceType == typeof(string))
            {
                return true;
            }
            return base.CanConvertFrom(context, sourceType);
        }

        /// <summary>
        /// Gets a value indicating whether [get standard values exclusive] the specified context.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <returns>
        /// 	<c>true</c> if [get standard values exclusive] the specified context; otherwise, <c>false</c>.
        /// </returns>
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            // Exclusive means only listed values can be chosen, with no free text.
            return true;
        }

        /// <summary>
        /// Gets a value indicating whether [get standard values supported] the specified context.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <returns>
        /// 	<c>true</c> if [get standard values supported] the specified context; otherwise, <c>false</c>.
        /// </returns>
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            // Standard values are offered only when the edited object is a RepositoryNode. The
            // context must not be null, because it is read directly.
            if (context.Instance as RepositoryNode != null)
            {
                return true;
            }
            return base.GetStandardValuesSupported(context);
        }

        /// <summary>
        /// Gets the standard values.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <returns>The standard values.</returns>
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            // Each enum name is mapped to its display string. Names with no mapping give an empty
            // string and are dropped, and Client is never listed. With the three known members,
            // the list holds the localized combined text and "NotCombinedWithParentGroup".
            var enumClientTypeList = Enum.GetNames(typeof(VGGroupFriendlyType)).ToList<string>();
            List<string> lstValues = new List<string>();
            
            foreach(string enumString in enumClientTypeList)
            {
                string equivalentUIString = this.GetEquivalentUIString(enumString);
                if (!string.IsNullOrEmpty(equivalentUIString))
                {
                    //We don't display the client option in the dropdown
                    if (equivalentUIString != VGGroupFriendlyType.Client.ToString())
                    {
                        lstValues.Add(equivalentUIString);
                        // Repeated openings of the list add no duplicates.
                        if (!values.Contains(equivalentUIString))
                            values.Add(equivalentUIString);
                    }
                }
            }
            return new StandardValuesCollection(lstValues);
        }

        /// <summary>
        /// Converts the given value object to the specified type.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="culture">The culture.</param>
        /// <param name="value">The value.</param>
        /// <returns>The converted object.</returns>
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            // A string converts here only for a RepositoryNode and only if it was offered in the
            // list. Anything else goes to the base converter.
            if (value is string && (context.Instance as RepositoryNode != null))
            {
                if (this.values.Contains((string)value))
                    return GetGroupFriendlyTypeEnum(Convert.ToString(value));
            }

            return base.ConvertFrom(context, culture, value);
        }

        /// <summary>
        /// Determines whether this instance [can convert to] the specified context.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="destinationType">Type of the destination.</param>
        /// <returns>
        /// 	<c>true</c> if this instance [can convert to] the specified context; otherwise, <c>false</c>.
        /// </returns>
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            if (destinationType == typeof(string))
            {
                return true;
            }
            return base.CanConvertTo(context, destinationType);
        }

        /// <summary>
        /// Converts the given value to the specified type.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="culture">The culture.</param>
        /// <param name="value">The value.</param>
        /// <param name="destinationType">Type of the destination.</param>
        /// <returns>The converted object.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="destinationType"/> is null.</exception>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == null)
            {
                throw new ArgumentNullException("destinationType");
            }
            // An enum value becomes its display string. A member with no mapping becomes an empty
            // string.
            if (destinationType == typeof(string) && (value is VGGroupFriendlyType))
            {
                VGGroupFriendlyType groupFriendlyType = (VGGroupFriendlyType)value;
                return GetEquivalentUIString(groupFriendlyType.ToString());
            }

            return base.ConvertTo(context, culture, value, destinationType);
        }

        /// <summary>
        /// Returns the Equivalent value of the groupfriendlytype enum in UI.
        /// This has been done so as to avoid changing enum names in the server.
        /// </summary>
        /// <param name="enumTypeString">The enum type string.</param>
        /// <returns>Equivalent UI String value.</returns>
        private string GetEquivalentUIString(string enumTypeString)
        {
            // Only CombineWithParentGroup gets localized text, so the enum names stay unchanged.
            // NotCombinedWithParentGroup and Client show their own names.
            if (enumTypeString == VGGroupFriendlyType.CombineWithParentGroup.ToString())
            {
                return SR.CombinedWithParentGroup;
            }
            if (enumTypeString == VGGroupFriendlyType.NotCombinedWithParentGroup.ToString())
            {
                return VGGroupFriendlyType.NotCombinedWithParentGroup.ToString();
            }
            if (enumTypeString == VGGroupFriendlyType.Client.ToString())
            {
                return VGGroupFriendlyType.Client.ToString();
            }
            return "";
        }

        /// <summary>
        /// Gets the group friendly type enum.
        /// </summary>
        /// <param name="enumTypeString">The enum type string.</param>
        /// <returns>The corresponding enum.</returns>
        private VGGroupFriendlyType GetGroupFriendlyTypeEnum(string enumTypeString)
        {
            // This reverses the mapping with an exact comparison. Any string other than the
            // localized combined text, Client's name included, gives NotCombinedWithParentGroup.
            if (enumTypeString == SR.CombinedWithParentGroup)
            {
                return VGGroupFriendlyType.CombineWithParentGroup;
            }
            if (enumTypeString == VGGroupFriendlyType.NotCombinedWithParentGroup.ToString())
            {
                return VGGroupFriendlyType.NotCombinedWithParentGroup;
            }
            return VGGroupFriendlyType.NotCombinedWithParentGroup;
        }
    }
}
