/*
 * Lets a property grid show a parameterized value as its expression text. Only conversion to
 * string is added; conversion from string is left to the base TypeConverter, which accepts no
 * string, so the value cannot be typed in.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using Talmerex.VisualGuard.Security.Action;

namespace Talmerex.VisualGuard.Security.Design
{
    /// <summary>Shows a parameterized property value in a property grid as its expression; it cannot be typed in.</summary>
    public class VGParameterizedValueConverter : TypeConverter
    {
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return destinationType == typeof(string) || base.CanConvertTo(context, destinationType);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            VGIParameterizedValue parameterized = value as VGIParameterizedValue;
            if (destinationType == typeof(string) && parameterized != null)
            {
                // Other values and other target types go to the base converter, which turns a
                // value into a string with its ToString.
                return parameterized.Expression;
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
