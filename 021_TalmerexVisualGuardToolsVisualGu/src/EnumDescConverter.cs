using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole
{
    /// <summary>
    /// EnumConverter that enables descriptions as display content for enums
    /// Descriptions can be defined with Attribute
    /// [System.ComponentModel.Description("Description")]
    /// </summary>
    public class EnumDescConverter : EnumConverter
    {
        protected Type myVal;
        public static string GetEnumDescription(Enum value)
        {            
            // Members that share a value (aliases) are one value, and the Description may stand on
            // any of them: it is looked for among all of them. Without one, the member name is
            // returned.
            foreach (FieldInfo fieldinfo in value.GetType().GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                DescriptionAttribute[] attributes = (DescriptionAttribute[])fieldinfo.GetCustomAttributes(typeof(DescriptionAttribute), false);

                if (attributes.Length != 0 && value.Equals(fieldinfo.GetValue(null)))
                {
                    return attributes[0].Description;
                }
            }

            return value.ToString();
        }
        
        /// <summary>
        /// name must be a member name of the enum type value. The description of its value is
        /// returned, or a member name of that value when there is no attribute.
        /// </summary>
        public static string GetEnumDescription(Type value, string name)
        {
            return GetEnumDescription((Enum)Enum.Parse(value, name));
        }

        /// <summary>
        /// Each field is matched on its description first and then on its name, e.g.
        /// [Description("Read only")] ReadOnly matches both "Read only" and "ReadOnly".
        /// </summary>
        public static object GetEnumValue(Type value, string description)
        {
            FieldInfo[] fieldList = value.GetFields();

            foreach (FieldInfo fieldinfo in fieldList)
            {
                DescriptionAttribute[] attributes = (DescriptionAttribute[])fieldinfo.GetCustomAttributes(typeof(DescriptionAttribute), false);

                if ((attributes.Length != 0)  && (attributes[0].Description == description))
                {
                    // Enum members are static, so the object argument to GetValue is ignored.
                    return fieldinfo.GetValue(fieldinfo.Name);
                }
                else
                {
                    if (fieldinfo.Name == description)
                    {
                        return fieldinfo.GetValue(fieldinfo.Name);
                    }
                }
            }

            // With no match, the input string is returned unchanged, not an enum value.
            return description;
        }

        /// <summary>Each value once: the aliases of a value are not offered again.</summary>
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            return new StandardValuesCollection(base.GetStandardValues(context).Cast<object>().Distinct().ToArray());
        }

        public EnumDescConverter(Type type)
            : base(type)
        {
           myVal  = type;
        }

        public override object ConvertTo(
                    ITypeDescriptorContext context,
                    CultureInfo culture,
                    object value,
                    Type destinationType
               )
        {
            // An enum value becomes its description, or its name when there is no attribute.
            if (value is Enum && destinationType == typeof(string))
            {
                return GetEnumDescription((System.Enum)value);
            }

            // A string is treated as a member name and turned into that member's description.
            if (value is string && destinationType == typeof(string))
            {
                return GetEnumDescription(myVal,(string)value);
            }

            return base.ConvertTo(context, culture,value, destinationType);
        }

        public override object ConvertFrom(
           ITypeDescriptorContext context,
           CultureInfo culture,
           object value)
        {
            // A string is turned into an enum value by description or name. Any other string comes
            // back unchanged.
            if (value is string)
            {
                return GetEnumValue(myVal, (string)value);
            }
            if (value is Enum)
            {
                // An enum value passed in comes back as its description string, not as the enum.
                return GetEnumDescription((Enum)value);
            }
            return base.ConvertFrom(context, culture, value);
        }
    }
}
