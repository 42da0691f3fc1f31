using Talmerex.VisualGuard.Security.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using System.Globalization;
using System.Drawing.Design;
using System.Windows.Forms.Design;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories
{
    /// <summary>
    /// Converts enum values for the GroupFriendlyType in the UI
    /// </summary>
    public class GroupFriendlyNameEnumTypeConverter : EnumConverter
    {
        Type enumType;
        /// <summary>
        /// This list collects the display strings offered by GetStandardValues. ConvertFrom maps a
        /// string through it only after the list has been shown.
        /// </summary>
        List<string> values = new List<string>();
                            
        /// <summary>
        /// Initializes a new instance of the GroupFriendlyNameEnumTypeConverter class.
        /// </summary>
        /// <param name="type">Type of the enum.</param>
        public GroupFriendlyNameEnumTypeConverter(Type type): base(type)
        {
            enumType = type;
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
                //If the instance is a repository node, standard values are supported.
                return true;
            }
            return base.GetStandardValuesSupported(context);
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
            //If true, dropdown menu
            return true;
        }

        /// <summary>
        /// Gets the standard values.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <returns>The standard values.</returns>
        public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            // Client is excluded both by its value and by its display string. Unlike the string
            // converter, this one lists enum values, which the grid shows through ConvertTo.
            Array objArray = Enum.GetValues(typeof(VGGroupFriendlyType));
            List<VGGroupFriendlyType> lstVGGroupFriendlyType = new List<VGGroupFriendlyType>();
            
            foreach (VGGroupFriendlyType objView in objArray)
            {
                if (objView != VGGroupFriendlyType.Client)
                {
                    //We do not want to display the client value.
                    
                    string equivalentUIString = this.GetEquivalentUIString(objView.ToString());
                    // An empty display string means the member has no mapping, so it is left out.
                    if (!string.IsNullOrEmpty(equivalentUIString))
                    {
                        //We do not display the client view.
                        if (equivalentUIString != VGGroupFriendlyType.Client.ToString())
                        {
                            // Recording the display string here is what lets ConvertFrom accept it
                            // later. Repeated calls add no duplicates.
                            if (!values.Contains(equivalentUIString))
                                values.Add(equivalentUIString);
                            lstVGGroupFriendlyType.Add((VGGroupFriendlyType)objView);
                        }
                    }

                }
                
            }

            // With the three known members, this holds CombineWithParentGroup and
            // NotCombinedWithParentGroup.
            return new StandardValuesCollection(lstVGGroupFriendlyType);
        }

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
        /// Converts the given value object to the specified type.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="culture">The culture.</param>
        /// <param name="value">The value.</param>
        /// <returns>The converted object.</returns>
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
           
                // A listed display string converts through the mapping below, which also handles
                // the localized combined text.
                if (value is string && (context.Instance as RepositoryNode != null))
                {
                    if (values.Contains((string)value))
                    {
                        return GetGroupFriendlyTypeEnum(Convert.ToString(value));
                    }
                }
            
                // Strings not recorded above fall to EnumConverter, which parses enum names. A
                // plain enum name still converts, but localized text does not.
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
            // Enum values become display strings. Other values and destination types go to
            // EnumConverter.
            if ((destinationType == typeof(string)) && (value is VGGroupFriendlyType))
            {
                VGGroupFriendlyType groupFriendlyType = (VGGroupFriendlyType)value;
                return GetEquivalentUIString(groupFriendlyType.ToString());
            }

            return base.ConvertTo(context, culture, value, destinationType);
        }

        /// <summary>
        /// Returns the Equivalent value of the group friendly type enum in UI.
        /// This has been done so as to avoid changing enum names in the server.
        /// </summary>
        /// <param name="enumTypeString">The enum type string.</param>
        /// <returns>Equivalent UI String value.</returns>
        private string GetEquivalentUIString(string enumTypeString)
        {
            // Only CombineWithParentGroup gets localized text, so the enum names stay unchanged.
            // An unknown name gives an empty string.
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
            // Any string other than the localized combined text gives NotCombinedWithParentGroup.
            if (string.Equals(enumTypeString, SR.CombinedWithParentGroup))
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
