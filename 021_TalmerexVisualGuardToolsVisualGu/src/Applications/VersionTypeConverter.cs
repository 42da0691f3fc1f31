/*
 * Converts application versions to and from text for a property grid. Strings are accepted,
 * trimmed and parsed by Version's constructor, and a Version is written with its ToString.
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Applications
{
    /// <summary>
    /// Shows an application version as text ("1.2.0.0") and reads it back from text.
    /// </summary>
    public class VersionTypeConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is string text)
            {
                // " 1.2 " becomes version 1.2. Empty text or anything other than two to four
                // numeric parts makes the Version constructor throw.
                return new Version(text.Trim());
            }
            return base.ConvertFrom(context, culture, value);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string) && value is Version version)
            {
                return version.ToString();
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
